/*
 * Checks the helpers and the zoom arithmetic directly, without starting a form: Misc's folder
 * listing and corner colour, and SuperPictureBox's wheel steps and its refit after an in-place
 * rotation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Image_Viewer_Enhanced.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: which files count as images, the corner colour, and how
    /// the Zoomable mode zooms.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Extensions match in any case and names sort ignoring case. The text file is left out, a
        /// missing folder gives an empty list rather than an error, and a bare extension without
        /// its dot is not accepted.
        /// </summary>
        [Fact]
        public void FolderListsOnlySupportedImagesInNameOrder()
        {
            var folder = Ui.Images("b.PNG", new Size(2, 2), Color.Red, "A.jpg", new Size(2, 2), Color.Red,
                                   "c.gif", new Size(2, 2), Color.Red);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "text");
            var paths = Misc.GetAllImagePathsInDirectory(new DirectoryInfo(folder));
            Assert.Equal(new[] { "A.jpg", "b.PNG", "c.gif" }, Array.ConvertAll(paths, Path.GetFileName));

            Assert.Empty(Misc.GetAllImagePathsInDirectory(new DirectoryInfo(Path.Combine(folder, "none"))));
            Assert.False(Misc.IsValidExtension("png"));
        }

        /// <summary>
        /// A new Bitmap starts all zero, so the two corners left unset are (0, 0, 0). Red is (255 +
        /// 0 + 0 + 0) / 4 = 63 with the fraction dropped, and blue is (8 + 8) / 4 = 4.
        /// </summary>
        [Fact]
        public void BackColourIsTheIntegerMeanOfTheFourCorners()
        {
            using (var bitmap = new Bitmap(3, 3))
            {
                bitmap.SetPixel(0, 0, Color.FromArgb(255, 0, 8));
                bitmap.SetPixel(2, 2, Color.FromArgb(0, 0, 8));
                Assert.Equal(Color.FromArgb(63, 0, 4), Misc.GetBestBackColor(bitmap));
            }
        }

        /// <summary>
        /// The box and the picture are both 100 by 50, so each refit gives width 100. A notch at
        /// (0, 0) multiplies the width by 1.05 at speed 1 and by 1.3 at speed 6, stored at index
        /// speed / 6, and the reverse notch divides by the same factor. After rotating in place to
        /// 50 by 100, painting sees the changed size and refits: zoom min(100/50, 50/100) = 0.5
        /// gives 25 by 50, centred at x = (100 - 25) / 2 = 37.5.
        /// </summary>
        [Fact]
        public void ZoomStepGrowsWithSpeedAndWheelingBackUndoesIt()
        {
            using (var image = new Bitmap(100, 50))
            using (var box = new SuperPictureBox { ClientSize = new Size(100, 50), Image = image, SizeMode = DisplayMode.Zoomable })
            {
                var widths = new float[2];
                foreach (var speed in new[] { 1, 6 })
                {
                    box.ZoomSpeedMultiplier = speed;
                    box.AlignImageRectangle();
                    Ui.Call(box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                    widths[speed / 6] = Ui.Get<RectangleF>(box, "ImageRectangle").Width;
                    Ui.Call(box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                    Assert.Equal(100, Ui.Get<RectangleF>(box, "ImageRectangle").Width, 3);
                }
                Assert.True(100 < widths[0] && widths[0] < widths[1]);

                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                Ui.Call(box, "OnPaint", new PaintEventArgs(Graphics.FromImage(new Bitmap(100, 50)), Rectangle.Empty));
                Assert.Equal(new RectangleF(37.5f, 0, 25, 50), Ui.Get<RectangleF>(box, "ImageRectangle"));
            }
        }
    }
}
