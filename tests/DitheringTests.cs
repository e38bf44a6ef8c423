using System.Drawing;
using Xunit;

namespace MelvoTra.Tests
{
    public class DitheringTests
    {
        static Bitmap Filled(int width, int height, Color color)
        {
            var image = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    image.SetPixel(x, y, color);
            return image;
        }

        static Bitmap Row(params Color[] colors)
        {
            var image = new Bitmap(colors.Length, 1);
            for (int x = 0; x < colors.Length; x++)
                image.SetPixel(x, 0, colors[x]);
            return image;
        }

        static string[] Pattern(Bitmap image)
        {
            var rows = new string[image.Height];
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                    rows[y] += image.GetPixel(x, y).ToArgb() == Color.Black.ToArgb() ? '#' : '.';
            // Only exact opaque black counts as a dot; any grey reads as '.'.
            return rows;
        }

        [Fact]
        public void NoneComparesTheGreyLevelWithTheThreshold()
        {
            // grey levels: 126, 127, red 76, green 150, blue 29
            var image = Row(Color.FromArgb(126, 126, 126), Color.FromArgb(127, 127, 127), Color.Red, Color.Lime, Color.Blue);

            // The expected "#.#.#" shows that a level strictly below the threshold turns black:
            // 126 does, while 127 and green at 150 do not.
            var result = Dithering.DitherNone(image, 0, 1f, 127);

            // The result must be a different Bitmap object from the input.
            Assert.NotSame(image, result);
            Assert.Equal(new[] { "#.#.#" }, Pattern(result));
        }

        [Fact]
        public void BrightnessAndContrastMoveTheLevelAndAreClamped()
        {
            var grey = Row(Color.FromArgb(110, 110, 110));

            // At contrast 1, a level of 110 stays above threshold 100 and is white.
            Assert.Equal(new[] { "." }, Pattern(Dithering.DitherNone(grey, 0, 1f, 100)));
            Assert.Equal(new[] { "#" }, Pattern(Dithering.DitherNone(grey, 0, 2f, 100)));   // (110 - 128) * 2 + 128 = 92
            Assert.Equal(new[] { "." }, Pattern(Dithering.DitherNone(grey, 20, 2f, 100)));  // (130 - 128) * 2 + 128 = 132

            // white + 100 is clamped to 255: no error left to lighten the dark pixel beside it
            var whiteThenDark = Row(Color.White, Color.FromArgb(20, 20, 20));
            Assert.Equal(new[] { ".#" }, Pattern(Dithering.DitherErrorDiffusionFloyd(whiteThenDark, 100, 1f, 127)));
        }

        [Fact]
        public void FloydSteinbergSpreadsTheErrorBySixteenths()
        {
            var result = Dithering.DitherErrorDiffusionFloyd(Filled(4, 3, Color.FromArgb(110, 110, 110)), 0, 1f, 127);

            Assert.Equal(new Size(4, 3), result.Size);
            // These patterns pin the exact error weights and scan order. Any change to either
            // changes the dots.
            Assert.Equal(new[] { "#.#.", "#.##", ".#.#" }, Pattern(result));
        }

        [Fact]
        public void BurkesSpreadsTheErrorByThirtySeconds()
        {
            var result = Dithering.DitherBurkes(Filled(4, 3, Color.FromArgb(110, 110, 110)), 0, 1f, 127);

            Assert.Equal(new Size(4, 3), result.Size);
            Assert.Equal(new[] { "#.##", ".#..", "####" }, Pattern(result));
        }
    }
}
