// Stand-in for the ColorSlider control (MB.Controls), an outside control that no registry serves:
// it draws a bar with a thumb at Value and raises ValueChanged when Value changes.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MB.Controls
{
    public class ColorSlider : Control
    {
        private const int ThumbWidth = 12;
        private int _value;

        public ColorSlider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler ValueChanged;

        public int Minimum { get; set; } = 0;
        public int Maximum { get; set; } = 100;
        /// <summary>
        /// SmallChange and LargeChange are only stored, because this stub handles no mouse, wheel
        /// or keys. Value changes only when code sets it, unlike the ColorSlider control, where
        /// dragging, the wheel and the arrow keys move the thumb.
        /// </summary>
        public uint SmallChange { get; set; } = 1;
        public uint LargeChange { get; set; } = 5;
        public Size BorderRoundRectSize { get; set; } = new Size(8, 8);
        public Size ThumbRoundRectSize { get; set; } = new Size(8, 8);

        public int Value
        {
            get { return _value; }
            set
            {
                if (value < Minimum || value > Maximum)
                    throw new ArgumentOutOfRangeException("Value", value, "Value must be between Minimum and Maximum.");
                if (value == _value)
                    return;
                _value = value;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int track = ClientSize.Width - ThumbWidth - 1;
            Rectangle bar = new Rectangle(ThumbWidth / 2, ClientSize.Height / 2 - 3, track, 6);
            float share = Maximum > Minimum ? (float)(_value - Minimum) / (Maximum - Minimum) : 0;
            Rectangle thumb = new Rectangle((int)(track * share), 1, ThumbWidth, ClientSize.Height - 3);
            using (GraphicsPath path = RoundRect(bar, BorderRoundRectSize))
            {
                e.Graphics.FillPath(Brushes.LightGray, path);
                e.Graphics.DrawPath(Pens.Gray, path);
            }
            using (GraphicsPath path = RoundRect(thumb, ThumbRoundRectSize))
            {
                e.Graphics.FillPath(Brushes.SteelBlue, path);
                e.Graphics.DrawPath(Pens.DimGray, path);
            }
        }

        private static GraphicsPath RoundRect(Rectangle r, Size corner)
        {
            int w = Math.Max(1, Math.Min(corner.Width, r.Width)), h = Math.Max(1, Math.Min(corner.Height, r.Height));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(r.X, r.Y, w, h, 180, 90);
            path.AddArc(r.Right - w, r.Y, w, h, 270, 90);
            path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            path.AddArc(r.X, r.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
