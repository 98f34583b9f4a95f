/*
 * Static helpers for the viewer's WinForms UI: extension methods that clear the check marks on a
 * menu's items and snap a form to one half of the primary screen's working area, a corner-average
 * background colour, a live keyboard check through user32's GetKeyState, and a folder scan that
 * keeps files whose extension is in a fixed list. The only shared state is that list, read by
 * IsValidExtension, which the folder scan calls for each file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Image_Viewer_Enhanced
{
    internal static class Misc
    {
        public static void UncheckAllDropDownItems(this ToolStripMenuItem parentItem)
        {
            // The loop casts every drop-down item to ToolStripMenuItem, so a separator or other
            // item kind in the list throws InvalidCastException.
            foreach (ToolStripMenuItem menuItem in parentItem.DropDownItems)
            {
                menuItem.Checked = false;
            }
        }

        [DllImport("User32.dll")]
        private static extern short GetKeyState(
            [In]Keys nVirtualKey);

        public static void DockLeft(this Form form)
        {
            // Each dock helper first restores the window to Normal so the size and position set
            // next apply to an ordinary, non-maximized window.
            form.WindowState = FormWindowState.Normal;

            form.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width / 2, Screen.PrimaryScreen.WorkingArea.Height);
            form.Location = Screen.PrimaryScreen.WorkingArea.Location;
        }
        public static void DockBottom(this Form form)
        {
            form.WindowState = FormWindowState.Normal;

            form.Width = Screen.PrimaryScreen.WorkingArea.Width;
            form.Height = Screen.PrimaryScreen.WorkingArea.Height / 2;
            // The top edge sits half the working height down; for a working area at Y 0 with
            // height 1040, the form is 520 high at Y 520.
            form.Location = new Point(Screen.PrimaryScreen.WorkingArea.X, Screen.PrimaryScreen.WorkingArea.Y + Screen.PrimaryScreen.WorkingArea.Height / 2);
        }
        public static void DockTop(this Form form)
        {
            form.WindowState = FormWindowState.Normal;

            form.Width = Screen.PrimaryScreen.WorkingArea.Width;
            form.Height = Screen.PrimaryScreen.WorkingArea.Height / 2;
            form.Location = Screen.PrimaryScreen.WorkingArea.Location;
        }
        public static void DockRight(this Form form)
        {
            form.WindowState = FormWindowState.Normal;

            form.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width / 2, Screen.PrimaryScreen.WorkingArea.Height);
            // X uses the width just assigned, so on a 1920-wide area the form is 960 wide at X
            // 960, flush with the right edge.
            form.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - form.Width, Screen.PrimaryScreen.WorkingArea.Y);
        }

        public static Color GetBestBackColor(Bitmap bitmap)
        {
            // Only the four corner pixels are sampled; a 1x1 bitmap reads the same pixel four
            // times.
            Color topLeft = bitmap.GetPixel(0, 0);
            Color bottomLeft = bitmap.GetPixel(0, bitmap.Height - 1);
            Color bottomRight = bitmap.GetPixel(bitmap.Width - 1, bitmap.Height - 1);
            Color topRight = bitmap.GetPixel(bitmap.Width - 1, 0);

            // Integer division truncates, so red values 255, 255, 0, 0 give 127. Alpha is not
            // averaged; FromArgb with three channels yields an opaque colour.
            int meanR = (topLeft.R + bottomLeft.R + bottomRight.R + topRight.R) / 4;
            int meanG = (topLeft.G + bottomLeft.G + bottomRight.G + topRight.G) / 4;
            int meanB = (topLeft.B + bottomLeft.B + bottomRight.B + topRight.B) / 4;

            return Color.FromArgb(meanR, meanG, meanB);
        }
        public static bool IsKeyPressed(Keys testKeys)
        {
            short keyState = GetKeyState(testKeys);
            // GetKeyState sets the low bit when the key is toggled and the high bit when it is
            // down, so 0 and 1 mean up, and the negative values of a held key fall to default.
            switch (keyState)
            {
                case 0:
                    return false;

                case 1:
                    return false;
                default:
                    return true;
            }
        }
        public static bool Controlling
        {
            get
            {
                return IsKeyPressed(Keys.ControlKey);
            }
        }
        private static readonly string[] _SUPPORTED_EXT = new string[] { ".jpg", ".jpeg", ".bmp", ".png", ".tif", ".tiff", ".gif" };

        public static string[] GetAllImagePathsInDirectory(DirectoryInfo dirInfo)
        {
            List<string> retList = new List<string>();

            try
            {
                FileInfo[] files = dirInfo.GetFiles("*", SearchOption.TopDirectoryOnly);
                foreach (var item in files)
                {
                    // Lower-casing lets ".JPG" match; a file with no extension yields an empty
                    // string, which matches nothing.
                    var ext = Path.GetExtension(item.FullName).ToLower();
                    if (IsValidExtension(ext))
                    {
                        retList.Add(item.FullName);
                    }
                }

            }
            catch (Exception)
            {

            }
            // The paths come out in name order, case ignored, whatever order GetFiles listed them
            // in. If listing the folder throws, the result is an empty array rather than an
            // exception.
            retList.Sort(StringComparer.OrdinalIgnoreCase);
            return retList.ToArray();
        }
        public static bool IsValidExtension(string input)
        {
            // Matching is exact after lowering, so ".jpe" is rejected, and a null input throws.
            input = input.ToLower();
            foreach (var ext in _SUPPORTED_EXT)
            {
                if (input.Equals(ext))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
