// Stands in for DevExpress WinForms (DevExpress.XtraCharts): a chart of series bound to a data source, drawn with
// System.Drawing. (Mono's System.Windows.Forms.DataVisualization is an unfinished skeleton: its Chart cannot even
// take a ChartArea or a Series, so the chart draws itself.) A series reads, for each row of its DataSource, the
// argument from ArgumentDataMember and the value from ValueDataMembers[0], and is drawn as a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Line }

    /// <summary>
    /// Holds exactly one member, at index 0, and has no Count or AddRange, unlike the DevExpress
    /// collection of the same name.
    /// </summary>
    public class ValueDataMemberCollection
    {
        readonly string[] members = { "" };
        internal Action Changed;
        public string this[int index] { get { return members[index]; } set { members[index] = value; Changed?.Invoke(); } }
    }

    public class Series
    {
        string argumentDataMember;
        object dataSource;
        bool visible = true;
        internal Action Changed;

        internal Series(string name)
        {
            Name = name;
            ValueDataMembers.Changed = () => Changed?.Invoke();
        }

        /// <summary>
        /// Name can be read only from inside this stub and never changed; in DevExpress,
        /// Series.Name is a public property that can also be set.
        /// </summary>
        internal readonly string Name;
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
        public string ArgumentDataMember { get { return argumentDataMember; } set { argumentDataMember = value; Changed?.Invoke(); } }
        public object DataSource { get { return dataSource; } set { dataSource = value; Changed?.Invoke(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(); } }

        /// <summary>The (argument, value) pairs of the data source; rows that lack either are left out.</summary>
        internal List<KeyValuePair<object, double>> Points()
        {
            List<KeyValuePair<object, double>> points = new List<KeyValuePair<object, double>>();
            IEnumerable rows = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IEnumerable;
            if (rows == null || string.IsNullOrEmpty(ValueDataMembers[0])) return points;
            foreach (object row in rows)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row);
                PropertyDescriptor argument = string.IsNullOrEmpty(argumentDataMember) ? null : properties.Find(argumentDataMember, true);
                PropertyDescriptor value = properties.Find(ValueDataMembers[0], true);
                object v = value?.GetValue(row);
                if (v == null || v is DBNull) continue;
                points.Add(new KeyValuePair<object, double>(argument == null ? points.Count : argument.GetValue(row), Convert.ToDouble(v, CultureInfo.InvariantCulture)));
            }
            return points;
        }
    }

    /// <summary>The program fills it on a worker thread while the chart draws: changes and Copy take one lock.</summary>
    public class SeriesCollection : OwnedCollection<Series>
    {
        protected override void InsertItem(int index, Series item) { lock (this) base.InsertItem(index, item); }
        protected override void ClearItems() { lock (this) base.ClearItems(); }
        internal List<Series> Copy() { lock (this) return new List<Series>(this); }

        /// <summary>
        /// The viewType argument is ignored here, so every series is drawn as a line, whereas
        /// DevExpress gives the new series a view of the type asked for.
        /// </summary>
        public Series Add(string name, ViewType viewType)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    /// <summary>Draws its visible series as lines on axes, with a legend.</summary>
    public class ChartControl : DrawnControl
    {
        static readonly Color[] palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Sienna, Color.DeepPink, Color.Gray, Color.OliveDrab, Color.Teal };

        public ChartControl()
        {
            BackColor = Color.White;
            Series.Added = series => series.Changed = Repaint;
            Series.Changed = Repaint;
        }

        public SeriesCollection Series { get; } = new SeriesCollection();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>The chart as a picture of the given size (for printing and export).</summary>
        internal Bitmap ToBitmap(Size size)
        {
            Bitmap bitmap = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(BackColor);
                Draw(g, new Rectangle(Point.Empty, bitmap.Size));
            }
            return bitmap;
        }

        static double X(object argument, int index)
        {
            if (argument is DateTime) return ((DateTime)argument).ToOADate();
            try { return Convert.ToDouble(argument, CultureInfo.InvariantCulture); } catch (Exception) { return index; }
        }

        static string Label(double x, bool dates)
        {
            return dates ? DateTime.FromOADate(x).ToString("g", CultureInfo.CurrentCulture) : x.ToString("G5", CultureInfo.CurrentCulture);
        }

        internal void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Font font = Font;
            List<Series> shown = new List<Series>();
            List<List<PointF>> data = new List<List<PointF>>();
            double minX = double.MaxValue, maxX = double.MinValue, minY = 0, maxY = double.MinValue;
            bool dates = false;
            List<Series> all = Series.Copy();
            foreach (Series series in all)
            {
                if (!series.Visible) continue;
                List<PointF> points = new List<PointF>();
                List<KeyValuePair<object, double>> pairs = series.Points();
                for (int i = 0; i < pairs.Count; i++)
                {
                    dates |= pairs[i].Key is DateTime;
                    double x = X(pairs[i].Key, i);
                    points.Add(new PointF((float)x, (float)pairs[i].Value));
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, pairs[i].Value); maxY = Math.Max(maxY, pairs[i].Value);
                }
                shown.Add(series);
                data.Add(points);
            }
            if (minX > maxX) { minX = 0; maxX = 1; }
            if (maxX == minX) { minX -= 1; maxX += 1; }
            if (maxY <= minY) maxY = minY + 1;

            float legendWidth = 0;
            foreach (Series series in shown) legendWidth = Math.Max(legendWidth, g.MeasureString(series.Name, font).Width + 24);
            float labelWidth = g.MeasureString(maxY.ToString("G5", CultureInfo.CurrentCulture), font).Width + 8;
            float lineHeight = font.GetHeight(g);
            RectangleF plot = RectangleF.FromLTRB(bounds.Left + labelWidth, bounds.Top + 10, bounds.Right - legendWidth - 10, bounds.Bottom - 2 * lineHeight - 6);
            if (plot.Width < 10 || plot.Height < 10) return;

            Func<double, float> px = x => plot.Left + (float)((x - minX) / (maxX - minX) * plot.Width);
            Func<double, float> py = y => plot.Bottom - (float)((y - minY) / (maxY - minY) * plot.Height);

            using (Pen grid = new Pen(Color.Gainsboro))
            using (Brush text = new SolidBrush(ForeColor))
            {
                for (int i = 0; i <= 5; i++)
                {
                    double y = minY + (maxY - minY) * i / 5;
                    g.DrawLine(grid, plot.Left, py(y), plot.Right, py(y));
                    string s = y.ToString("G5", CultureInfo.CurrentCulture);
                    g.DrawString(s, font, text, plot.Left - g.MeasureString(s, font).Width - 4, py(y) - lineHeight / 2);
                }
                for (int i = 0; i <= 4; i++)
                {
                    double x = minX + (maxX - minX) * i / 4;
                    string s = Label(x, dates);
                    float w = g.MeasureString(s, font).Width;
                    g.DrawString(s, font, text, Math.Max(bounds.Left, Math.Min(px(x) - w / 2, bounds.Right - w)), plot.Bottom + 4 + (i % 2) * lineHeight);
                }
                g.DrawRectangle(Pens.DimGray, plot.X, plot.Y, plot.Width, plot.Height);

                for (int s = 0; s < shown.Count; s++)
                {
                    Color color = palette[all.IndexOf(shown[s]) % palette.Length];
                    List<PointF> points = data[s].ConvertAll(p => new PointF(px(p.X), py(p.Y)));
                    using (Pen pen = new Pen(color, 2))
                    using (Brush brush = new SolidBrush(color))
                    {
                        if (points.Count == 1) g.FillEllipse(brush, points[0].X - 3, points[0].Y - 3, 6, 6);
                        else if (points.Count > 1)
                        {
                            points.Sort((a, b) => a.X.CompareTo(b.X));
                            g.DrawLines(pen, points.ToArray());
                        }
                        float ly = plot.Top + s * (lineHeight + 2);
                        g.FillRectangle(brush, plot.Right + 10, ly + lineHeight / 2 - 4, 12, 8);
                        g.DrawString(shown[s].Name, font, text, plot.Right + 26, ly);
                    }
                }
            }
        }
    }
}
