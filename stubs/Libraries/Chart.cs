// Stand-in for System.Windows.Forms.DataVisualization.Charting (the chart control), whose Mono
// implementation is not implemented: adding a chart area, a legend or a series throws there.
// A plain control that keeps the areas, legends, titles, series and points it is given and paints
// them simply: the titles, one legend (a line for each series, or for each slice of a pie) and the
// plot, that is columns (side by side, or stacked) or one pie (a doughnut leaves its middle empty).
// SaveImage writes that same picture as an image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, StackedColumn, Pie, Doughnut }
    public enum Docking { Top, Right, Bottom, Left }
    public enum LegendStyle { Column, Row, Table }
    public enum LightStyle { None, Simplistic, Realistic }
    public enum ChartDashStyle { NotSet, Dash }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif }

    public abstract class ChartNamedElement
    {
        internal Chart Owner;
        public string Name { get; set; } = "";
    }

    /// <summary>Elements in the order added, also found by name; a name is used once.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement, new()
    {
        readonly Chart owner;
        internal ChartNamedElementCollection(Chart owner) { this.owner = owner; }

        public T this[string name] => this.FirstOrDefault(e => e.Name == name)
            ?? throw new ArgumentException("A chart element with the name '" + name + "' could not be found.");

        public T Add(string name) { var e = new T { Name = name }; Add(e); return e; }

        protected override void InsertItem(int index, T item)
        {
            if (item.Name != "" && this.Any(e => e.Name == item.Name))
                throw new ArgumentException("A chart element with the name '" + item.Name + "' already exists.");
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
    }

    public class ChartArea3DStyle
    {
        /// <summary>
        /// Enable3D, Inclination and LightStyle are kept but never read, so the chart is always
        /// painted flat in this stub, unlike the library, which draws a 3D area when Enable3D is
        /// set.
        /// </summary>
        public bool Enable3D { get; set; }
        public int Inclination { get; set; } = 30;
        public LightStyle LightStyle { get; set; } = LightStyle.Simplistic;
    }

    public class ElementPosition
    {
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        /// <summary>
        /// Kept but never read: the plot here takes whatever room the titles and legend leave,
        /// whereas the library sizes the plot from InnerPlotPosition once its size is set.
        /// </summary>
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// LegendStyle and IsTextAutoFit are ignored here. The layout follows Docking alone, one
        /// entry a line at the sides and rows at the top or bottom, while in the library
        /// LegendStyle picks columns, rows or a table.
        /// </summary>
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
        public Docking Docking { get; set; } = Docking.Right;
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public string Title { get; set; } = "";
        public Color BorderColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; } = true;
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
    }

    public class DataPoint
    {
        /// <summary>The X value as text: AddXY and DataBindXY take the categories as strings.</summary>
        public string AxisLabel { get; set; } = "";
        public double[] YValues { get; set; } = { 0 };
        public string LegendText { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { AxisLabel = Convert.ToString(xValue), YValues = yValue.Select(y => Convert.ToDouble(y)).ToArray() });
            return Count - 1;
        }

        /// <summary>Replaces the points with one a value of xValue, its Y values taken at the same place.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            var ys = yValues.Select(y => y.Cast<object>().ToList()).ToList();
            int i = 0;
            foreach (object x in xValue) { AddXY(x, ys.Select(y => y[i]).ToArray()); i++; }
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Owner?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); series.Owner?.Invalidate(); }
    }

    public class Series : ChartNamedElement
    {
        readonly Dictionary<string, string> custom = new Dictionary<string, string>();

        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>
        /// ChartArea is never read in this stub, so every series is drawn in the one plot, while
        /// the library places each series in the area it names.
        /// </summary>
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; }
        public bool IsValueShownAsLabel { get; set; }
        public string LabelFormat { get; set; } = "";
        public string Label { get; set; } = "";
        public string LegendText { get; set; } = "";
        public string LabelToolTip { get; set; } = "";
        public Font Font { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int LabelBorderWidth { get; set; } = 1;
        /// <summary>
        /// Nothing in this stub reads XValueMember or YValueMembers, since its Chart has no data
        /// binding. The library fills the points from these members when the chart is bound to a
        /// data source.
        /// </summary>
        public string XValueMember { get; set; } = "";
        public string YValueMembers { get; set; } = "";

        /// <summary>A custom property such as PieStartAngle; null when not set.</summary>
        public string this[string name]
        {
            get => custom.TryGetValue(name, out string v) ? v : null;
            set => custom[name] = value;
        }

        /// <summary>All custom properties as "Name=Value, Name=Value"; setting it replaces them all.</summary>
        public string CustomProperties
        {
            get => string.Join(", ", custom.Select(p => p.Key + "=" + p.Value));
            set
            {
                custom.Clear();
                foreach (string[] kv in (value ?? "").Split(',').Select(p => p.Split('=')).Where(kv => kv.Length == 2))
                    custom[kv[0].Trim()] = kv[1].Trim();
            }
        }

        internal bool IsPie => ChartType == SeriesChartType.Pie || ChartType == SeriesChartType.Doughnut;
    }

    public class Chart : Control, ISupportInitialize
    {
        // The chart's default palette: series (or a pie's slices) take these colours in turn.
        static readonly Color[] Palette = new[] { 0x418CF0, 0xFCB441, 0xE0400A, 0x056492, 0xBFBFBF, 0x1A3B69, 0xFFE382,
            0x129CDD, 0xCA6B4B, 0x005CDB, 0xF3D288, 0x506381, 0xF1B9A8, 0xE0830A, 0x7893BE }.Select(v => Color.FromArgb(255, Color.FromArgb(v))).ToArray();
        static readonly ImageFormat[] Formats = { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Tiff, ImageFormat.Gif };
        static readonly StringFormat Centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public Color BorderlineColor { get; set; } = Color.Black;
        public ChartDashStyle BorderlineDashStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Writes the chart's picture, as the control paints it, in the given format.</summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) Draw(g);
                bitmap.Save(imageStream, Formats[(int)format]);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        void Draw(Graphics g)
        {
            g.Clear(BackColor);
            if (BorderlineDashStyle != ChartDashStyle.NotSet)
                using (var pen = new Pen(BorderlineColor) { DashStyle = DashStyle.Dash }) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            var rc = new Rectangle(4, 4, Width - 8, Height - 8);
            foreach (Title t in Titles)
            {
                Font f = t.Font ?? Font;
                int h = (int)Math.Ceiling(f.GetHeight(g)) + 2;
                g.DrawString(t.Text, f, Brushes.Black, new Rectangle(rc.X, rc.Y, rc.Width, h), Centred);
                rc = new Rectangle(rc.X, rc.Y + h, rc.Width, rc.Height - h);
            }
            Legend legend = Legends.FirstOrDefault(l => l.Enabled);
            var entries = new List<KeyValuePair<string, Color>>();
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (!s.IsPie) entries.Add(new KeyValuePair<string, Color>(s.LegendText != "" ? s.LegendText : s.Name, Palette[i % Palette.Length]));
                else for (int j = 0; j < s.Points.Count; j++)
                {
                    DataPoint p = s.Points[j];
                    string text = p.LegendText != "" ? p.LegendText : s.LegendText != "" ? s.LegendText : "#VALX";
                    entries.Add(new KeyValuePair<string, Color>(Keywords(text, s, p), Palette[j % Palette.Length]));
                }
            }
            if (legend != null && entries.Count > 0) rc = DrawLegend(g, legend, entries, rc);
            if (rc.Width < 10 || rc.Height < 10) return;
            // Only the first Pie or Doughnut series is painted, and the column series are then
            // left out, unlike the library, which draws every series in its own chart area.
            Series pie = Series.FirstOrDefault(s => s.IsPie);
            if (pie != null) DrawPie(g, pie, rc);
            else DrawColumns(g, rc);
        }

        /// <summary>Draws the legend on its docking side and gives back the room left for the plot.</summary>
        Rectangle DrawLegend(Graphics g, Legend legend, List<KeyValuePair<string, Color>> entries, Rectangle rc)
        {
            Font f = legend.Font ?? Font;
            int lh = (int)Math.Ceiling(f.GetHeight(g)) + 4, box = lh - 6;
            var widths = entries.Select(e => box + 10 + (int)Math.Ceiling(g.MeasureString(e.Key, f).Width)).ToList();
            bool side = legend.Docking == Docking.Left || legend.Docking == Docking.Right;
            int width = side ? Math.Min(Math.Max(widths.Max(), (int)g.MeasureString(legend.Title, f).Width + 8), rc.Width / 2) : rc.Width;
            // Entry places: one a line at the sides, rows across the width at the top or bottom.
            var rows = new List<List<int>> { new List<int>() };
            int used = 0;
            for (int i = 0; i < entries.Count; i++)
            {
                if (rows.Last().Count > 0 && (side || used + widths[i] > width)) { rows.Add(new List<int>()); used = 0; }
                rows.Last().Add(i);
                used += widths[i];
            }
            int top = legend.Title != "" ? lh : 0, height = top + rows.Count * lh + 2;
            Rectangle r;
            if (legend.Docking == Docking.Top) r = new Rectangle(rc.X, rc.Y, rc.Width, height);
            else if (legend.Docking == Docking.Bottom) r = new Rectangle(rc.X, rc.Bottom - height, rc.Width, height);
            else
            {
                int y = legend.Alignment == StringAlignment.Center ? rc.Y + Math.Max(0, (rc.Height - height) / 2) : rc.Y;
                r = new Rectangle(legend.Docking == Docking.Left ? rc.X : rc.Right - width, y, width, Math.Min(height, rc.Height));
            }
            if (legend.Title != "") g.DrawString(legend.Title, f, Brushes.Black, new Rectangle(r.X, r.Y, r.Width, lh), Centred);
            using (var brush = new SolidBrush(Color.Black))
                for (int row = 0; row < rows.Count; row++)
                {
                    int x = r.X + (side || legend.Alignment != StringAlignment.Center ? 2 : (r.Width - rows[row].Sum(i => widths[i])) / 2);
                    int y = r.Y + top + row * lh;
                    foreach (int i in rows[row])
                    {
                        brush.Color = entries[i].Value;
                        g.FillRectangle(brush, x + 2, y + 3, box, box);
                        g.DrawString(entries[i].Key, f, Brushes.Black, x + box + 6, y + 2);
                        x += widths[i];
                    }
                }
            if (!legend.BorderColor.IsEmpty) using (var pen = new Pen(legend.BorderColor)) g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            switch (legend.Docking)
            {
                case Docking.Top: return new Rectangle(rc.X, rc.Y + height, rc.Width, rc.Height - height);
                case Docking.Bottom: return new Rectangle(rc.X, rc.Y, rc.Width, rc.Height - height);
                case Docking.Left: return new Rectangle(rc.X + width, rc.Y, rc.Width - width, rc.Height);
                default: return new Rectangle(rc.X, rc.Y, rc.Width - width, rc.Height);
            }
        }

        /// <summary>One slice a point, from PieStartAngle clockwise; a doughnut's ring is DoughnutRadius percent of the radius.</summary>
        void DrawPie(Graphics g, Series s, Rectangle rc)
        {
            double total = s.Points.Sum(p => Math.Max(0, p.YValues[0]));
            int d = Math.Min(rc.Width, rc.Height) - 8;
            if (total <= 0 || d <= 0) return;
            var r = new Rectangle(rc.X + (rc.Width - d) / 2, rc.Y + (rc.Height - d) / 2, d, d);
            float angle = float.TryParse(s["PieStartAngle"], out float a) ? a : 0;
            float ring = s.ChartType == SeriesChartType.Doughnut ? (float.TryParse(s["DoughnutRadius"], out float dr) ? dr : 60) / 100 : 1;
            bool labels = !string.Equals(s["PieLabelStyle"], "Disabled", StringComparison.OrdinalIgnoreCase);
            Font f = s.Font ?? Font;
            using (var brush = new SolidBrush(Color.Black))
            {
                for (int j = 0; j < s.Points.Count; j++)
                {
                    float sweep = (float)(360 * Math.Max(0, s.Points[j].YValues[0]) / total);
                    brush.Color = Palette[j % Palette.Length];
                    if (sweep > 0) g.FillPie(brush, r, angle, sweep);
                    angle += sweep;
                }
                brush.Color = BackColor;
                if (ring < 1) g.FillEllipse(brush, r.X + d * ring / 2, r.Y + d * ring / 2, d * (1 - ring), d * (1 - ring));
            }
            if (!labels) return;
            angle = float.TryParse(s["PieStartAngle"], out a) ? a : 0;
            foreach (DataPoint p in s.Points)
            {
                float sweep = (float)(360 * Math.Max(0, p.YValues[0]) / total);
                double mid = (angle + sweep / 2) * Math.PI / 180, dist = d / 2.0 * (1 - ring / 2);
                angle += sweep;
                if (sweep <= 0) continue;
                string text = Keywords(s.Label != "" ? s.Label : s.IsValueShownAsLabel ? "#VAL" : "#VALX", s, p);
                var centre = new PointF((float)(r.X + d / 2.0 + dist * Math.Cos(mid)), (float)(r.Y + d / 2.0 + dist * Math.Sin(mid)));
                g.DrawString(text, f, Brushes.Black, new RectangleF(centre.X - d / 4f, centre.Y - d / 8f, d / 2f, d / 4f), Centred);
            }
        }

        /// <summary>A group of columns a category (X text): each Column series side by side, the StackedColumn series one on another.</summary>
        void DrawColumns(Graphics g, Rectangle rc)
        {
            List<Series> all = Series.Where(s => s.Points.Count > 0).ToList();
            List<string> cats = all.SelectMany(s => s.Points.Select(p => p.AxisLabel)).Distinct().ToList();
            if (cats.Count == 0) return;
            List<Series> stacked = all.Where(s => s.ChartType == SeriesChartType.StackedColumn).ToList(), single = all.Except(stacked).ToList();
            // Negative values count as 0 here, unlike the library, which draws negative columns
            // below the axis.
            Func<Series, string, double> value = (s, c) => Math.Max(0, s.Points.FirstOrDefault(p => p.AxisLabel == c)?.YValues[0] ?? 0);
            double max = cats.Max(c => Math.Max(stacked.Sum(s => value(s, c)), single.Select(s => value(s, c)).DefaultIfEmpty(0).Max()));
            if (max <= 0) max = 1;
            Font f = Font;
            int lh = (int)Math.Ceiling(f.GetHeight(g)) + 2;
            var plot = new Rectangle(rc.X + 2, rc.Y + lh, rc.Width - 4, rc.Height - 2 * lh - 2);
            if (plot.Height <= 0) return;
            // Only a baseline is drawn, with no Y axis, scale labels or grid lines, which the
            // library draws by default.
            g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            float cw = plot.Width / (float)cats.Count, bw = cw * 0.8f / (single.Count + (stacked.Count > 0 ? 1 : 0));
            using (var brush = new SolidBrush(Color.Black))
                for (int c = 0; c < cats.Count; c++)
                {
                    float x = plot.X + c * cw + cw * 0.1f;
                    g.DrawString(cats[c], f, Brushes.Black, new RectangleF(plot.X + c * cw, plot.Bottom + 2, cw, lh), Centred);
                    double under = 0;
                    foreach (Series s in single.Concat(stacked))
                    {
                        double v = value(s, cats[c]);
                        float h = (float)(v / max * plot.Height), bottom = plot.Bottom - (float)(under / max * plot.Height);
                        brush.Color = Palette[Series.IndexOf(s) % Palette.Length];
                        g.FillRectangle(brush, x, bottom - h, bw, h);
                        if (s.IsValueShownAsLabel)
                            g.DrawString(v.ToString(s.LabelFormat), f, Brushes.Black, new RectangleF(x - cw / 2, stacked.Contains(s) ? bottom - h / 2 - lh / 2f : bottom - h - lh, bw + cw, lh), Centred);
                        if (stacked.Contains(s)) under += v; else x += bw;
                    }
                }
        }

        /// <summary>The chart keywords in a label or legend text: #VALX, #VAL/#VALY and #PERCENT, each with an optional {format}.</summary>
        static string Keywords(string text, Series s, DataPoint p) => Regex.Replace(text, @"#(VALX|VALY|VAL|PERCENT)(\{([^}]*)\})?", m =>
        {
            double y = p.YValues[0], total = s.Points.Sum(q => q.YValues[0]);
            string format = m.Groups[3].Success ? m.Groups[3].Value : null;
            switch (m.Groups[1].Value)
            {
                case "VALX": return p.AxisLabel;
                case "PERCENT": return (total == 0 ? 0 : y / total).ToString(format ?? "P2");
                default: return y.ToString(format ?? s.LabelFormat);
            }
        });
    }
}
