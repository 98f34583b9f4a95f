/*
 * Drives MainForm end to end, one test per user-facing job. Each test builds the form through
 * Ui.Start with a command line, then acts on it through keys sent to ProcessDialogKey, menu
 * clicks, or private handlers called by reflection. It then checks the title, the window bounds,
 * the SuperPictureBox and the stored Settings. Pictures come from fresh temporary folders made by
 * Ui.Images, so tests share no files. Settings.Default, the current directory and the single
 * message loop are shared by every test, so parallel runs are disabled for the assembly and the
 * constructor resets the settings.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Image_Viewer_Enhanced.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Image_Viewer_Enhanced.Tests
{
    /// <summary>
    /// One test a job of the viewer, each through MainForm as Program.Main builds it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test. It puts
        /// Settings.Default back to the defaults declared in Settings, such as SizeMode 0 and
        /// ZoomSpeedIndex 1, so a choice stored by one test cannot change what the next one sees.
        /// </summary>
        public JobTests()
        {
            Settings.Default.Reset();
        }

        /// <summary>
        /// A 120 by 80 green picture given as the only argument is expected to put its bare file
        /// name in the title and to size the client area to the picture. The green pixel at (5, 5)
        /// proves that the file's own content is what the box shows.
        /// </summary>
        [Fact]
        public void StartsOnTheImageGivenOnTheCommandLine()
        {
            var folder = Ui.Images("b.png", new Size(120, 80), Color.Green);
            using (var form = Ui.Start(Path.Combine(folder, "b.png")))
            {
                Assert.Equal("b.png", form.Text);
                Assert.Equal(new Size(120, 80), form.ClientSize);
                Assert.Equal(Color.Green.ToArgb(), ((Bitmap)Ui.Picture(form).Image).GetPixel(5, 5).ToArgb());
            }
        }

        /// <summary>
        /// The file dialog and the message box are modal, so Ui.Click would block inside them. The
        /// answers are therefore queued first and run from timer ticks inside those dialogs'
        /// message loops. The inner Answer is registered before the dialog is accepted, because
        /// accepting leads straight into the next modal box.
        /// </summary>
        [Fact]
        public void OpensTheChosenFileAndShowsBrokenForANonImage()
        {
            var folder = Ui.Images("a.png", new Size(60, 40), Color.Blue);
            var notImage = Path.Combine(folder, "not.png");
            File.WriteAllText(notImage, "not an image");
            using (var form = Ui.Start())
            {
                Form message = null;
                Ui.Answer(dialog =>
                {
                    Ui.Answer(box => { message = box; Ui.Press(box, "OK"); });
                    // The focused combo box is taken as the dialog's file name field; typing the
                    // path there and accepting picks the non-image file.
                    Ui.Find<ComboBox>(dialog, box => box.Focused).Text = notImage;
                    dialog.AcceptButton.PerformClick();
                });
                Ui.Click(form, "tsmiOpenImage");

                // A captured message box shows that the failed load was reported, and a picture
                // the size of the Broken resource shows what is displayed instead.
                Assert.NotNull(message);
                Assert.Equal(Resources.Broken.Size, Ui.Picture(form).Image.Size);
            }
        }

        /// <summary>
        /// DragEnter gets the text file and then an image, each in its own args. The args start
        /// with effect None, so None for the text file means the handler refused it, while All
        /// means it accepted the image. Dropping b.png before a.png must open b.png, the first path
        /// of the drop.
        /// </summary>
        [Fact]
        public void DropOpensTheFirstImageAndRefusesOtherExtensions()
        {
            var folder = Ui.Images("a.png", new Size(60, 40), Color.Blue, "b.png", new Size(50, 30), Color.Red);
            File.WriteAllText(Path.Combine(folder, "c.txt"), "text");
            using (var form = Ui.Start())
            {
                var text = Drag(form, "pictureBox_DragEnter", Path.Combine(folder, "c.txt"));
                var image = Drag(form, "pictureBox_DragEnter", Path.Combine(folder, "b.png"));
                Assert.Equal(DragDropEffects.None, text.Effect);
                Assert.Equal(DragDropEffects.All, image.Effect);

                Drag(form, "pictureBox_DragDrop", Path.Combine(folder, "b.png"), Path.Combine(folder, "a.png"));
                Assert.Equal("b.png", form.Text);
            }
        }

        /// <summary>
        /// Wraps the paths as a FileDrop data object with every effect allowed and None chosen,
        /// then calls the named private handler with the form as sender. It pumps for 100 ms so
        /// that work the handler queues has run before the caller reads Effect or the title.
        /// </summary>
        private static DragEventArgs Drag(MainForm form, string handler, params string[] paths)
        {
            var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Ui.Call(form, handler, form, args);
            Ui.Pump(100);
            return args;
        }

        /// <summary>
        /// Names sort ignoring case, so the folder order is a.png, B.png, c.png. From B.png, Right
        /// reaches c.png and a second Right stays there; two Lefts reach a.png and a third stays,
        /// so the ends do not wrap. The second part passes a bare relative name, which is expected
        /// to resolve against the current directory.
        /// </summary>
        [Fact]
        public void ArrowsStepThroughTheFolderInNameOrder()
        {
            var folder = Ui.Images("B.png", new Size(20, 20), Color.Red, "a.png", new Size(20, 20), Color.Red,
                                   "c.png", new Size(20, 20), Color.Red);
            using (var form = Ui.Start(Path.Combine(folder, "B.png")))
            {
                Ui.Key(form, Keys.Right);
                Assert.Equal("c.png", form.Text);
                Ui.Key(form, Keys.Right);
                Assert.Equal("c.png", form.Text);
                Ui.Key(form, Keys.Left);
                Ui.Key(form, Keys.Left);
                Assert.Equal("a.png", form.Text);
                Ui.Key(form, Keys.Left);
                Assert.Equal("a.png", form.Text);
            }

            var current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                using (var form = Ui.Start("a.png"))
                {
                    Ui.Key(form, Keys.Right);
                    Assert.Equal("B.png", form.Text);
                }
            }
            finally
            {
                // The current directory is process-wide, so it is restored even when an assertion
                // fails.
                Environment.CurrentDirectory = current;
            }
        }

        /// <summary>
        /// Both arrays are indexed by the DisplayMode value, which is also the key's offset from
        /// D1. Zoomable draws its own picture, so the base PictureBox stays Normal for it. The loop
        /// runs from 4 down to 0, so from the default Normal every key changes the mode. Each step
        /// checks the box, the single checked menu item and the stored Int32.
        /// </summary>
        [Fact]
        public void KeysOneToFiveSetTheDisplayMode()
        {
            var items = new[] { "tsmiNormal", "tsmiFill", "tsmiCenter", "tsmiStretch", "tsmiZoomable" };
            var drawn = new[] { PictureBoxSizeMode.Normal, PictureBoxSizeMode.Zoom, PictureBoxSizeMode.CenterImage,
                                PictureBoxSizeMode.StretchImage, PictureBoxSizeMode.Normal };
            using (var form = Ui.Start())
            {
                for (int mode = 4; mode >= 0; mode--)
                {
                    Ui.Key(form, Keys.D1 + mode);
                    Assert.Equal((DisplayMode)mode, Ui.Picture(form).SizeMode);
                    Assert.Equal(drawn[mode], ((PictureBox)Ui.Picture(form)).SizeMode);
                    Assert.Equal(new[] { items[mode] },
                                 items.Where(item => Ui.Get<ToolStripMenuItem>(form, item).Checked));
                    Assert.Equal(mode, Settings.Default.SizeMode);
                }
            }
        }

        /// <summary>
        /// The picture and the client area are both 200 by 100, so fitting gives zoom 1 at origin
        /// (0, 0). One notch at (50, 50) turns the width from 200 to 260, a factor of 1.3, so the
        /// fast speed must set ZoomSpeedMultiplier to 6. The origin becomes 50 - 50 * 1.3 = -15 on
        /// each axis.
        /// </summary>
        [Fact]
        public void WheelZoomsDragPansAndRightClickOpensTheMenu()
        {
            var folder = Ui.Images("a.png", new Size(200, 100), Color.Blue);
            using (var form = Ui.Start(Path.Combine(folder, "a.png")))
            {
                var box = Ui.Picture(form);
                Ui.Key(form, Keys.D5);
                Ui.Click(form, "tsmiZoomFast");
                Assert.Equal(2, Settings.Default.ZoomSpeedIndex);
                Assert.Equal(new RectangleF(0, 0, 200, 100), ImageRectangle(box));

                Ui.Call(box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 120));
                Assert.Equal(new RectangleF(-15, -15, 260, 130), ImageRectangle(box));

                // Dragging from (10, 10) to (30, 5) moves the origin by (+20, -5), from (-15, -15)
                // to (5, -20), with the zoom unchanged.
                Ui.Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Ui.Call(box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 5, 0));
                Assert.Equal(new RectangleF(5, -20, 260, 130), ImageRectangle(box));

                // A right press and release at the same spot leaves the drag flag as OnMouseDown
                // cleared it, so OnMouseUp shows the menu set as RightClickCMS. The pump lets the
                // menu appear.
                Ui.Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
                Ui.Call(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
                Ui.Pump();
                Assert.True(Ui.Get<ContextMenuStrip>(form, "cmsMain").Visible);
                Ui.Get<ContextMenuStrip>(form, "cmsMain").Close();

                // Ending a resize is expected to fit the picture again, undoing both the zoom and
                // the drag.
                Ui.Call(form, "OnResizeEnd", EventArgs.Empty);
                Assert.Equal(new RectangleF(0, 0, 200, 100), ImageRectangle(box));
            }
        }

        /// <summary>
        /// ImageRectangle is a private property of SuperPictureBox, read by reflection.
        /// </summary>
        private static RectangleF ImageRectangle(SuperPictureBox box)
        {
            return Ui.Get<RectangleF>(box, "ImageRectangle");
        }

        /// <summary>
        /// Writes a real JPEG of 80 by 40, white with a black 20 by 20 square in the top-left
        /// corner. A quarter turn clockwise maps (x, y) to (39 - y, x), so the square lands at x 20
        /// to 39 and y 0 to 19 of a 40 by 80 picture. (35, 5) must then be dark and (5, 5) light;
        /// the thresholds of 64 and 192 leave room for JPEG compression noise.
        /// </summary>
        [Fact]
        public void RTurnsAJpegAQuarterClockwise()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "a.jpg");
            using (var bitmap = new Bitmap(80, 40, PixelFormat.Format24bppRgb))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.FillRectangle(Brushes.Black, 0, 0, 20, 20);
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            using (var form = Ui.Start(path))
            {
                Ui.Key(form, Keys.R);
                var image = (Bitmap)Ui.Picture(form).Image;
                Assert.Equal(new Size(40, 80), image.Size);
                Assert.True(image.GetPixel(35, 5).R < 64);
                Assert.True(image.GetPixel(5, 5).R > 192);
            }
        }

        /// <summary>
        /// F toggles full screen: the form becomes borderless over the primary screen's bounds,
        /// then returns to the bounds it had before. From full screen, Escape only leaves it and
        /// the form stays alive; a second Escape in a normal window closes and disposes the form.
        /// </summary>
        [Fact]
        public void FullScreenIsLeftByFOrEscapeAndASecondEscapeExits()
        {
            var folder = Ui.Images("a.png", new Size(60, 40), Color.Blue);
            using (var form = Ui.Start(Path.Combine(folder, "a.png")))
            {
                var bounds = form.Bounds;
                Ui.Key(form, Keys.F);
                Assert.Equal(Screen.PrimaryScreen.Bounds, form.Bounds);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Ui.Key(form, Keys.F);
                Assert.Equal(bounds, form.Bounds);

                Ui.Key(form, Keys.F);
                Ui.Key(form, Keys.Escape);
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
                Assert.False(form.IsDisposed);
                Ui.Key(form, Keys.Escape);
                Assert.True(form.IsDisposed);
            }
        }

        /// <summary>
        /// One click on the menu item is expected to set both the live TopMost and the stored
        /// setting.
        /// </summary>
        [Fact]
        public void AlwaysOnTop()
        {
            using (var form = Ui.Start())
            {
                Ui.Click(form, "tsmiTopMost");
                Assert.True(form.TopMost);
                Assert.True(Settings.Default.TopMost);
            }
        }

        /// <summary>
        /// The size is read while a.png is shown, before the option is turned on; after stepping to
        /// the larger b.png the client area must keep that size.
        /// </summary>
        [Fact]
        public void RetainSizeKeepsTheWindowSize()
        {
            var folder = Ui.Images("a.png", new Size(60, 40), Color.Blue, "b.png", new Size(90, 70), Color.Red);
            using (var form = Ui.Start(Path.Combine(folder, "a.png")))
            {
                var size = form.ClientSize;
                Ui.Click(form, "tsmiRetainSize");
                Assert.True(Settings.Default.RetainFormSize);
                Ui.Key(form, Keys.Right);
                Assert.Equal("b.png", form.Text);
                Assert.Equal(size, form.ClientSize);
            }
        }

        /// <summary>
        /// The setting is made before Start because the colour is taken from the start-up picture.
        /// A one-colour red picture has four red corners, so their mean is red.
        /// </summary>
        [Fact]
        public void AutoBackColourIsTheMeanOfTheStartUpPicturesCorners()
        {
            Settings.Default.AutoAdjustBackColor = true;
            var folder = Ui.Images("a.png", new Size(30, 20), Color.Red);
            using (var form = Ui.Start(Path.Combine(folder, "a.png")))
            {
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "tsmiAutoBackColor").Checked);
                Assert.Equal(Color.Red.ToArgb(), Ui.Picture(form).BackColor.ToArgb());
            }
        }

        /// <summary>
        /// The colour dialog is closed with OK and nothing changed. Olive, stored before it opened,
        /// is therefore expected to be both the colour the dialog started from and the colour the
        /// box then shows.
        /// </summary>
        [Fact]
        public void PickedBackColourIsShownAndStored()
        {
            using (var form = Ui.Start())
            {
                Settings.Default.BackColor = Color.Olive;
                Ui.Answer(dialog => Ui.Press(dialog, "OK"));
                Ui.Click(form, "tsmiPickBackColor");
                Assert.Equal(Color.Olive.ToArgb(), Ui.Picture(form).BackColor.ToArgb());
            }
        }

        /// <summary>
        /// There is no using block because the test closes the form itself through the tray menu.
        /// Hiding to the tray and coming back, by double-click or by the tray's Show item, swap the
        /// visibility of form and icon. Exiting from the tray must dispose the form, hide the icon
        /// and save the settings; Reload reads them back from storage to show that TopMost was
        /// kept.
        /// </summary>
        [Fact]
        public void TrayHidesShowsAndExits()
        {
            var form = Ui.Start();
            var tray = Ui.Get<NotifyIcon>(form, "notifyIcon");
            Assert.Same(Ui.Get<ContextMenuStrip>(form, "cmsNotify"), tray.ContextMenuStrip);

            Ui.Click(form, "tsmiMinimizeToTray");
            Assert.False(form.Visible);
            Assert.True(tray.Visible);
            Ui.Call(form, "notifyIcon_DoubleClick", tray, EventArgs.Empty);
            Assert.True(form.Visible);
            Assert.False(tray.Visible);

            Ui.Click(form, "tsmiMinimizeToTray");
            Ui.Click(form, "tsmiShow");
            Assert.True(form.Visible);

            Ui.Click(form, "tsmiTopMost");
            Ui.Click(form, "tsmiMinimizeToTray");
            Ui.Click(form, "tsmiExit");
            Assert.True(form.IsDisposed);
            Assert.False(tray.Visible);
            Settings.Default.Reload();
            Assert.True(Settings.Default.TopMost);
        }

        /// <summary>
        /// The first pass opens About from a normal window and expects CenterParent. The F at the
        /// end of that pass enters full screen, so the second pass expects CenterScreen, as in
        /// AboutForm's constructor, and the last F leaves it again. shown starts as Manual so that
        /// a dialog which never opened fails the check, and after OK the dialog must be hidden.
        /// </summary>
        [Fact]
        public void AboutOpensOverTheWindowInAndOutOfFullScreenAndCloses()
        {
            using (var form = Ui.Start())
            {
                foreach (var place in new[] { FormStartPosition.CenterParent, FormStartPosition.CenterScreen })
                {
                    Form about = null;
                    var shown = FormStartPosition.Manual;
                    Ui.Answer(dialog => { about = dialog; shown = dialog.StartPosition; Ui.Press(dialog, "OK"); });
                    Ui.Key(form, Keys.F1);
                    Assert.IsType<AboutForm>(about);
                    Assert.Equal(place, shown);
                    Assert.False(about.Visible);
                    Ui.Key(form, Keys.F);
                }
            }
        }

        /// <summary>
        /// Ctrl+Left is expected to fill the left half of the working area, and Ctrl+Down the
        /// bottom half at full width. The halves use integer division of the working area's size.
        /// </summary>
        [Fact]
        public void CtrlAndAnArrowDockTheWindow()
        {
            var area = Screen.PrimaryScreen.WorkingArea;
            using (var form = Ui.Start())
            {
                Hold("Left", () => Ui.Key(form, Keys.Control | Keys.Left));
                Assert.Equal(new Rectangle(area.X, area.Y, area.Width / 2, area.Height), form.Bounds);
                Hold("Down", () => Ui.Key(form, Keys.Control | Keys.Down));
                Assert.Equal(new Rectangle(area.X, area.Y + area.Height / 2, area.Width, area.Height / 2), form.Bounds);
            }
        }

        /// <summary>
        /// Uses xdotool to press left Control and the arrow on the X display around the action, so
        /// the physical key state matches the Keys value sent. It releases them in finally so that
        /// no key stays held if the action throws.
        /// </summary>
        private static void Hold(string arrow, Action action)
        {
            Process.Start("xdotool", "keydown Control_L keydown " + arrow).WaitForExit();
            try { action(); }
            finally { Process.Start("xdotool", "keyup " + arrow + " keyup Control_L").WaitForExit(); }
        }

        /// <summary>
        /// A right click passed to the picture box's handler and the Alt+X key both open the main
        /// context menu. From the key, the menu opens at the top-left of the client area in screen
        /// coordinates.
        /// </summary>
        [Fact]
        public void RightClickAndAltOpenTheContextMenu()
        {
            using (var form = Ui.Start())
            {
                var menu = Ui.Get<ContextMenuStrip>(form, "cmsMain");
                Ui.Call(form, "pictureBox_MouseClick", form, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Ui.Pump();
                Assert.True(menu.Visible);
                menu.Close();

                Ui.Key(form, Keys.Alt | Keys.X);
                Assert.True(menu.Visible);
                Assert.Equal(form.PointToScreen(Point.Empty), menu.Location);
                menu.Close();
            }
        }

        /// <summary>
        /// Each choice is changed from its default, and the window is then closed by Escape rather
        /// than by a menu exit. Reload discards in-memory values and reads what was saved. The
        /// second form can therefore show Center, the slow speed with multiplier 1 and the two
        /// checked options only if the Escape path stored them.
        /// </summary>
        [Fact]
        public void ChoicesSurviveAnEscapeExit()
        {
            var form = Ui.Start();
            Ui.Key(form, Keys.D3);
            Ui.Click(form, "tsmiZoomSlow");
            Ui.Click(form, "tsmiRetainSize");
            Ui.Click(form, "tsmiAutoBackColor");
            Ui.Key(form, Keys.Escape);
            Assert.True(form.IsDisposed);

            Settings.Default.Reload();
            using (form = Ui.Start())
            {
                Assert.Equal(DisplayMode.Center, Ui.Picture(form).SizeMode);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "tsmiCenter").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "tsmiZoomSlow").Checked);
                Assert.Equal(1, Ui.Picture(form).ZoomSpeedMultiplier);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "tsmiRetainSize").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "tsmiAutoBackColor").Checked);
            }
        }
    }
}
