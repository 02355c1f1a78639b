// Stands in for DevExpress WinForms (DevExpress.XtraGauges): a GaugeControl that draws its circular gauges with
// System.Drawing. A CircularGauge shows its first arc scale: the arc with its major ticks, the needle at Value
// and the value written under the centre.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace DevExpress.XtraGauges.Win
{
    public class GaugeControl : DrawnControl
    {
        public GaugeControl()
        {
            Gauges.Added = gauge => { gauge.Owner = this; Repaint(); };
        }

        public OwnedCollection<CircularGauge> Gauges { get; } = new OwnedCollection<CircularGauge>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (CircularGauge gauge in Gauges) gauge.Draw(e.Graphics, ClientRectangle, Font, ForeColor);
        }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    /// <summary>
    /// This class has no members, and neither has the spindle cap below, so this stub never draws
    /// either one. In DevExpress, both are gauge elements that get painted.
    /// </summary>
    public class ArcScaleBackgroundLayerComponent { }

    public class ArcScaleSpindleCapComponent { }

    public class ArcScaleNeedleComponent
    {
        /// <summary>
        /// This stub stores the link but never reads it. Draw points the needle at the first
        /// scale's Value, whichever scale is set here, whereas in DevExpress a needle follows the
        /// scale it is linked to.
        /// </summary>
        public ArcScaleComponent ArcScale { get; set; }
    }

    public class ArcScaleComponent
    {
        internal const float StartAngle = -240, EndAngle = 60;
        float value, minValue, maxValue = 100;
        internal Action Changed;

        public float Value { get { return value; } set { this.value = value; Changed?.Invoke(); } }
        public float MinValue { get { return minValue; } set { minValue = value; Changed?.Invoke(); } }
        public float MaxValue { get { return maxValue; } set { maxValue = value; Changed?.Invoke(); } }

        /// <summary>The angle (degrees, clockwise from three o'clock) of a value, held within the scale.</summary>
        internal float AngleOf(float v)
        {
            float span = maxValue - minValue;
            float part = span == 0 ? 0 : Math.Max(0, Math.Min(1, (v - minValue) / span));
            return StartAngle + part * (EndAngle - StartAngle);
        }
    }

    public class CircularGauge
    {
        const int MajorTickCount = 6;
        internal GaugeControl Owner;

        public CircularGauge()
        {
            Scales.Added = scale => scale.Changed = () => Owner?.Repaint();
            Scales.Changed = Needles.Changed = () => Owner?.Repaint();
        }

        public OwnedCollection<ArcScaleComponent> Scales { get; } = new OwnedCollection<ArcScaleComponent>();
        public OwnedCollection<ArcScaleNeedleComponent> Needles { get; } = new OwnedCollection<ArcScaleNeedleComponent>();

        static PointF On(PointF centre, float radius, float angle)
        {
            double a = angle * Math.PI / 180;
            return new PointF(centre.X + radius * (float)Math.Cos(a), centre.Y + radius * (float)Math.Sin(a));
        }

        internal void Draw(Graphics g, Rectangle area, Font font, Color foreColor)
        {
            if (Scales.Count == 0) return;
            // Only the first scale is drawn, and always with six major ticks. Any other scales in
            // the collection stay undrawn, unlike in DevExpress.
            ArcScaleComponent scale = Scales[0];
            float radius = Math.Min(area.Width, area.Height) / 2f - 4;
            if (radius < 8) return;
            PointF centre = new PointF(area.Left + area.Width / 2f, area.Top + area.Height / 2f);
            using (Brush text = new SolidBrush(foreColor))
            {
                float arcRadius = radius * 0.8f;
                using (Pen arc = new Pen(Color.DimGray, 2))
                    g.DrawArc(arc, centre.X - arcRadius, centre.Y - arcRadius, 2 * arcRadius, 2 * arcRadius, ArcScaleComponent.StartAngle, ArcScaleComponent.EndAngle - ArcScaleComponent.StartAngle);
                for (int i = 0; i < MajorTickCount; i++)
                {
                    float v = scale.MinValue + (scale.MaxValue - scale.MinValue) * i / (MajorTickCount - 1);
                    float angle = scale.AngleOf(v);
                    g.DrawLine(Pens.DimGray, On(centre, arcRadius, angle), On(centre, arcRadius * 0.88f, angle));
                    string label = v.ToString("G4", CultureInfo.CurrentCulture);
                    SizeF size = g.MeasureString(label, font);
                    PointF at = On(centre, arcRadius * 0.7f, angle);
                    g.DrawString(label, font, text, at.X - size.Width / 2, at.Y - size.Height / 2);
                }
                if (Needles.Count > 0)
                    using (Pen needle = new Pen(Color.OrangeRed, 3) { EndCap = LineCap.Triangle })
                        g.DrawLine(needle, centre, On(centre, arcRadius * 0.95f, scale.AngleOf(scale.Value)));
                string value = scale.Value.ToString("G6", CultureInfo.CurrentCulture);
                SizeF valueSize = g.MeasureString(value, font);
                g.DrawString(value, font, text, centre.X - valueSize.Width / 2, centre.Y + radius * 0.45f);
            }
        }
    }
}
