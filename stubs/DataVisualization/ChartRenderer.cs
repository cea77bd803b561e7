// Stand-in for System.Windows.Forms.DataVisualization.Charting (see Chart.cs): the plain
// renderer that draws a Chart into any Graphics.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draws a Chart into any Graphics and rectangle in one pass. It fills the background and
    /// border first. Each title and then each legend cuts its strip off the rectangle that remains.
    /// Only the first chart area fills what is left: with the first pie or doughnut series among
    /// its series if there is one, or else with all its series on one pair of axes. The .NET
    /// Framework chart lays out and draws every chart area, but here any chart area after the first
    /// is never drawn.
    /// </summary>
    internal class ChartRenderer
    {
        /// <summary>The colours given to series and pie slices that have none of their own.</summary>
        private static readonly Color[] Palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129),
        };

        private readonly Chart chart;

        public ChartRenderer(Chart chart)
        {
            this.chart = chart;
        }

        private static bool IsPie(Series series) =>
            series.ChartType == SeriesChartType.Pie || series.ChartType == SeriesChartType.Doughnut;

        public void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(chart.BackColor.IsEmpty ? Color.White : chart.BackColor))
                g.FillRectangle(back, bounds);
            if (chart.BorderlineDashStyle != ChartDashStyle.NotSet && chart.BorderlineWidth > 0)
                using (Pen border = NewPen(chart.BorderlineColor, chart.BorderlineWidth, chart.BorderlineDashStyle))
                    g.DrawRectangle(border, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);

            Rectangle rest = Rectangle.Inflate(bounds, -6, -6);
            foreach (Title title in chart.Titles)
                rest = DrawTitle(g, title, rest);
            foreach (Legend legend in chart.Legends)
                rest = DrawLegend(g, legend, rest);
            if (chart.ChartAreas.Count == 0 || rest.Width < 10 || rest.Height < 10)
                return;

            ChartArea area = chart.ChartAreas[0];
            List<Series> series = chart.Series.Where(s => s.ChartArea == "" || s.ChartArea == area.Name).ToList();
            Series pie = series.FirstOrDefault(IsPie);
            if (pie != null)
                DrawPie(g, area, pie, rest);
            else
                DrawAxes(g, area, series, rest);
        }

        private Rectangle DrawTitle(Graphics g, Title title, Rectangle rest)
        {
            if (string.IsNullOrEmpty(title.Text))
                return rest;
            SizeF size = g.MeasureString(title.Text, title.Font, rest.Width);
            int h = (int)Math.Ceiling(size.Height) + 4, w = (int)Math.Ceiling(size.Width) + 4;
            Rectangle box;
            switch (title.Docking)
            {
                case Docking.Bottom:
                    box = new Rectangle(rest.X, rest.Bottom - h, rest.Width, h);
                    rest = new Rectangle(rest.X, rest.Y, rest.Width, rest.Height - h);
                    break;
                case Docking.Left:
                    box = new Rectangle(rest.X, rest.Y, w, rest.Height);
                    rest = new Rectangle(rest.X + w, rest.Y, rest.Width - w, rest.Height);
                    break;
                case Docking.Right:
                    box = new Rectangle(rest.Right - w, rest.Y, w, rest.Height);
                    rest = new Rectangle(rest.X, rest.Y, rest.Width - w, rest.Height);
                    break;
                default:
                    box = new Rectangle(rest.X, rest.Y, rest.Width, h);
                    rest = new Rectangle(rest.X, rest.Y + h, rest.Width, rest.Height - h);
                    break;
            }
            using (Brush brush = new SolidBrush(title.ForeColor))
            using (StringFormat format = Align(title.Alignment))
                g.DrawString(title.Text, title.Font, brush, box, format);
            return rest;
        }

        private static StringFormat Align(ContentAlignment alignment)
        {
            StringFormat format = new StringFormat();
            int a = (int)alignment;
            format.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center;
            format.LineAlignment = (a & 0x7) != 0 ? StringAlignment.Near : (a & 0x700) != 0 ? StringAlignment.Far : StringAlignment.Center;
            return format;
        }

        /// <summary>One legend entry: a pie's points, or else the series.</summary>
        private List<KeyValuePair<string, Color>> LegendItems(Legend legend)
        {
            List<KeyValuePair<string, Color>> items = new List<KeyValuePair<string, Color>>();
            List<Series> shown = chart.Series.Where(s => s.IsVisibleInLegend && (s.Legend == "" || s.Legend == legend.Name)).ToList();
            foreach (Series series in shown)
            {
                if (IsPie(series))
                {
                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        DataPoint point = series.Points[i];
                        string text = point.LegendText != "" ? point.LegendText : point.AxisLabel != "" ? point.AxisLabel : "Point " + (i + 1);
                        items.Add(new KeyValuePair<string, Color>(Keywords(text, series, point), PointColor(series, point, i)));
                    }
                }
                else
                {
                    string text = series.LegendText != "" ? series.LegendText : series.Name;
                    items.Add(new KeyValuePair<string, Color>(text, SeriesColor(series)));
                }
            }
            return items;
        }

        private Rectangle DrawLegend(Graphics g, Legend legend, Rectangle rest)
        {
            if (!legend.Enabled)
                return rest;
            List<KeyValuePair<string, Color>> items = LegendItems(legend);
            if (items.Count == 0)
                return rest;
            Font font = chart.Font;
            int line = (int)Math.Ceiling(font.GetHeight(g)) + 4;
            int textWidth = (int)Math.Ceiling(items.Max(i => g.MeasureString(i.Key, font).Width));
            if (!string.IsNullOrEmpty(legend.Title))
                textWidth = Math.Max(textWidth, (int)g.MeasureString(legend.Title, font).Width - line);
            int w = Math.Min(rest.Width / 2, textWidth + line + 12);
            int rows = items.Count + (string.IsNullOrEmpty(legend.Title) ? 0 : 1);
            int h = Math.Min(rest.Height, rows * line + 8);
            bool across = legend.Docking == Docking.Top || legend.Docking == Docking.Bottom;
            Rectangle box;
            if (across)
            {
                h = line * (string.IsNullOrEmpty(legend.Title) ? 1 : 2) + 8;
                w = Math.Min(rest.Width, items.Sum(i => (int)g.MeasureString(i.Key, font).Width + line + 12) + 8);
                int y = legend.Docking == Docking.Top ? rest.Y : rest.Bottom - h;
                box = new Rectangle(rest.X + (rest.Width - w) / 2, y, w, h);
                rest = legend.Docking == Docking.Top ? new Rectangle(rest.X, rest.Y + h, rest.Width, rest.Height - h)
                                                     : new Rectangle(rest.X, rest.Y, rest.Width, rest.Height - h);
            }
            else
            {
                int x = legend.Docking == Docking.Left ? rest.X : rest.Right - w;
                box = new Rectangle(x, rest.Y + (rest.Height - h) / 2, w, h);
                rest = legend.Docking == Docking.Left ? new Rectangle(rest.X + w, rest.Y, rest.Width - w, rest.Height)
                                                      : new Rectangle(rest.X, rest.Y, rest.Width - w, rest.Height);
            }
            using (Brush text = new SolidBrush(Color.Black))
            {
                int px = box.X + 4, py = box.Y + 4;
                if (!string.IsNullOrEmpty(legend.Title))
                {
                    g.DrawString(legend.Title, font, text, new RectangleF(box.X, py, box.Width, line), new StringFormat { Alignment = StringAlignment.Center });
                    py += line;
                }
                foreach (KeyValuePair<string, Color> item in items)
                {
                    using (Brush swatch = new SolidBrush(item.Value))
                        g.FillRectangle(swatch, px, py + 2, line - 6, line - 6);
                    g.DrawString(item.Key, font, text, px + line, py);
                    if (across)
                        px += (int)g.MeasureString(item.Key, font).Width + line + 12;
                    else
                        py += line;
                }
            }
            return rest;
        }

        private Color SeriesColor(Series series)
        {
            return series.Color.IsEmpty ? Palette[Math.Max(0, chart.Series.IndexOf(series)) % Palette.Length] : series.Color;
        }

        private Color PointColor(Series series, DataPoint point, int index)
        {
            if (!point.Color.IsEmpty)
                return point.Color;
            return IsPie(series) ? Palette[index % Palette.Length] : SeriesColor(series);
        }

        /// <summary>The text of a point's label with #VALY and #PERCENT filled in.</summary>
        internal static string Keywords(string text, Series series, DataPoint point)
        {
            double total = series.Points.Sum(p => Math.Abs(p.YValues[0]));
            return Regex.Replace(text, @"#(VALY|PERCENT)(\{([^}]*)\})?", m =>
            {
                string format = m.Groups[3].Success ? m.Groups[3].Value : null;
                switch (m.Groups[1].Value)
                {
                    case "VALY": return point.YValues[0].ToString(format ?? "G", CultureInfo.CurrentCulture);
                    default: return (total == 0 ? 0 : point.YValues[0] / total).ToString(format ?? "P", CultureInfo.CurrentCulture);
                }
            });
        }

        private static string PointLabel(Series series, DataPoint point)
        {
            if (point.Label != "")
                return Keywords(point.Label, series, point);
            if (series.Label != "")
                return Keywords(series.Label, series, point);
            if (point.IsValueShownAsLabel || series.IsValueShownAsLabel)
                return point.YValues[0].ToString("G", CultureInfo.CurrentCulture);
            return null;
        }

        private static Pen NewPen(Color color, int width, ChartDashStyle style)
        {
            Pen pen = new Pen(color, Math.Max(1, width));
            switch (style)
            {
                case ChartDashStyle.Dash: pen.DashStyle = DashStyle.Dash; break;
                case ChartDashStyle.DashDot: pen.DashStyle = DashStyle.DashDot; break;
                case ChartDashStyle.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
                case ChartDashStyle.Dot: pen.DashStyle = DashStyle.Dot; break;
            }
            return pen;
        }

        private static void DrawAreaBack(Graphics g, ChartArea area, Rectangle plot)
        {
            if (!area.BackColor.IsEmpty)
                using (Brush back = new SolidBrush(area.BackColor))
                    g.FillRectangle(back, plot);
            if (area.BorderDashStyle != ChartDashStyle.NotSet && area.BorderWidth > 0)
                using (Pen border = NewPen(area.BorderColor, area.BorderWidth, area.BorderDashStyle))
                    g.DrawRectangle(border, plot);
        }

        private void DrawPie(Graphics g, ChartArea area, Series series, Rectangle rest)
        {
            DrawAreaBack(g, area, rest);
            int side = Math.Min(rest.Width, rest.Height) - 40;
            if (side < 10)
                return;
            string labelStyle = series["PieLabelStyle"] ?? "Inside";
            if (labelStyle == "Outside")
                side = Math.Max(10, side - 80);
            RectangleF pie = new RectangleF(rest.X + (rest.Width - side) / 2f, rest.Y + (rest.Height - side) / 2f, side, side);
            double total = series.Points.Sum(p => Math.Abs(p.YValues[0]));
            if (total <= 0)
                return;
            bool doughnut = series.ChartType == SeriesChartType.Doughnut;
            float start = -90;
            PointF centre = new PointF(pie.X + side / 2f, pie.Y + side / 2f);
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                float sweep = (float)(Math.Abs(point.YValues[0]) / total * 360);
                using (Brush brush = new SolidBrush(PointColor(series, point, i)))
                    g.FillPie(brush, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                using (Pen edge = new Pen(Color.White, 1))
                    g.DrawPie(edge, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                string label = labelStyle == "Disabled" ? null : PointLabel(series, point);
                if (!string.IsNullOrEmpty(label))
                {
                    double middle = (start + sweep / 2) * Math.PI / 180;
                    float r = labelStyle == "Outside" ? side / 2f + 24 : doughnut ? side * 0.38f : side * 0.32f;
                    PointF at = new PointF(centre.X + (float)(Math.Cos(middle) * r), centre.Y + (float)(Math.Sin(middle) * r));
                    if (labelStyle == "Outside")
                    {
                        Color line = series["PieLineColor"] != null ? Color.FromName(series["PieLineColor"]) : Color.Black;
                        PointF edgePoint = new PointF(centre.X + (float)(Math.Cos(middle) * side / 2), centre.Y + (float)(Math.Sin(middle) * side / 2));
                        using (Pen pen = new Pen(line.A == 0 ? Color.Black : line))
                            g.DrawLine(pen, edgePoint, at);
                    }
                    DrawCentred(g, label, chart.Font, series.LabelForeColor, at);
                }
                start += sweep;
            }
            if (doughnut)
            {
                float hole = side * 0.5f;
                Color back = area.BackColor.IsEmpty ? (chart.BackColor.IsEmpty ? Color.White : chart.BackColor) : area.BackColor;
                using (Brush brush = new SolidBrush(back))
                    g.FillEllipse(brush, centre.X - hole / 2, centre.Y - hole / 2, hole, hole);
            }
        }

        private static void DrawCentred(Graphics g, string text, Font font, Color color, PointF at)
        {
            SizeF size = g.MeasureString(text, font);
            using (Brush brush = new SolidBrush(color.IsEmpty ? Color.Black : color))
                g.DrawString(text, font, brush, at.X - size.Width / 2, at.Y - size.Height / 2);
        }

        /// <summary>Steps of 1, 2 or 5 times a power of ten, about five to a range.</summary>
        private static double NiceStep(double range)
        {
            if (range <= 0)
                return 1;
            double raw = range / 5, power = Math.Pow(10, Math.Floor(Math.Log10(raw))), unit = raw / power;
            return (unit <= 1 ? 1 : unit <= 2 ? 2 : unit <= 5 ? 5 : 10) * power;
        }

        private void DrawAxes(Graphics g, ChartArea area, List<Series> series, Rectangle rest)
        {
            bool horizontal = series.Any(s => s.ChartType == SeriesChartType.Bar);
            List<DataPoint> points = series.SelectMany(s => s.Points).ToList();
            double xMin = points.Count > 0 ? points.Min(p => p.XValue) : 0, xMax = points.Count > 0 ? points.Max(p => p.XValue) : 1;
            double yMin = Math.Min(0, points.Count > 0 ? points.Min(p => p.YValues[0]) : 0);
            double yMax = Math.Max(0, points.Count > 0 ? points.Max(p => p.YValues[0]) : 1);
            if (yMax == yMin)
                yMax = yMin + 1;
            double yStep = NiceStep(yMax - yMin);
            yMin = Math.Floor(yMin / yStep) * yStep;
            yMax = Math.Ceiling(yMax / yStep) * yStep;
            xMin -= 0.5;
            xMax += 0.5;

            // Category axis (X) and value axis (Y); for bars X runs down the left side.
            Axis categoryAxis = area.AxisX, valueAxis = area.AxisY;
            Font labelFont = categoryAxis.LabelStyle.Font ?? chart.Font;
            int labelHeight = (int)Math.Ceiling(labelFont.GetHeight(g)) + 4;
            int valueLabelWidth = (int)Math.Ceiling(Math.Max(g.MeasureString(yMin.ToString("G"), valueAxis.LabelStyle.Font).Width,
                                                             g.MeasureString(yMax.ToString("G"), valueAxis.LabelStyle.Font).Width)) + 6;
            int categoryLabelWidth = 0;
            foreach (DataPoint p in points)
                categoryLabelWidth = Math.Max(categoryLabelWidth, (int)g.MeasureString(CategoryLabel(p), labelFont).Width + 6);
            int xTitle = string.IsNullOrEmpty(categoryAxis.Title) ? 0 : (int)categoryAxis.TitleFont.GetHeight(g) + 6;
            int yTitle = string.IsNullOrEmpty(valueAxis.Title) ? 0 : (int)valueAxis.TitleFont.GetHeight(g) + 6;
            int left = horizontal ? categoryLabelWidth + xTitle : valueLabelWidth + yTitle;
            int bottom = horizontal ? labelHeight + yTitle : labelHeight + xTitle;
            Rectangle plot = new Rectangle(rest.X + left, rest.Y + 8, rest.Width - left - 12, rest.Height - bottom - 8);
            if (plot.Width < 10 || plot.Height < 10)
                return;
            DrawAreaBack(g, area, plot);

            Func<double, float> valuePos = v => horizontal
                ? plot.X + (float)((v - yMin) / (yMax - yMin) * plot.Width)
                : plot.Bottom - (float)((v - yMin) / (yMax - yMin) * plot.Height);
            Func<double, float> categoryPos = x => horizontal
                ? plot.Bottom - (float)((x - xMin) / (xMax - xMin) * plot.Height)
                : plot.X + (float)((x - xMin) / (xMax - xMin) * plot.Width);

            // Grid lines and value labels.
            DrawGrid(g, valueAxis.MinorGrid, yMin, yMax, yStep / 2, valuePos, plot, horizontal);
            DrawGrid(g, valueAxis.MajorGrid, yMin, yMax, yStep, valuePos, plot, horizontal);
            double categoryStep = categoryAxis.Interval > 0 ? categoryAxis.Interval : NiceStep(xMax - xMin);
            DrawGrid(g, categoryAxis.MinorGrid, Math.Ceiling(xMin), xMax, categoryStep / 2, categoryPos, plot, !horizontal);
            DrawGrid(g, categoryAxis.MajorGrid, Math.Ceiling(xMin), xMax, categoryStep, categoryPos, plot, !horizontal);
            if (valueAxis.Enabled != AxisEnabled.False && valueAxis.LabelStyle.Enabled)
            {
                using (Brush brush = new SolidBrush(valueAxis.LabelStyle.ForeColor))
                    for (double v = yMin; v <= yMax + yStep / 1000; v += yStep)
                    {
                        string text = Math.Round(v, 10).ToString("G");
                        SizeF size = g.MeasureString(text, valueAxis.LabelStyle.Font);
                        if (horizontal)
                            g.DrawString(text, valueAxis.LabelStyle.Font, brush, valuePos(v) - size.Width / 2, plot.Bottom + 2);
                        else
                            g.DrawString(text, valueAxis.LabelStyle.Font, brush, plot.X - size.Width - 2, valuePos(v) - size.Height / 2);
                    }
            }
            if (categoryAxis.Enabled != AxisEnabled.False && categoryAxis.LabelStyle.Enabled)
            {
                HashSet<double> done = new HashSet<double>();
                using (Brush brush = new SolidBrush(categoryAxis.LabelStyle.ForeColor))
                    foreach (DataPoint p in points)
                    {
                        if (!done.Add(p.XValue))
                            continue;
                        string text = CategoryLabel(p);
                        SizeF size = g.MeasureString(text, labelFont);
                        if (horizontal)
                            g.DrawString(text, labelFont, brush, plot.X - size.Width - 2, categoryPos(p.XValue) - size.Height / 2);
                        else
                            g.DrawString(text, labelFont, brush, categoryPos(p.XValue) - size.Width / 2, plot.Bottom + 2);
                    }
            }

            // Columns or bars side by side in each category, then lines on top.
            List<Series> columns = series.Where(s => s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.Bar || s.ChartType == SeriesChartType.Area).ToList();
            float unit = Math.Abs(categoryPos(1) - categoryPos(0));
            // Area series are drawn here as columns beside the column and bar series, whereas the
            // .NET Framework chart fills the region under an area series' line.
            for (int c = 0; c < columns.Count; c++)
            {
                Series s = columns[c];
                double width;
                if (!double.TryParse(s["PointWidth"], NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                    width = 0.8;
                float group = unit * (float)width, each = group / columns.Count;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    float from = categoryPos(p.XValue) - group / 2 * (horizontal ? -1 : 1) + c * each * (horizontal ? -1 : 1);
                    float v0 = valuePos(0), v1 = valuePos(p.YValues[0]);
                    RectangleF bar = horizontal
                        ? new RectangleF(Math.Min(v0, v1), from - each, Math.Abs(v1 - v0), each)
                        : new RectangleF(from, Math.Min(v0, v1), each, Math.Abs(v1 - v0));
                    using (Brush brush = new SolidBrush(PointColor(s, p, i)))
                        g.FillRectangle(brush, bar);
                    string label = PointLabel(s, p);
                    if (!string.IsNullOrEmpty(label))
                        DrawCentred(g, label, chart.Font, s.LabelForeColor, horizontal
                            ? new PointF(bar.Right + g.MeasureString(label, chart.Font).Width / 2 + 2, bar.Y + bar.Height / 2)
                            : new PointF(bar.X + bar.Width / 2, bar.Y - 8));
                }
            }
            foreach (Series s in series.Where(x => x.ChartType == SeriesChartType.Line))
            {
                PointF[] line = s.Points.Select(p => horizontal ? new PointF(valuePos(p.YValues[0]), categoryPos(p.XValue))
                                                                : new PointF(categoryPos(p.XValue), valuePos(p.YValues[0]))).ToArray();
                using (Pen pen = new Pen(SeriesColor(s), Math.Max(1, s.BorderWidth)))
                    if (line.Length > 1)
                        g.DrawLines(pen, line);
                for (int i = 0; i < line.Length; i++)
                {
                    using (Brush brush = new SolidBrush(PointColor(s, s.Points[i], i)))
                        g.FillEllipse(brush, line[i].X - 3, line[i].Y - 3, 6, 6);
                    string label = PointLabel(s, s.Points[i]);
                    if (!string.IsNullOrEmpty(label))
                        DrawCentred(g, label, chart.Font, s.LabelForeColor, new PointF(line[i].X, line[i].Y - 12));
                }
            }

            // Axis lines and titles.
            if (categoryAxis.Enabled != AxisEnabled.False)
                using (Pen pen = new Pen(categoryAxis.LineColor))
                    if (horizontal) g.DrawLine(pen, plot.X, plot.Y, plot.X, plot.Bottom);
                    else g.DrawLine(pen, plot.X, plot.Bottom, plot.Right, plot.Bottom);
            if (valueAxis.Enabled != AxisEnabled.False)
                using (Pen pen = new Pen(valueAxis.LineColor))
                    if (horizontal) g.DrawLine(pen, plot.X, plot.Bottom, plot.Right, plot.Bottom);
                    else g.DrawLine(pen, plot.X, plot.Y, plot.X, plot.Bottom);
            DrawAxisTitle(g, horizontal ? valueAxis : categoryAxis, new RectangleF(plot.X, rest.Bottom - (horizontal ? yTitle : xTitle), plot.Width, horizontal ? yTitle : xTitle), false);
            DrawAxisTitle(g, horizontal ? categoryAxis : valueAxis, new RectangleF(rest.X, plot.Y, horizontal ? xTitle : yTitle, plot.Height), true);
        }

        private static string CategoryLabel(DataPoint p) =>
            p.AxisLabel != "" ? p.AxisLabel : p.XValue.ToString("G", CultureInfo.CurrentCulture);

        private static void DrawGrid(Graphics g, Grid grid, double from, double to, double step, Func<double, float> pos, Rectangle plot, bool across)
        {
            if (!grid.Enabled || step <= 0 || grid.LineDashStyle == ChartDashStyle.NotSet)
                return;
            using (Pen pen = NewPen(grid.LineColor, grid.LineWidth, grid.LineDashStyle))
                for (double v = from; v <= to + step / 1000; v += step)
                {
                    float p = pos(v);
                    if (across) g.DrawLine(pen, p, plot.Y, p, plot.Bottom);
                    else g.DrawLine(pen, plot.X, p, plot.Right, p);
                }
        }

        private static void DrawAxisTitle(Graphics g, Axis axis, RectangleF box, bool vertical)
        {
            if (string.IsNullOrEmpty(axis.Title) || box.Width <= 0 || box.Height <= 0)
                return;
            using (Brush brush = new SolidBrush(axis.TitleForeColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                if (!vertical)
                {
                    g.DrawString(axis.Title, axis.TitleFont, brush, box, format);
                    return;
                }
                GraphicsState state = g.Save();
                g.TranslateTransform(box.X + box.Width / 2, box.Y + box.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(axis.Title, axis.TitleFont, brush, new RectangleF(-box.Height / 2, -box.Width / 2, box.Height, box.Width), format);
                g.Restore(state);
            }
        }
    }
}
