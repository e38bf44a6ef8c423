using System;
using System.Linq;
using System.Text;
using System.Management;
using System.IO.Ports;


namespace MelvoTra
{
	class SerialPrinterHelper
	{
		private static string RENTELIO_VID = "3036"; //vendor ID for all RENTELIO printers
		private static string PRINTID_PID = "0001"; //product ID for Print-iD
		private static string PRINTID_TOUCH_PID = "0003"; //product ID for Print-iD Touch


		/// <summary>
		/// Returns the first matching port only, with its DeviceID (a port name such as "COM3").
		/// </summary>
		public static bool FindPrintiD(out string deviceID)
		{
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * from Win32_SerialPort");

			ManagementObjectCollection portList = searcher.Get();

			//loop through the COM ports
			foreach (ManagementObject comPort in portList)
			{

				string name = comPort.GetPropertyValue("Name").ToString();
				// Upper-cased so the VID_/PID_ matches don't depend on case.
				string deviceDescription = comPort.GetPropertyValue("PNPDeviceID").ToString().ToUpper();

				//The previous version of this driver does not have the VID_3036 string, so the name is checked instead.
				if (name.IndexOf("Print-iD") != -1)
				{
					deviceID = comPort.GetPropertyValue("DeviceID").ToString();
					return true;
				}
				else if (deviceDescription.IndexOf("VID_" + RENTELIO_VID) != -1) //vendor ID is in device description
				{
					if ((deviceDescription.IndexOf("PID_" + PRINTID_PID) != -1)	//check for PID (either normal PID)
						|| (deviceDescription.IndexOf("PID_" + PRINTID_TOUCH_PID) != -1)) //or PID (for Print-iD Touch)
					{
						deviceID = comPort.GetPropertyValue("DeviceID").ToString();
						return true;
					}
				}
			}

			//search finished...device not found
			deviceID = "";
			return false;
		}

		/// <summary>
		/// Always returns true; an open or write failure surfaces as an exception instead.
		/// </summary>
		public static bool SendDataToPrinter(string printerDeviceID, byte[] data)
		{
			// Disposing closes the port even when Write throws.
			using (SerialPort newComPort = new SerialPort(printerDeviceID))
			{
			newComPort.Open();
			newComPort.Write(data, 0, data.Length);
			newComPort.Close();
			}
			return true;
		}

		//overload to send string to printer
		public static bool SendStringToPrinter(string printerDeviceID, string text)
		{
			//convert text to byte array
			byte[] data = Encoding.ASCII.GetBytes(text);

			return SendDataToPrinter(printerDeviceID, data);
		}

		public static bool  ReadDataFromPrinter(string printerDeviceID, byte[] sendData, out byte[] readData)
		{
		
			try 
				{ 
				using (SerialPort newComPort = new SerialPort(printerDeviceID))
				{
				newComPort.ReadTimeout = 1000;
				newComPort.Open();
				newComPort.Write(sendData, 0, sendData.Length);

				// Reads up to the first NUL, which is dropped; no NUL within the 1000 ms timeout
				// throws and ends in the catch.
				readData = Encoding.ASCII.GetBytes(newComPort.ReadTo("\0"));

				PrintByteArray(readData);

				newComPort.Close();
				}
				
				return true; 
				}
			catch (Exception ex)
				{
				Console.WriteLine("Could not read from printer: " + ex.Message);
				readData = null;
				return false; 
				} 
			
		}

		private static void PrintByteArray(byte[] bytes)
		{
			// Bytes {65, 66} print as "new byte[] { 65, 66, }".
			var sb = new StringBuilder("new byte[] { ");
			foreach (var b in bytes)
			{
				sb.Append(b + ", ");
			}
			sb.Append("}");
			Console.WriteLine(sb.ToString());
		}
	}
}
