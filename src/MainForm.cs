/*
 * Single-window image viewer. It loads a picture from the command line, an open dialog or a drop,
 * steps through the other images in that folder with the arrow keys, and offers display modes,
 * zoom speeds, rotation, full screen and a tray icon through a context menu and key shortcuts.
 * Display mode, zoom speed and several commands all act through menu items, with keys and
 * LoadSettingsAndDefaults calling PerformClick, so one handler sets the picture box, the stored
 * setting and the menu ticks together. _imagePath holds the last image that loaded and
 * _nearImagePaths the folder listing it is looked up in; each step rescans, finds the current
 * index and loads a neighbour. Settings change in memory as options change and are saved when the
 * form closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Image_Viewer_Enhanced.Properties;

namespace Image_Viewer_Enhanced
{
    public partial class MainForm : Form
    {
        #region A lot of things

        /// <summary>
        /// Folder listing in which stepping looks up the current image. It is null until the first
        /// scan and replaced on each rescan.
        /// </summary>
        private string[] _nearImagePaths;
        /// <summary>
        /// Full path of the last image that loaded successfully. It stays empty until then, which
        /// keeps UpdateNearImages from scanning.
        /// </summary>
        private String _imagePath = String.Empty;

        /// <summary>
        /// Win32 call, used after a drop to raise this window by its native handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern Boolean SetForegroundWindow(IntPtr hWnd);

        public MainForm(string[] args)
        {
            InitializeComponent();

            // Runs before the first image loads, so the stored display mode, zoom speed, menu
            // ticks and back colour are in place and an automatic back colour is not overwritten.
            LoadSettingsAndDefaults();

            // Only the first argument opens here. Each further one starts another copy of this
            // program with that path in quotes, so a path with spaces stays one argument. With no
            // arguments the window starts empty.
            for (int i = 0; i < args.Length; i++)
            {
                if (i == 0)
                    LoadImage(args[0], true);

                else // open additional images with new instances
                    Process.Start(Application.ExecutablePath, "\"" + args[i] + "\"");
            }
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            pictureBox.AlignImageRectangle();
        }

        /// <summary>
        /// Sees navigation and command keys before the focused control does. The switch matches the
        /// whole key value, modifiers included, so Shift+R is not R. Handled keys still go on to
        /// the base class unless an earlier branch returns.
        /// </summary>
        protected override Boolean ProcessDialogKey(Keys keys)
        {
            // While Misc.Controlling is true, an arrow key docks the form to that side and every
            // key is swallowed, so none of the shortcuts below run.
            if (Misc.Controlling)
            {
                if (Misc.IsKeyPressed(Keys.Left))   Misc.DockLeft(this);
                else if (Misc.IsKeyPressed(Keys.Right))  Misc.DockRight(this);
                else if (Misc.IsKeyPressed(Keys.Up))     Misc.DockTop(this);
                else if (Misc.IsKeyPressed(Keys.Down))   Misc.DockBottom(this);

                return true;
            }

            switch (keys)
            {
                case Keys.D1: tsmiNormal.PerformClick(); break;
                case Keys.D2: tsmiFill.PerformClick(); break;
                case Keys.D3: tsmiCenter.PerformClick(); break;
                case Keys.D4: tsmiStretch.PerformClick(); break;
                case Keys.D5: tsmiZoomable.PerformClick(); break;
                case Keys.Right: DisplayNextImage(); break;
                case Keys.Left: DisplayPreviousImage(); break;
                case Keys.R: tsmiRotateClockwise.PerformClick(); break;
                case Keys.O: tsmiOpenImage.PerformClick(); break;
                case Keys.F: FullScreen = !FullScreen; break;
                case Keys.F1: tsmiAbout.PerformClick(); break;
            }

            // Any key combined with Alt opens the main menu at the client area's top-left,
            // converted to screen coordinates, and is swallowed.
            if ((keys & Keys.Alt) == Keys.Alt)
            {
                cmsMain.Show(PointToScreen(Point.Empty));
                return true;
            }

            // Escape leaves full screen first; only a second press, in a window, closes the form.
            if (keys.Equals(Keys.Escape))
            {
                if (FullScreen) FullScreen = false;
                else Close();
            }

            return base.ProcessDialogKey(keys);
        }

        /// <summary>
        /// Option handlers only change Settings.Default in memory; this save on close is what keeps
        /// them for the next run.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Settings.Default.Save();
        }

        /// <summary>
        /// Display mode and zoom speed are restored through PerformClick, so the usual handlers set
        /// the picture box and the menu ticks. A stored mode outside the cases ticks nothing and
        /// keeps the designer's mode.
        /// </summary>
        private void LoadSettingsAndDefaults()
        {
            // Load last size method
            switch ((DisplayMode)Settings.Default.SizeMode)
            {
                case DisplayMode.Center: tsmiCenter.PerformClick(); break;
                case DisplayMode.Normal: tsmiNormal.PerformClick(); break;
                case DisplayMode.Stretch: tsmiStretch.PerformClick(); break;
                case DisplayMode.Fill: tsmiFill.PerformClick(); break;
                case DisplayMode.Zoomable: tsmiZoomable.PerformClick(); break;
            }

            // Load last speed index
            switch (Settings.Default.ZoomSpeedIndex)
            {
                // Indices 0, 1 and 2 give multipliers 1, 3 and 6; any other index keeps the
                // designer's 9 with no speed ticked.
                case 0: tsmiZoomSlow.PerformClick(); break;
                case 1: tsmiZoomMedium.PerformClick(); break;
                case 2: tsmiZoomFast.PerformClick(); break;
            }

            // Load other last options
            tsmiAutoBackColor.Checked = Settings.Default.AutoAdjustBackColor;
            // TopMost is applied directly, not through tsmiTopMost's handler. Assigning Checked
            // raises no Click, so nothing is written back to Settings.
            TopMost = Settings.Default.TopMost;
            tsmiTopMost.Checked = Settings.Default.TopMost;
            tsmiRetainSize.Checked = Settings.Default.RetainFormSize;

            // Load last backcolor
            pictureBox.BackColor = Settings.Default.BackColor;
        }

        /// <summary>
        /// isStartupImage makes the window fit the image even when RetainFormSize is on. Any
        /// failure, from a missing file to an unreadable format, ends in the catch.
        /// </summary>
        private void LoadImage(String path, bool isStartupImage)
        {
            try
            {
                Text = "Loading...";

                // A 32-bit copy of the file's image: Mono draws 24-bit images blank and crashes
                // rotating them. The file is closed once the copy is made.
                Bitmap image;
                using (var loaded = Image.FromFile(path))
                    image = new Bitmap(loaded);

                // While the option is on, the colour is taken from each new image; the stored
                // BackColor setting is left as it was.
                if (Settings.Default.AutoAdjustBackColor)
                    pictureBox.BackColor = Misc.GetBestBackColor(image);

                // ClientSize is set before RestrictFormSize, which then trims the outer size to
                // the working area.
                if (isStartupImage || !Settings.Default.RetainFormSize)
                    ClientSize = image.Size;

                pictureBox.Image = image;
                // Set only after a successful load. On failure the previous path stays current, so
                // stepping goes on from the last good picture. Kept in full, as the folder scan
                // lists it, so a relative path from the command line steps too.
                _imagePath = Path.GetFullPath(path);

                RestrictFormSize();

                // Only a form that sticks out past the primary working area is centred; one that
                // fits keeps its place.
                if (FormOutOfScreenBounds)
                    CenterToScreen();

                Text = Path.GetFileName(path);
            }
            catch (Exception ex)
            {
                // _imagePath keeps its old value, and the Broken placeholder makes Image non-null,
                // so arrow keys, rotation and double-click full screen still act.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                pictureBox.Image = Resources.Broken;
                Text = Path.GetFileName(path);
            }
        }

        /// <summary>
        /// Clamps the outer size to the primary working area one axis at a time and moves the
        /// clamped edge to 0. Example: a 3000×2000 image on a 1920×1040 area is cut to 1920 wide at
        /// x 0 and 1040 high at y 0.
        /// </summary>
        private void RestrictFormSize()
        {
            int screenWidth, screenHeight;

            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            if (Size.Width > screenWidth)
            {
                Size = new Size(screenWidth, Size.Height);
                StartPosition = FormStartPosition.Manual;
                Location = new Point(0, Location.Y);
            }
            if (Size.Height > screenHeight)
            {
                Size = new Size(Size.Width, screenHeight);
                StartPosition = FormStartPosition.Manual;
                Location = new Point(Location.X, 0);
            }
        }

        private void UpdateNearImages()
        {
            // Rescans once a picture has loaded, if the list is missing or was non-empty. A scan
            // that found no paths is kept and not repeated.
            if (_imagePath.Length > 0 && (_nearImagePaths == null || _nearImagePaths.Length > 0))
            {
                string imageDirectory = Path.GetDirectoryName(_imagePath);
                var dirInfo = new DirectoryInfo(imageDirectory);
                _nearImagePaths = Misc.GetAllImagePathsInDirectory(dirInfo);
            }
        }

        /// <summary>
        /// Does not wrap: on the last entry, or when the current path is not listed, nothing loads.
        /// </summary>
        private void DisplayNextImage()
        {
            if (pictureBox.Image == null)
                return;

            UpdateNearImages();

            int currentFileIndex = GetCurrentFileIndex();
            if (currentFileIndex != -1 && (currentFileIndex + 1) < _nearImagePaths.Length)
                LoadImage(_nearImagePaths[currentFileIndex + 1], false); // the next file
        }

        private void DisplayPreviousImage()
        {
            if (pictureBox.Image == null )
                return;

            UpdateNearImages();

            int currentFileIndex = GetCurrentFileIndex();
            // An index of -1 gives -2 here, so an unlisted path and the first entry both stop the
            // step.
            if ((currentFileIndex - 1) >= 0)
                LoadImage(_nearImagePaths[currentFileIndex - 1], false); // the previous file
        }

        /// <summary>
        /// Linear search using exact, case-sensitive string equality against the full path. It
        /// returns -1 when there is no list or no match.
        /// </summary>
        private int GetCurrentFileIndex()
        {
            if (_nearImagePaths == null) return -1;

            for (int i = 0; i < _nearImagePaths.Length; i++)
                if (_nearImagePaths[i].Equals(_imagePath))
                    return i;
            return -1;
        }

        /// <summary>
        /// True when the top-left is left of or above 0, or the right or bottom edge passes the
        /// primary working area's width or height measured from 0.
        /// </summary>
        private Boolean FormOutOfScreenBounds
        {
            get
            {
                return (Location.X < 0 || Location.Y < 0 
                        || (Location.X + Width) > Screen.PrimaryScreen.WorkingArea.Width
                        || (Location.Y + Height) > Screen.PrimaryScreen.WorkingArea.Height);
            }
        }

        private Boolean _fullScreen;
        private Rectangle _boundsBeforeFullScreen;

        /// <summary>
        /// Full screen keeps its own state and covers the screen's bounds, since Mono never reads
        /// WindowState back as Maximized.
        /// </summary>
        private Boolean FullScreen
        {
            get { return _fullScreen; }
            set
            {
                // Setting the same value again returns at once, so the saved bounds are never
                // overwritten by the full-screen ones.
                if (value == FullScreen) return;

                _fullScreen = value;
                if (value)
                {
                    // The border is removed before the window takes the whole screen, so it has
                    // no frame; its bounds are given back on leaving.
                    _boundsBeforeFullScreen = Bounds;
                    FormBorderStyle = FormBorderStyle.None;
                    // Screen.FromControl gives the screen holding most of the form, and its full
                    // bounds include the taskbar area.
                    Bounds = Screen.FromControl(this).Bounds;
                    // The dialog and menu handlers show the cursor while open and hide it after,
                    // so keep each Show matched by a Hide.
                    Cursor.Hide();
                }
                else
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    Bounds = _boundsBeforeFullScreen;
                    Cursor.Show();
                }
            }
        }

        #endregion

        #region Events

        // Options

        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // With no image, a right click shows the cursor. Outside Zoomable mode it also opens
            // the main menu at the pointer; in Zoomable mode this handler opens nothing.
            if (MouseButtons.Right == e.Button)
            {
                if (pictureBox.Image == null)
                    Cursor.Show();

                if (pictureBox.SizeMode != DisplayMode.Zoomable)
                    cmsMain.Show(Cursor.Position);
            }
        }
        
        /// <summary>
        /// Each mode handler ticks its own item and clears the other four, so a new mode needs a
        /// clear in all five. The mode is stored as an Int32, and renumbering DisplayMode changes
        /// what stored values mean.
        /// </summary>
        private void tsmiNormal_Click(object sender, EventArgs e)
        {
            pictureBox.SizeMode = DisplayMode.Normal;
            Settings.Default.SizeMode = (Int32)DisplayMode.Normal;

            tsmiNormal.Checked = true;
            tsmiCenter.Checked = tsmiZoomable.Checked = false;
            tsmiStretch.Checked = tsmiFill.Checked = false;

        }

        private void tsmiFill_Click(object sender, EventArgs e)
        {
            pictureBox.SizeMode = DisplayMode.Fill;
            Settings.Default.SizeMode = (Int32)DisplayMode.Fill;

            tsmiNormal.Checked = tsmiCenter.Checked = false;
            tsmiStretch.Checked = tsmiZoomable.Checked = false;
            tsmiFill.Checked = true;
        }

        private void tsmiCenter_Click(object sender, EventArgs e)
        {
            pictureBox.SizeMode = DisplayMode.Center;
            Settings.Default.SizeMode = (Int32)DisplayMode.Center;

            tsmiNormal.Checked = tsmiZoomable.Checked = false;
            tsmiCenter.Checked = true;
            tsmiStretch.Checked = tsmiFill.Checked = false;
        }

        private void tsmiStretch_Click(object sender, EventArgs e)
        {
            pictureBox.SizeMode = DisplayMode.Stretch;
            Settings.Default.SizeMode = (Int32)DisplayMode.Stretch;

            tsmiNormal.Checked = tsmiCenter.Checked = false;
            tsmiFill.Checked = tsmiZoomable.Checked = false;
            tsmiStretch.Checked = true;
        }

        private void tsmiZoomable_Click(object sender, EventArgs e)
        {
            pictureBox.SizeMode = DisplayMode.Zoomable;
            Settings.Default.SizeMode = (Int32)DisplayMode.Zoomable;

            tsmiNormal.Checked = tsmiCenter.Checked = false;
            tsmiFill.Checked = tsmiStretch.Checked = false;
            tsmiZoomable.Checked = true;
        }

        private void tsmiRetainSize_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked when Click runs, so the new state is
            // stored. It takes effect at the next LoadImage.
            Settings.Default.RetainFormSize = tsmiRetainSize.Checked;
        }

        private void tsmiAutoBackColor_Click(object sender, EventArgs e)
        {
            // Only stored; the colour changes at the next image load.
            Settings.Default.AutoAdjustBackColor = tsmiAutoBackColor.Checked;
        }

        private void tsmiPickBackColor_Click(object sender, EventArgs e)
        {
            // Full screen hides the cursor; it is shown for the dialog and hidden again after it.
            if (FullScreen)
                Cursor.Show();
            using (var cd = new ColorDialog())
            {
                // The dialog starts from the stored colour, and Cancel changes nothing. With
                // automatic back colour on, the next load replaces the shown colour but not this
                // stored one.
                cd.Color = Settings.Default.BackColor;

                 if (cd.ShowDialog() == DialogResult.OK)
                 {
                     Settings.Default.BackColor = cd.Color;
                     pictureBox.BackColor = cd.Color;
                 }

                 if (FullScreen)
                     Cursor.Hide();
            }
        }

        private void tsmiMinimizeToTray_Click(object sender, EventArgs e)
        {
            // The form is hidden, not minimized. The tray menu's Show or a double-click on the
            // icon brings it back and hides the icon again.
            notifyIcon.Visible = true;
            Hide();
        }

        // Rotate CW button
        private void tsmiRotateClockwise_Click(object sender, EventArgs e)
        {
            if (pictureBox.Image != null)
            {
                // RotateFlip turns the bitmap in place and the Image reference stays the same, so
                // Invalidate forces the repaint. The file on disk is not changed.
                pictureBox.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                pictureBox.Invalidate();
            }
        }

        // Open image button
        private void tsmiOpenImage_Click(object sender, EventArgs e)
        {
            if (FullScreen)
                Cursor.Show();
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // Starts in the user's Pictures folder, and Cancel loads nothing. Passing false
                // lets RetainFormSize keep the window size.
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                ofd.Filter = "Supported File Types|*.bmp;*.png;*.gif;*.tif;*.tiff;*.jpg;*.jpeg|All Files|*.*";

                if (ofd.ShowDialog() == DialogResult.OK)
                    LoadImage(ofd.FileName, false);

                if (FullScreen)
                    Cursor.Hide();
            }
        }

        // Top most button
        private void tsmiTopMost_Click(object sender, EventArgs e)
        {
            // Applied at once as well as stored.
            Settings.Default.TopMost = tsmiTopMost.Checked;
            TopMost = tsmiTopMost.Checked;
        }

        // About button
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            if (FullScreen)
                Cursor.Show();
            // The dialog mirrors the main form's TopMost.
            using (var about = new AboutForm(FullScreen))
            {
                if (TopMost)
                    about.TopMost = true;
                about.ShowDialog();

                if (FullScreen)
                    Cursor.Hide();
            }
        }

        // Zoom Speed Options
        private void tsmiZoomSlow_Click(object sender, EventArgs e)
        {
            pictureBox.ZoomSpeedMultiplier = 1;
            // The index is saved, not the multiplier.
            Settings.Default.ZoomSpeedIndex = 0;
            Misc.UncheckAllDropDownItems(tsmiZoomSpeeds);
            tsmiZoomSlow.Checked = true;
        }

        private void tsmiZoomMedium_Click(object sender, EventArgs e)
        {
            pictureBox.ZoomSpeedMultiplier = 3;
            Settings.Default.ZoomSpeedIndex = 1;
            Misc.UncheckAllDropDownItems(tsmiZoomSpeeds);
            tsmiZoomMedium.Checked = true;
        }

        private void tsmiZoomFast_Click(object sender, EventArgs e)
        {
            pictureBox.ZoomSpeedMultiplier = 6;
            Settings.Default.ZoomSpeedIndex = 2;
            Misc.UncheckAllDropDownItems(tsmiZoomSpeeds);
            tsmiZoomFast.Checked = true;
        }

        // Double click on picbox
        private void pictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click opens the file dialog while nothing is shown and otherwise
            // toggles full screen.
            if (e.Button == MouseButtons.Left)
            {
                if (pictureBox.Image == null)
                {
                    tsmiOpenImage.PerformClick();
                    return;
                }

                FullScreen = !FullScreen;
            }
        }

        // Exit program
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Under Mono an exit with the tray icon still shown fails in NotifyIcon's finalizer.
            notifyIcon.Visible = false;
            // This form is the one run by Application.Run, so closing it ends the program and
            // saves settings in OnClosed.
            Close();
        }

        // Show program in notify icon
        private void tsmiShow_Click(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            Show();
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            Show();
        }

        #endregion

        #region Dragging

        /// <summary>
        /// Wired to both the form and the picture box. Only the first dropped path loads and the
        /// others are ignored; the window is raised even if that load failed.
        /// </summary>
        private void pictureBox_DragDrop(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(DataFormats.FileDrop) as String[];
            if (data != null && data.Length > 0)
            {
                LoadImage(data[0], false);

                // Preload the near images.
                UpdateNearImages();

                // Always bring form to foreground after loading image
                SetForegroundWindow(Handle);
            }
        }

        /// <summary>
        /// Only the first path's extension is tested. Without a valid one, Effect is left unset and
        /// the drop is refused.
        /// </summary>
        private void pictureBox_DragEnter(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(DataFormats.FileDrop) as String[];
            if (data != null && data.Length > 0)
            {
                String ext = Path.GetExtension(data[0]);
                if (Misc.IsValidExtension(ext))
                    e.Effect = DragDropEffects.All;
            }
        }

        #endregion

        #region CMS Visibility Changed

        /// <summary>
        /// In full screen the cursor shows while the menu is open and hides when it closes; outside
        /// full screen nothing changes.
        /// </summary>
        private void cmsMain_VisibleChanged(object sender, EventArgs e)
        {
            if (cmsMain.Visible && FullScreen)
            {
                Cursor.Show();
                return;
            }

            if (FullScreen)
                Cursor.Hide();
        }

        #endregion
    }
}
