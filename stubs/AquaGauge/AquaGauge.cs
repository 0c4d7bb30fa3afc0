// Stand-in for the AquaGauge control (AquaControls), an outside control that no registry serves:
// it draws a dial with its scale from MinValue to MaxValue, a needle at Value, and DialText.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AquaControls
{
    public class AquaGauge : Control
    {
        // The scale runs clockwise over 270 degrees, from the lower left to the lower right.
        private const float StartAngle = 135f;
        private const float SweepAngle = 270f;
        private const int Divisions = 10;
        private Color _dialColor = Color.Lavender;
        private string _dialText;
        private float _maxValue = 100f;
        private float _minValue;
        private int _noOfSubDivisions = 3;
        private float _value;

        public AquaGauge()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color DialColor { get { return _dialColor; } set { Set(ref _dialColor, value); } }
        public string DialText { get { return _dialText; } set { Set(ref _dialText, value); } }
        public float MaxValue { get { return _maxValue; } set { Set(ref _maxValue, value); } }
        public float MinValue { get { return _minValue; } set { Set(ref _minValue, value); } }
        public int NoOfSubDivisions { get { return _noOfSubDivisions; } set { Set(ref _noOfSubDivisions, value); } }
        public float Value { get { return _value; } set { Set(ref _value, value); } }
        /// <summary>
        /// Glossiness, RecommendedValue and ThresholdPercent are only stored here and never drawn,
        /// while the AquaGauge control uses them to shade the dial and mark the recommended range.
        /// </summary>
        public float Glossiness { get; set; }
        public float RecommendedValue { get; set; }
        public float ThresholdPercent { get; set; }

        private void Set<T>(ref T field, T value)
        {
            field = value;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float size = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            float radius = size / 2;
            PointF center = new PointF(1 + radius, 1 + radius);
            using (Brush dial = new SolidBrush(_dialColor))
                g.FillEllipse(dial, 1, 1, size, size);
            g.DrawEllipse(Pens.Gray, 1, 1, size, size);

            int ticks = Divisions * Math.Max(1, _noOfSubDivisions);
            for (int i = 0; i <= ticks; i++)
            {
                double angle = ToRadians(StartAngle + SweepAngle * i / ticks);
                bool major = i % Math.Max(1, _noOfSubDivisions) == 0;
                float inner = radius * (major ? 0.78f : 0.84f);
                g.DrawLine(major ? Pens.Black : Pens.Gray, Point(center, angle, inner), Point(center, angle, radius * 0.9f));
                if (major)
                {
                    string label = (_minValue + (_maxValue - _minValue) * i / ticks).ToString("0");
                    SizeF labelSize = g.MeasureString(label, Font);
                    PointF at = Point(center, angle, radius * 0.62f);
                    g.DrawString(label, Font, Brushes.Black, at.X - labelSize.Width / 2, at.Y - labelSize.Height / 2);
                }
            }

            float share = _maxValue > _minValue ? (_value - _minValue) / (_maxValue - _minValue) : 0;
            double needle = ToRadians(StartAngle + SweepAngle * Math.Max(0, Math.Min(1, share)));
            using (Pen pen = new Pen(Color.Red, 2))
                g.DrawLine(pen, center, Point(center, needle, radius * 0.8f));
            g.FillEllipse(Brushes.DimGray, center.X - 4, center.Y - 4, 8, 8);

            if (!string.IsNullOrEmpty(_dialText))
            {
                SizeF textSize = g.MeasureString(_dialText, Font);
                g.DrawString(_dialText, Font, Brushes.Black, center.X - textSize.Width / 2, center.Y + radius * 0.35f);
            }
        }

        private static double ToRadians(float degrees)
        {
            return degrees * Math.PI / 180;
        }

        private static PointF Point(PointF center, double angle, float distance)
        {
            return new PointF(center.X + (float)Math.Cos(angle) * distance, center.Y + (float)Math.Sin(angle) * distance);
        }
    }
}
