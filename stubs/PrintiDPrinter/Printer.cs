// Stand-in for the Print-iD printer (a device): reads the program's bytes on standard input and
// answers on standard output, following ../shared/printid-protocol.md. It keeps the stored logos
// while it runs and writes each printed page as a PBM (P4) file, numbered in order, into the folder
// named by PRINTID_PRINTS. Bytes it does not know it skips. Its serial number is its first argument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PrintiDPrinter
{
    class Logo
    {
        public int Width, Height;
        public byte[] Raster;
    }

    static class Printer
    {
        static Stream input = Console.OpenStandardInput();
        static Stream output = Console.OpenStandardOutput();
        static SortedDictionary<string, Logo> logos = new SortedDictionary<string, Logo>(StringComparer.Ordinal);
        static string serialNumber;
        static int pages;

        static void Main(string[] args)
        {
            serialNumber = args.Length > 0 ? args[0] : "00000000";
            pages = Directory.GetFiles(PrintsFolder(), "*.pbm").Length;

            for (int b = input.ReadByte(); b != -1; b = input.ReadByte())
            {
                if (b != 0x1D)
                    continue;

                switch (input.ReadByte())
                {
                    case 0x49: PrinterId(input.ReadByte()); break;
                    case 0x28: if (input.ReadByte() == 0x4C) NvGraphics(Read(Read(1)[0] + Read(1)[0] * 256)); break;
                    case 0x38: if (input.ReadByte() == 0x4C) StoreLogo(Read(BitConverter.ToInt32(Read(4), 0))); break;
                    case 0x76: if (input.ReadByte() == 0x30) PrintRaster(Read(5)); break;
                }
            }
        }

        // GS I n
        static void PrinterId(int n)
        {
            string text = n == 0x41 ? "1.0.0-stand-in" : n == 0x43 ? "Print-iD" : n == 0x44 ? serialNumber : null;

            if (text != null)
                Reply(new byte[] { 0x5F }.Concat(Encoding.ASCII.GetBytes(text)));
        }

        // GS ( L pL pH m fn ...
        static void NvGraphics(byte[] data)
        {
            if (data.Length < 2 || data[0] != 0x30)
                return;

            string key = data.Length >= 4 ? Encoding.ASCII.GetString(data, 2, 2) : null;
            Logo logo;

            switch (data[1])
            {
                case 0x40: Reply(new byte[] { 0x37, 0x72, 0x40 }.Concat(logos.Keys.SelectMany(k => Encoding.ASCII.GetBytes(k)))); break;
                case 0x41: logos.Clear(); break;
                case 0x42: logos.Remove(key); break;
                case 0x45: if (logos.TryGetValue(key, out logo)) WritePage(logo.Width, logo.Height, logo.Raster); break;
            }
        }

        // GS 8 L p1 p2 p3 p4 30 43 30 kc1 kc2 01 xL xH yL yH 31 data
        static void StoreLogo(byte[] data)
        {
            if (data.Length < 11 || data[0] != 0x30 || data[1] != 0x43)
                return;

            logos[Encoding.ASCII.GetString(data, 3, 2)] = new Logo
            {
                Width = data[6] + data[7] * 256,
                Height = data[8] + data[9] * 256,
                Raster = data.Skip(11).ToArray(),
            };
        }

        // GS v 0 m xL xH yL yH data: x counts bytes in a row
        static void PrintRaster(byte[] header)
        {
            int rowBytes = header[1] + header[2] * 256;
            int rows = header[3] + header[4] * 256;

            WritePage(rowBytes * 8, rows, Read(rowBytes * rows));
        }

        static void WritePage(int width, int height, byte[] raster)
        {
            pages++;
            string path = Path.Combine(PrintsFolder(), string.Format("page-{0:D4}.pbm", pages));

            using (var file = File.Create(path))
            {
                byte[] header = Encoding.ASCII.GetBytes(string.Format("P4\n{0} {1}\n", width, height));
                file.Write(header, 0, header.Length);
                file.Write(raster, 0, Math.Min(raster.Length, (width + 7) / 8 * height));
            }
        }

        static string PrintsFolder()
        {
            string folder = Environment.GetEnvironmentVariable("PRINTID_PRINTS") ?? ".";
            Directory.CreateDirectory(folder);
            return folder;
        }

        static byte[] Read(int count)
        {
            byte[] data = new byte[count];
            int done = 0;

            for (int n = 1; done < count && n > 0; done += n)
                n = input.Read(data, done, count - done);

            return data;
        }

        static void Reply(IEnumerable<byte> data)
        {
            byte[] reply = data.Concat(new byte[] { 0x00 }).ToArray();
            output.Write(reply, 0, reply.Length);
            output.Flush();
        }
    }
}
