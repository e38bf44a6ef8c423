/*
 * Converts a bitmap to black and white. Each pixel's luma is shifted by brightness, stretched by
 * contrast around 128 and clamped to 0–255. Pixels are then thresholded in row order, and each
 * one's error is passed on to neighbours not yet visited. The public methods differ only in the
 * matrix and divisor they hand to Diffuse, and the empty matrix spreads nothing, giving a plain
 * threshold.
 */
using System;
using System.Drawing;

namespace MelvoTra
{
    /// <summary>
    /// Turns an image into black and white for the printer
    /// </summary>

    public static class Dithering
    {
        // Error diffusion: { dx, dy, weight } of each neighbour that takes a share of a pixel's error
        private static readonly int[,] Burkes = { { 1, 0, 8 }, { 2, 0, 4 }, { -2, 1, 2 }, { -1, 1, 4 }, { 0, 1, 8 }, { 1, 1, 4 }, { 2, 1, 2 } };
        /// <summary>
        /// The divisors are the weight sums (Burkes 32, Floyd 16), so a pixel away from the edges
        /// passes on all of its error.
        /// </summary>
        private static readonly int[,] Floyd = { { 1, 0, 7 }, { -1, 1, 3 }, { 0, 1, 5 }, { 1, 1, 1 } };
        private static readonly int[,] None = new int[0, 3];

        public static Bitmap DitherBurkes(Bitmap image, int brightness, float contrast, int threshold)
        {
            return Diffuse(image, brightness, contrast, threshold, Burkes, 32);
        }

        public static Bitmap DitherErrorDiffusionFloyd(Bitmap image, int brightness, float contrast, int threshold)
        {
            return Diffuse(image, brightness, contrast, threshold, Floyd, 16);
        }

        public static Bitmap DitherNone(Bitmap image, int brightness, float contrast, int threshold)
        {
            return Diffuse(image, brightness, contrast, threshold, None, 1);
        }

        #region Diffuse

        private static Bitmap Diffuse(Bitmap image, int brightness, float contrast, int threshold, int[,] matrix, int divisor)
        {
            int width = image.Width;
            int height = image.Height;
            // Kept as floats so fractional shares of error add up instead of being rounded away.
            float[,] levels = new float[width, height];

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color pixel = image.GetPixel(x, y);
                    float level = 0.299f * pixel.R + 0.587f * pixel.G + 0.114f * pixel.B + brightness;

                    // For example, luma 200 with contrast 1.5 becomes (200 − 128) × 1.5 + 128 =
                    // 236; diffused error is added after this clamp, so levels may leave the
                    // range.
                    levels[x, y] = Math.Max(0f, Math.Min(255f, (level - 128f) * contrast + 128f));
                }
            }

            Bitmap result = new Bitmap(width, height);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    bool black = levels[x, y] < threshold;
                    float error = levels[x, y] - (black ? 0f : 255f);

                    result.SetPixel(x, y, black ? Color.Black : Color.White);

                    for (int i = 0; i < matrix.GetLength(0); i++)
                    {
                        int nx = x + matrix[i, 0];
                        int ny = y + matrix[i, 1];

                        // No offset moves up a row, so ny needs no lower check; a share pointing
                        // off the image is dropped.
                        if (nx >= 0 && nx < width && ny < height)
                        {
                            // With Floyd, a level of 100 under threshold 128 prints black and
                            // gives its right neighbour 100 × 7 / 16 = 43.75.
                            levels[nx, ny] += error * matrix[i, 2] / divisor;
                        }
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
