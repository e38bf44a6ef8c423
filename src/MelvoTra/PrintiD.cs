using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace MelvoTra
{
    /// <summary>
    /// Print iD printer on a serial port, driven by its ESC/POS commands
    /// </summary>

    public class PrintiD
    {
        private string port;

        /// <summary>
        /// Creates the printer on its serial port
        /// </summary>
        #region PrintiD

        public PrintiD(string port)
        {
            this.port = port;
        }

        #endregion

        /// <summary>
        /// Printer ID: GS I n
        /// </summary>
        #region PrinterInfo

        public string GetModelName()
        {
            return this.GetPrinterId(0x43);
        }

        public string GetSerialNumber()
        {
            return this.GetPrinterId(0x44);
        }

        public string GetFirmwareVersion()
        {
            return this.GetPrinterId(0x41);
        }

        private string GetPrinterId(byte n)
        {
            byte[] reply = this.Request(new byte[] { 0x1D, 0x49, n });

            // Byte 0 of the reply comes ahead of the text, so the text starts at index 1. A reply
            // with no bytes makes the index and count invalid, and GetString throws.
            return Encoding.ASCII.GetString(reply, 1, reply.Length - 1);
        }

        #endregion

        /// <summary>
        /// Key codes of the stored logos
        /// </summary>
        #region GetLogos

        public List<string> GetLogos()
        {
            byte[] reply = this.Request(NvGraphics(0x40, 0x4B, 0x43));
            List<string> keys = new List<string>();

            // The reply starts with 3 bytes, then holds two-byte key codes. The i + 1 test takes
            // only whole pairs, so a lone trailing byte is dropped: an 8-byte reply yields keys at
            // 3 and 5 only.
            for (int i = 3; i + 1 < reply.Length; i += 2)
            {
                keys.Add(Encoding.ASCII.GetString(reply, i, 2));
            }

            return keys;
        }

        #endregion

        /// <summary>
        /// Stores a logo under a key code: GS 8 L
        /// </summary>
        #region SendLogo

        public void SendLogo(string key, Bitmap image)
        {
            byte[] raster = Raster(image);
            // Eleven bytes (30 43 30 kc1 kc2 01 xL xH yL yH 31) follow p1..p4 ahead of the raster.
            // A 16 x 8 image has a 16-byte raster, giving a count of 27.
            int count = 11 + raster.Length;
            // The count goes out little-endian in four bytes, and width and height in two each, so
            // sizes above 65535 wrap. The key needs at least two characters, and only the low byte
            // of each is sent.
            byte[] header = { 0x1D, 0x38, 0x4C, (byte)count, (byte)(count >> 8), (byte)(count >> 16), (byte)(count >> 24), 0x30, 0x43,
                              0x30, (byte)key[0], (byte)key[1], 0x01,
                              (byte)image.Width, (byte)(image.Width >> 8), (byte)image.Height, (byte)(image.Height >> 8), 0x31 };

            SerialPrinterHelper.SendDataToPrinter(this.port, header.Concat(raster).ToArray());
        }

        #endregion

        /// <summary>
        /// Prints a stored logo, or an image once (GS v 0)
        /// </summary>
        #region PrintLogo

        public void PrintLogo(string key)
        {
            SerialPrinterHelper.SendDataToPrinter(this.port, NvGraphics(0x45, (byte)key[0], (byte)key[1], 0x01, 0x01));
        }

        public void PrintLogo(Bitmap image)
        {
            // Width 21 rounds up to 3 bytes. GS v 0 takes the row width in bytes, whereas GS 8 L
            // above takes it in dots.
            int rowBytes = (image.Width + 7) / 8;
            byte[] header = { 0x1D, 0x76, 0x30, 0x00, (byte)rowBytes, (byte)(rowBytes >> 8), (byte)image.Height, (byte)(image.Height >> 8) };

            SerialPrinterHelper.SendDataToPrinter(this.port, header.Concat(Raster(image)).ToArray());
        }

        #endregion

        /// <summary>
        /// Deletes one stored logo, or all of them
        /// </summary>
        #region DeleteLogo

        public void DeleteLogo(string key)
        {
            SerialPrinterHelper.SendDataToPrinter(this.port, NvGraphics(0x42, (byte)key[0], (byte)key[1]));
        }

        public void DeleteAllLogo()
        {
            SerialPrinterHelper.SendDataToPrinter(this.port, NvGraphics(0x41, 0x43, 0x4C, 0x52));
        }

        #endregion

        #region Commands

        /// <summary>
        /// Sends a request and reads its reply up to its closing 00; a reply that does not come throws
        /// </summary>
        private byte[] Request(byte[] command)
        {
            byte[] reply;

            // An empty or absent reply is never returned: the caller gets an IOException instead.
            if (SerialPrinterHelper.ReadDataFromPrinter(this.port, command, out reply) == false)
            {
                throw new IOException("No reply from printer on " + this.port);
            }

            return reply;
        }

        /// <summary>
        /// GS ( L pL pH m fn ...
        /// </summary>
        private static byte[] NvGraphics(byte fn, params byte[] parameters)
        {
            // The count covers m (0x30) and fn as well as the parameters. Delete with a two-byte
            // key gives 4, so pL is 4 and pH is 0.
            int count = 2 + parameters.Length;

            return new byte[] { 0x1D, 0x28, 0x4C, (byte)count, (byte)(count >> 8), 0x30, fn }.Concat(parameters).ToArray();
        }

        /// <summary>
        /// Rows from the top, the leftmost dot in the highest bit, a dark pixel is a 1 bit
        /// </summary>
        private static byte[] Raster(Bitmap image)
        {
            int rowBytes = (image.Width + 7) / 8;
            // Rows are padded to whole bytes, and the padding bits stay 0, which prints white.
            byte[] raster = new byte[rowBytes * image.Height];

            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    // A brightness of exactly 0.5 stays white. GetBrightness ignores alpha, so a
                    // transparent dark pixel still prints.
                    if (image.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        // For x = 10 this sets byte 1 of the row with mask 0x20.
                        raster[y * rowBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                    }
                }
            }

            return raster;
        }

        #endregion
    }
}
