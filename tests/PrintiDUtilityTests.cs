using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MelvoTra.Tests
{
    public class PrintiDUtilityTests
    {
        // An image as Choose Image loads it: left half black, right half white
        public static Bitmap HalfBlack(int width, int height)
        {
            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, width / 2, height);
            }
            return image;
        }

        static bool IsBlack(Bitmap image, int x, int y)
        {
            return image.GetPixel(x, y).ToArgb() == Color.Black.ToArgb();
        }

        [Fact]
        public void PreviewPutsTheHalftoneOnThePrinterLine()
        {
            // A null printer is enough, since only the preview path is exercised here.
            using (var utility = new PrintiDUtility(null, "AB"))
            {
                Private.Set(utility, "originalImage", HalfBlack(100, 40));
                Private.Call(utility, "RecalculateProcessed");

                var processed = Private.Get<Bitmap>(utility, "processedImage");
                Assert.Equal(new Size(576, 40), processed.Size);
                // (576 - 100) / 2 = 238, so the 50 black columns run from 238 to 287.
                Assert.True(IsBlack(processed, 240, 20) && IsBlack(processed, 287, 20));   // centred: black from 238
                Assert.False(IsBlack(processed, 236, 20) || IsBlack(processed, 290, 20));
                // The preview is shown at half the 576-dot line.
                Assert.Equal(288, Private.Get<PictureBox>(utility, "ProcessedPicture").Image.Width);

                Private.Get<CheckBox>(utility, "centerChkBox").Checked = false;
                processed = Private.Get<Bitmap>(utility, "processedImage");
                Assert.True(IsBlack(processed, 0, 20) && IsBlack(processed, 49, 20));
                Assert.False(IsBlack(processed, 51, 20));

                // 36 mm is 288 dots across
                Private.Get<NumericUpDown>(utility, "sizeNum").Value = 36;
                Private.Get<CheckBox>(utility, "resizeChkBox").Checked = true;
                processed = Private.Get<Bitmap>(utility, "processedImage");
                // Scaling 100 to 288 is a factor of 2.88, so 40 rows become 115. Centring is still
                // off, so black covers columns 0 to 143.
                Assert.Equal(new Size(576, 115), processed.Size);
                Assert.True(IsBlack(processed, 140, 60));
                Assert.False(IsBlack(processed, 148, 60) || IsBlack(processed, 300, 60));
            }
        }
    }
}
