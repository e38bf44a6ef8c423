using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace MelvoTra.Tests
{
    // Runs against the printer stand-in: the README's test command starts it with stubs/with-printer
    public class PrinterTests
    {
        readonly string port;
        readonly PrintiD printiD;

        public PrinterTests()
        {
            Assert.True(SerialPrinterHelper.FindPrintiD(out port));
            printiD = new PrintiD(port);
            printiD.DeleteAllLogo();
        }

        // White, with a black block whose edges fall inside bytes
        static Bitmap Block(int width, int height, int left, int top)
        {
            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, left, top, 11, 5);
            }
            return image;
        }

        static string BlackDots(Bitmap image)
        {
            // This uses the same 0.5 brightness cut as PrintiD.Raster, so the expected dots match
            // what was sent.
            return string.Join("|", Enumerable.Range(0, image.Height).Select(y => new string(
                Enumerable.Range(0, image.Width).Select(x => image.GetPixel(x, y).GetBrightness() < 0.5f ? '#' : '.').ToArray())));
        }

        // The last page the stand-in printed (PBM P4), as rows of dots
        static string LastPage(int pagesBefore)
        {
            var pages = PageFiles();
            Assert.Equal(pagesBefore + 1, pages.Length);

            var data = File.ReadAllBytes(pages.Last());
            // The first 20 bytes hold the whole header for the sizes used here, such as "P4\n576
            // 12\n". Whatever follows the second newline is ignored. A file shorter than 20 bytes
            // throws.
            var header = System.Text.Encoding.ASCII.GetString(data, 0, 20).Split('\n');
            Assert.Equal("P4", header[0]);
            int width = int.Parse(header[1].Split(' ')[0]), height = int.Parse(header[1].Split(' ')[1]);
            // The offset adds both header lines and their two newlines: "P4\n16 8\n" gives 2 + 4 +
            // 2 = 8.
            int offset = header[0].Length + header[1].Length + 2, rowBytes = (width + 7) / 8;

            return string.Join("|", Enumerable.Range(0, height).Select(y => new string(Enumerable.Range(0, width).Select(x =>
                (data[offset + y * rowBytes + x / 8] & (0x80 >> (x % 8))) != 0 ? '#' : '.').ToArray())));
        }

        static string[] PageFiles()
        {
            return Directory.GetFiles(Environment.GetEnvironmentVariable("PRINTID_PRINTS"), "*.pbm").OrderBy(p => p).ToArray();
        }

        static int Pages()
        {
            return PageFiles().Length;
        }

        static string[] Listed(PrintiDListLogo form)
        {
            return Private.Get<DataGridView>(form, "logoListGrid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["logoKey"].Value.ToString()).ToArray();
        }

        static void Select(PrintiDListLogo form, string key)
        {
            var grid = Private.Get<DataGridView>(form, "logoListGrid");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["logoKey"].Value.ToString() == key).Selected = true;
        }

        [Fact]
        public void ShowsPrinterInfoAndTheLogoListAfterAReload()
        {
            printiD.SendLogo("K1", Block(16, 8, 2, 1));

            using (var form = new PrintiDListLogo())
            {
                Assert.Equal("Connected", Private.Get<TextBox>(form, "statusText").Text);
                Assert.Equal("Print-iD", Private.Get<TextBox>(form, "modelText").Text);
                // The port path must hold the reported serial number between "_" and "-if00".
                Assert.Contains("_" + Private.Get<TextBox>(form, "serialText").Text + "-if00", port);
                Assert.Equal("1.0.0-stand-in", Private.Get<TextBox>(form, "versionText").Text);
                Assert.Equal(new[] { "K1" }, Listed(form));

                printiD.SendLogo("K2", Block(16, 8, 2, 1));
                Private.Call(form, "ReloadBtn_Click", null, EventArgs.Empty);
                // The list comes back in key order.
                Assert.Equal(new[] { "K1", "K2" }, Listed(form));
            }
        }

        [Fact]
        public void SendLogoStoresItAndASecondSendUnderTheKeyReplacesIt()
        {
            using (var utility = new PrintiDUtility(printiD, "S1"))
            {
                Private.Set(utility, "originalImage", Block(40, 10, 3, 2));
                Private.Call(utility, "RecalculateProcessed");
                Private.Call(utility, "SendLogoBtn_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "S1" }, printiD.GetLogos());
            }

            // The block spans dots 100 to 110, so both edges fall inside bytes of a full-width
            // row.
            var second = Block(576, 12, 100, 6);
            printiD.SendLogo("S1", second);
            Assert.Equal(new[] { "S1" }, printiD.GetLogos());

            int pages = Pages();
            printiD.PrintLogo("S1");
            printiD.GetModelName();   // answered only once the page before it is printed
            Assert.Equal(BlackDots(second), LastPage(pages));
        }

        [Fact]
        public void PrintLogoPrintsTheSelectedStoredLogo()
        {
            var logo = Block(21, 9, 5, 3);
            printiD.SendLogo("P1", logo);
            printiD.SendLogo("P2", Block(16, 8, 0, 0));

            using (var form = new PrintiDListLogo())
            {
                int pages = Pages();
                Select(form, "P1");
                Private.Call(form, "PrintLogoBtn_Click", null, EventArgs.Empty);
                // As above, this reply waits until the page is written.
                printiD.GetModelName();

                Assert.Equal(BlackDots(logo), LastPage(pages));
            }
        }

        [Fact]
        public void TestPrintPrintsTheProcessedImageOnce()
        {
            using (var utility = new PrintiDUtility(printiD, "T1"))
            {
                Private.Set(utility, "originalImage", Block(40, 10, 3, 2));
                Private.Call(utility, "RecalculateProcessed");

                int pages = Pages();
                Private.Call(utility, "TestPrintBtn_Click", null, EventArgs.Empty);
                printiD.GetModelName();

                var page = LastPage(pages);
                Assert.Equal(BlackDots(Private.Get<Bitmap>(utility, "processedImage")), page);
                // The 11 x 5 block must come through processing as exactly 55 dots.
                Assert.Equal(55, page.Count(dot => dot == '#'));
                // A test print must not leave a stored logo behind.
                Assert.Empty(printiD.GetLogos());
            }
        }

        [Fact]
        public void DeleteLogoDeletesOnlyTheSelectedOne()
        {
            printiD.SendLogo("D1", Block(16, 8, 2, 1));
            printiD.SendLogo("D2", Block(16, 8, 2, 1));

            using (var form = new PrintiDListLogo())
            {
                Select(form, "D1");
                Private.Call(form, "DeleteLogoBtn_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "D2" }, Listed(form));
                Assert.Equal(new[] { "D2" }, printiD.GetLogos());
            }
        }

        [Fact]
        public void DeleteAllDeletesEveryLogo()
        {
            printiD.SendLogo("A1", Block(16, 8, 2, 1));
            printiD.SendLogo("A2", Block(16, 8, 2, 1));

            using (var form = new PrintiDListLogo())
            {
                Assert.Equal(2, Listed(form).Length);
                Private.Call(form, "DeleteAllBtn_Click", null, EventArgs.Empty);

                Assert.Empty(Listed(form));
                Assert.Empty(printiD.GetLogos());
            }
        }

        /// <summary>
        /// These calls build a pseudo-terminal that stands in for a serial port. With /proc/self/fd
        /// below, the last two tests run only on Linux.
        /// </summary>
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, int size);
        [DllImport("libc")] static extern int readlink(string path, byte[] buffer, int size);

        static string[] OpenFiles()
        {
            var buffer = new byte[256];
            // readlink gives -1 on failure, which Math.Max turns into an empty name. It writes no
            // terminator, so only the returned length is read. Paths over 256 bytes are cut short.
            return Directory.GetFiles("/proc/self/fd").Select(fd => System.Text.Encoding.ASCII.GetString(buffer, 0, Math.Max(0, readlink(fd, buffer, buffer.Length)))).ToArray();
        }

        [Fact]
        public void ARequestWithoutAReplyThrows()
        {
            // a serial port whose other end reads nothing and answers nothing
            int master = posix_openpt(2);
            // ptsname's path can be opened only after grantpt and unlockpt succeed.
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            try
            {
                var silent = new PrintiD(Marshal.PtrToStringAnsi(ptsname(master)));
                Assert.Throws<IOException>(() => silent.GetLogos());
                Assert.Throws<IOException>(() => silent.GetModelName());
            }
            finally
            {
                // The master is closed even when an assert fails.
                close(master);
            }
        }

        [Fact]
        public void ASendCutOffByUnpluggingThrowsAndClosesThePort()
        {
            // a serial port whose other end takes a little of a long logo, then goes away
            int master = posix_openpt(2);
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            // A 576 x 2000 logo is 144000 raster bytes. Reading only 64 before closing makes the
            // send fail part way through.
            var unplug = new System.Threading.Thread(() => { read(master, new byte[64], 64); close(master); });
            unplug.Start();

            // Mono reports the failed write as a timeout, Windows as an I/O error
            Assert.ThrowsAny<SystemException>(() => new PrintiD(slave).SendLogo("U1", Block(576, 2000, 0, 0)));
            // The timeout makes a reader that never returns fail the test instead of hanging it.
            Assert.True(unplug.Join(1000));
            // After the failed send, no open descriptor of this process may still point at the
            // port.
            Assert.DoesNotContain(OpenFiles(), file => file.Split(' ')[0] == slave);
        }
    }
}
