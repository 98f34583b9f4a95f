using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Image_Viewer_Enhanced
{
    /// <summary>
    /// A PictureBox whose Zoomable mode draws the picture itself, so that it can be zoomed with the
    /// wheel and moved by dragging.
    /// </summary>
    public class SuperPictureBox : PictureBox
    {
        private DisplayMode _sizeMode = DisplayMode.Normal;

        // Zoomable mode draws the picture at _zoom times its size with its top-left corner at
        // _origin, so a picture rotated in place keeps its proportions.
        private float _zoom = 1;
        private PointF _origin;
        private Image _alignedImage;
        private Size _alignedSize;

        private Point _lastMouse;
        private Boolean _dragged;

        public ContextMenuStrip RightClickCMS { get; set; }

        /// <summary>
        /// Each wheel notch zooms by ZoomSpeedMultiplier * 5 percent.
        /// </summary>
        public int ZoomSpeedMultiplier { get; set; } = 1;

        public SuperPictureBox()
        {
            // The wheel goes to the focused control, so the box takes the focus under the mouse.
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus();
        }

        public new DisplayMode SizeMode
        {
            get { return _sizeMode; }
            set
            {
                _sizeMode = value;
                switch (value)
                {
                    case DisplayMode.Fill: base.SizeMode = PictureBoxSizeMode.Zoom; break;
                    case DisplayMode.Center: base.SizeMode = PictureBoxSizeMode.CenterImage; break;
                    case DisplayMode.Stretch: base.SizeMode = PictureBoxSizeMode.StretchImage; break;
                    default: base.SizeMode = PictureBoxSizeMode.Normal; break;
                }
                AlignImageRectangle();
            }
        }

        /// <summary>
        /// Fits the whole picture into the box, proportions kept, and centres it.
        /// </summary>
        public void AlignImageRectangle()
        {
            FitImage();
            Invalidate();
        }

        private void FitImage()
        {
            _alignedImage = Image;
            if (Image != null)
            {
                _alignedSize = Image.Size;
                _zoom = Math.Min((float)ClientSize.Width / Image.Width, (float)ClientSize.Height / Image.Height);
                _origin = new PointF((ClientSize.Width - Image.Width * _zoom) / 2, (ClientSize.Height - Image.Height * _zoom) / 2);
            }
        }

        private RectangleF ImageRectangle
        {
            get { return new RectangleF(_origin, new SizeF(Image.Width * _zoom, Image.Height * _zoom)); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (_sizeMode != DisplayMode.Zoomable || Image == null)
            {
                base.OnPaint(pe);
                return;
            }

            // A newly shown or rotated picture starts fitted.
            if (Image != _alignedImage || Image.Size != _alignedSize)
                FitImage();

            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            pe.Graphics.DrawImage(Image, ImageRectangle);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_sizeMode != DisplayMode.Zoomable || Image == null)
                return;

            // The point under the cursor stays where it is.
            float factor = (float)Math.Pow(1 + 0.05 * ZoomSpeedMultiplier, e.Delta / 120.0);
            _origin = new PointF(e.X - (e.X - _origin.X) * factor, e.Y - (e.Y - _origin.Y) * factor);
            _zoom *= factor;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _lastMouse = e.Location;
            _dragged = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_sizeMode != DisplayMode.Zoomable || e.Button == MouseButtons.None || e.Location == _lastMouse)
                return;

            _origin.X += e.X - _lastMouse.X;
            _origin.Y += e.Y - _lastMouse.Y;
            _lastMouse = e.Location;
            _dragged = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_sizeMode == DisplayMode.Zoomable && e.Button == MouseButtons.Right && !_dragged && RightClickCMS != null)
                RightClickCMS.Show(Cursor.Position);
        }
    }
}
