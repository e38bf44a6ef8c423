/*
 * Sends raw bytes to a Windows printer through winspool, and finds a printer by its driver name
 * through a WMI query. SendFileToPrinter and SendStringToPrinter copy their data into unmanaged
 * memory, then hand the pointer to SendBytesToPrinter, which runs one print job with one page and
 * one write.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;

namespace MelvoTra
{
    /// <summary>
    /// Static P/Invoke helpers; nothing holds state between calls.
    /// </summary>
    public class RawPrinterHelper {
        // Structure and API declarions:
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
        public class DOCINFOA {
            /// <summary>
            /// Marshalled as an ANSI sequential struct matching the level-1 document info that
            /// StartDocPrinter expects.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            /// <summary>
            /// "RAW" makes the spooler pass the bytes to the printer unchanged, without driver
            /// rendering.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        #region Wrapper functions

        /// <summary>
        /// The A entry points take ANSI strings, consistent with DOCINFOA.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint="OpenPrinterA",        SetLastError=true, CharSet=CharSet.Ansi,   ExactSpelling=true,  CallingConvention=CallingConvention.StdCall)]
        public static extern bool OpenPrinter(          [MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);
        
        [DllImport("winspool.Drv", EntryPoint="ClosePrinter",        SetLastError=true,                         ExactSpelling=true,  CallingConvention=CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);
        
        [DllImport("winspool.Drv", EntryPoint="StartDocPrinterA",    SetLastError=true, CharSet=CharSet.Ansi,   ExactSpelling=true,  CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In,MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        
        [DllImport("winspool.Drv", EntryPoint="EndDocPrinter",       SetLastError=true,                         ExactSpelling=true,  CallingConvention=CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);
        
        [DllImport("winspool.Drv", EntryPoint="StartPagePrinter",    SetLastError=true,                         ExactSpelling=true,  CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);
        
        [DllImport("winspool.Drv", EntryPoint="EndPagePrinter",      SetLastError=true,                         ExactSpelling=true,  CallingConvention=CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint="WritePrinter",        SetLastError=true,                         ExactSpelling=true,  CallingConvention=CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);
        #endregion

        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
        {
            Int32 dwWritten=0;

            IntPtr hPrinter = new IntPtr(0);
            
            DOCINFOA di = new DOCINFOA();
            
            bool success = false;

            di.pDocName = "Print iD Logo";
            di.pDataType = "RAW";

            // Calls are nested so that each End/Close call runs only when its matching Open/Start
            // call succeeded.
            if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // The overall result is true only if the write succeeded; failures in
                        // earlier steps leave success false.
                        success = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        
                        EndPagePrinter(hPrinter);
                    }
                    
                    EndDocPrinter(hPrinter);
                }
                
                ClosePrinter(hPrinter);
            }

            if (success == false) //If not successful
            {
                int error = Marshal.GetLastWin32Error();
            }
            return success;
        }

        /// <summary>
        /// Reads the whole file into memory, because WritePrinter takes a pointer to the byte count
        /// it is given.
        /// </summary>
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            // Open the file.
            FileStream fs = new FileStream(szFileName, FileMode.Open);
            
            // Create a BinaryReader on the file.
            BinaryReader br = new BinaryReader(fs);
            
            bool success = false;
            
            IntPtr pUnmanagedBytes = new IntPtr(0);
            
            int nLength = Convert.ToInt32(fs.Length);

            Byte[] bytes = br.ReadBytes(nLength);

            br.Close();

            // CoTaskMem memory is freed after the send returns.
            pUnmanagedBytes = Marshal.AllocCoTaskMem(nLength);
            
            Marshal.Copy(bytes, 0, pUnmanagedBytes, nLength);

            success = SendBytesToPrinter(szPrinterName, pUnmanagedBytes, nLength);
            
            Marshal.FreeCoTaskMem(pUnmanagedBytes);
            
            return success;
        }

        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            int nLength = szString.Length;
            
            // Converts the string to an ANSI buffer that is then freed.
            IntPtr pBytes = Marshal.StringToCoTaskMemAnsi(szString);
            
            SendBytesToPrinter(szPrinterName, pBytes, nLength);
            
            Marshal.FreeCoTaskMem(pBytes);
            
            return true;
        }

        /// <summary>
        /// Returns the first printer whose DriverName is exactly "Print iD"; when none matches, it
        /// gives "" and false.
        /// </summary>
        public static bool FindPrintiD(out string printerName)
        {
            var query = new ManagementObjectSearcher("SELECT * from Win32_Printer");

            foreach (var printer in query.Get())
            {
                if (printer.GetPropertyValue("DriverName").ToString() == "Print iD")
                {
                    printerName = printer.GetPropertyValue("Name").ToString();
                    return true;
                }
            }
            
            printerName = "";
            return false;
        }
    }
}
