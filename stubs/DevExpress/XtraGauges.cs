// Stands in for DevExpress WinForms (DevExpress.XtraGauges): a GaugeControl that draws its circular gauges with
// System.Drawing. A CircularGauge shows its first arc scale: the dial (background layer), the arc with its major
// ticks, the needle at Value, the spindle cap, and the value written under the centre.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge
    {
        string Name { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win
{
    public class GaugeCollection : OwnedCollection<IGauge> { }

    public class GaugeControl : Control, ISupportInitialize
    {
        public GaugeControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Gauges.Added = gauge => { if (gauge is CircularGauge) ((CircularGauge)gauge).Owner = this; Repaint(); };
        }

        public GaugeCollection Gauges { get; } = new GaugeCollection();
        public bool AutoLayout { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }

        internal void Repaint()
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate); else Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (IGauge gauge in Gauges)
            {
                CircularGauge circular = gauge as CircularGauge;
                if (circular == null) continue;
                Rectangle area = AutoLayout || circular.Bounds.IsEmpty ? ClientRectangle : circular.Bounds;
                circular.Draw(e.Graphics, area, Font, ForeColor);
            }
        }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    /// <summary>A part of a circular gauge that belongs to an arc scale.</summary>
    public abstract class ArcScalePart : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public ArcScaleComponent ArcScale { get; set; }
        public int ZOrder { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ArcScaleBackgroundLayerComponent : ArcScalePart { }

    public class ArcScaleNeedleComponent : ArcScalePart { }

    public class ArcScaleSpindleCapComponent : ArcScalePart { }

    public class ArcScaleComponent : Component, ISupportInitialize
    {
        float value, minValue, maxValue = 100, startAngle = -240, endAngle = 60;
        internal Action Changed;

        public string Name { get; set; }
        public float Value { get { return value; } set { this.value = value; Changed?.Invoke(); } }
        public float MinValue { get { return minValue; } set { minValue = value; Changed?.Invoke(); } }
        public float MaxValue { get { return maxValue; } set { maxValue = value; Changed?.Invoke(); } }
        public float StartAngle { get { return startAngle; } set { startAngle = value; Changed?.Invoke(); } }
        public float EndAngle { get { return endAngle; } set { endAngle = value; Changed?.Invoke(); } }
        public int MajorTickCount { get; set; } = 6;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The angle (degrees, clockwise from three o'clock) of a value, held within the scale.</summary>
        internal float AngleOf(float v)
        {
            float span = maxValue - minValue;
            float part = span == 0 ? 0 : Math.Max(0, Math.Min(1, (v - minValue) / span));
            return startAngle + part * (endAngle - startAngle);
        }
    }

    public class CircularGauge : Component, IGauge, ISupportInitialize
    {
        internal GaugeControl Owner;

        public CircularGauge()
        {
            Scales.Added = scale => scale.Changed = () => Owner?.Repaint();
            Scales.Changed = Needles.Changed = BackgroundLayers.Changed = SpindleCaps.Changed = () => Owner?.Repaint();
        }

        public string Name { get; set; }
        public Rectangle Bounds { get; set; }
        public OwnedCollection<ArcScaleComponent> Scales { get; } = new OwnedCollection<ArcScaleComponent>();
        public OwnedCollection<ArcScaleNeedleComponent> Needles { get; } = new OwnedCollection<ArcScaleNeedleComponent>();
        public OwnedCollection<ArcScaleBackgroundLayerComponent> BackgroundLayers { get; } = new OwnedCollection<ArcScaleBackgroundLayerComponent>();
        public OwnedCollection<ArcScaleSpindleCapComponent> SpindleCaps { get; } = new OwnedCollection<ArcScaleSpindleCapComponent>();
        public void BeginInit() { }
        public void EndInit() { }

        static PointF On(PointF centre, float radius, float angle)
        {
            double a = angle * Math.PI / 180;
            return new PointF(centre.X + radius * (float)Math.Cos(a), centre.Y + radius * (float)Math.Sin(a));
        }

        internal void Draw(Graphics g, Rectangle area, Font font, Color foreColor)
        {
            if (Scales.Count == 0) return;
            ArcScaleComponent scale = Scales[0];
            float radius = Math.Min(area.Width, area.Height) / 2f - 4;
            if (radius < 8) return;
            PointF centre = new PointF(area.Left + area.Width / 2f, area.Top + area.Height / 2f);
            RectangleF dial = new RectangleF(centre.X - radius, centre.Y - radius, 2 * radius, 2 * radius);
            using (Brush text = new SolidBrush(foreColor))
            {
                if (BackgroundLayers.Count > 0)
                {
                    g.FillEllipse(Brushes.WhiteSmoke, dial);
                    g.DrawEllipse(Pens.Gray, dial.X, dial.Y, dial.Width, dial.Height);
                }
                float arcRadius = radius * 0.8f;
                using (Pen arc = new Pen(Color.DimGray, 2))
                    g.DrawArc(arc, centre.X - arcRadius, centre.Y - arcRadius, 2 * arcRadius, 2 * arcRadius, scale.StartAngle, scale.EndAngle - scale.StartAngle);
                int ticks = Math.Max(2, scale.MajorTickCount);
                for (int i = 0; i < ticks; i++)
                {
                    float v = scale.MinValue + (scale.MaxValue - scale.MinValue) * i / (ticks - 1);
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
                if (SpindleCaps.Count > 0) g.FillEllipse(Brushes.DimGray, centre.X - radius * 0.08f, centre.Y - radius * 0.08f, radius * 0.16f, radius * 0.16f);
                string value = scale.Value.ToString("G6", CultureInfo.CurrentCulture);
                SizeF valueSize = g.MeasureString(value, font);
                g.DrawString(value, font, text, centre.X - valueSize.Width / 2, centre.Y + radius * 0.45f);
            }
        }
    }
}
