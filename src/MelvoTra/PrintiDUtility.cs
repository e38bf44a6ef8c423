/*
 * Loads an image chosen by the user, converts it to a 576-pixel-wide printable bitmap and previews
 * it at half scale, then prints or sends it through the PrintiD passed to the constructor. Every
 * control event calls RecalculateProcessed, which rebuilds processedImage from originalImage using
 * the resize, size, center, halftone, brightness and contrast controls. processedImage is null
 * until an image is loaded, so both print buttons do nothing before that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelvoTra
{
    public partial class PrintiDUtility : Form
    {
        /// <summary>
        /// Printer wrapper that the test-print and send buttons use.
        /// </summary>
        PrintiD        printiD;
        /// <summary>
        /// Passed unchanged to PrintiD.SendLogo.
        /// </summary>
        string         key;
        /// <summary>
        /// Image as loaded from disk, at full size; each recalculation starts from it.
        /// </summary>
        Image          originalImage;
        /// <summary>
        /// Final halftoned 576-pixel-wide bitmap that is printed or sent.
        /// </summary>
        Image          processedImage;
        
        public PrintiDUtility(PrintiD printiD, string key)
        {
            // Must run first so that the controls exist before they are used below.
            InitializeComponent();

            this.printiD = printiD;
            this.key     = key;

            // Selects "Dithering". RecalculateProcessed reads SelectedItem.ToString(), so an item
            // must be selected before any image is loaded. The SelectedIndexChanged this raises
            // returns early because originalImage is still null.
            halftoneComboBox.SelectedIndex = 0;
        }
        
        void ChooseBtn_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the current image and preview.
            if (imageFileDialog.ShowDialog() != DialogResult.OK)
                return;
            
            try
            {
                originalImage = Image.FromFile(imageFileDialog.FileName);
            }
            catch (Exception ex)
            {
                // On a load error, the old preview and processedImage stay as they were.
                MessageBox.Show("Could not open file: " + ex.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                
            // 576 is the width of the processed canvas. A wider image is previewed at 288 and
            // resizing is turned on. A narrower one is previewed at half its width, for example
            // 400 → 200.
            if (originalImage.Width > 576)
            {
                originalPicture.Image = ResizeImage(originalImage, 288);
                
                // Changing Checked raises CheckedChanged, which recalculates only when the value
                // actually changes; the explicit call at the end covers the case where it stays
                // the same.
                resizeChkBox.Checked = true;
            }
            else
            {
                originalPicture.Image = ResizeImage(originalImage, originalImage.Width / 2);
                
                resizeChkBox.Checked = false;
            }
            
            RecalculateProcessed();
        }

        void SizeNum_ValueChanged(object sender, EventArgs e)
        {
            RecalculateProcessed();
        }

        void ResizeChkBox_CheckedChanged(object sender, EventArgs e)
        {
            RecalculateProcessed();
        }
        
        /// <summary>
        /// Returns a new bitmap scaled to the given width, with the height kept in proportion, for
        /// example 1000×500 at width 288 → 288×144. TileFlipXY mirrors edge pixels during bicubic
        /// sampling, so the border does not blend with transparent black.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width)
        {
            var height = Convert.ToInt32(width / (double)image.Width * image.Height);
            
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.CompositingMode    = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode  = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode      = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode    = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        void RecalculateProcessed()
        {
            if (originalImage == null)
                return;
            
            // Converts millimetres to pixels at 576 px per 72 mm in decimal arithmetic: 72 → 576,
            // 36 → 288.
            if (resizeChkBox.Checked)
                processedImage = ResizeImage(originalImage, Convert.ToInt32(sizeNum.Value / 72 * 576));
            else
                processedImage = originalImage;
            
            // Fixed-width white canvas; the height follows the image.
            var processed = new Bitmap(576, processedImage.Size.Height);
            
            var g = Graphics.FromImage(processed);
            
            g.Clear(Color.White);
            
            // Centring offset, for example a 400-pixel-wide image → x = 88.
            var x = centerChkBox.Checked ? (576 - processedImage.Size.Width) / 2 : 0;
            
            g.DrawImage(processedImage, x, 0, processedImage.Size.Width, processedImage.Size.Height);
            
            processedImage = processed;
            
            if (string.Equals(halftoneComboBox.SelectedItem.ToString(), "Dithering"))
            {
                // Brightness ranges from 0 to 100, and contrast from 100 to 300 is scaled to
                // 1.0–3.0.
                processedImage = Dithering.DitherBurkes((Bitmap)processedImage, brightnessTrackBar.Value, contrastTrackBar.Value/100f, 127);
            }
            else if (string.Equals(halftoneComboBox.SelectedItem.ToString(), "Error diffusion"))
            {
                processedImage = Dithering.DitherErrorDiffusionFloyd((Bitmap)processedImage, brightnessTrackBar.Value, contrastTrackBar.Value/100f, 127);
            }
            else
            {
                processedImage = Dithering.DitherNone((Bitmap)processedImage, brightnessTrackBar.Value, contrastTrackBar.Value/100f, 127);
            }
            
            // Preview at half scale, so the 576-pixel canvas shows as 288 wide, matching the fixed
            // box width.
            ProcessedPicture.Image    = ResizeImage(processedImage, processedImage.Width / 2);
            ProcessedPicture.SizeMode = PictureBoxSizeMode.Normal;
            ProcessedPicture.Width    = 288;
            ProcessedPicture.Height   = ProcessedPicture.Image.Height;
        }

        void TestPrintBtn_Click(object sender, EventArgs e)
        {
            if (processedImage == null)
                return;
            
            try
            {
                printiD.PrintLogo((Bitmap)processedImage);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not print image: " + ex.Message, "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void SendLogoBtn_Click(object sender, EventArgs e)
        {
            if (processedImage == null)
                return;
            
            try
            {
                printiD.SendLogo(key, (Bitmap)processedImage);
                
                // The form closes only if SendLogo returns without throwing.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not send image: " + ex.Message, "Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void PrintiDUtility_Load(object sender, EventArgs e)
        {

        }

        void CenterChkBox_CheckedChanged(object sender, EventArgs e)
        {
            RecalculateProcessed();
        }

        void BrightnessTrackBar_Scroll(object sender, EventArgs e)
        {
            var bar = (TrackBar)sender;

            // Snaps the value to the nearest multiple of SmallChange. With SmallChange 10, 37 → 10
            // × ((37 + 5) / 10) = 40 in integer division.
            if (bar.Value % bar.SmallChange != 0)
            {
                bar.Value = bar.SmallChange * ((bar.Value + (bar.SmallChange / 2)) / bar.SmallChange);
            }
            
            RecalculateProcessed();
        }

        void ContrastTrackBar_Scroll(object sender, EventArgs e)
        {
            var bar = (TrackBar)sender;

            if (bar.Value % bar.SmallChange != 0)
            {
                // With SmallChange 20, 130 → 20 × ((130 + 10) / 20) = 140.
                bar.Value = bar.SmallChange * ((bar.Value + (bar.SmallChange / 2)) / bar.SmallChange);
            }
            
            RecalculateProcessed();
        }

        void HalftoneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculateProcessed();
        }

    }
}
