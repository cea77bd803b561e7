// Stand-in for System.Windows.Forms.DataVisualization.Charting (see Chart.cs): the chart's
// elements and their collections, holding what GalteVex and TelriNo set.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        public virtual string Name { get; set; } = "";

        internal Chart Chart;

        internal void Invalidate()
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    /// <summary>A collection of chart elements, found by index.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;
        private readonly string prefix;

        internal ChartNamedElementCollection(Chart chart, string prefix)
        {
            this.chart = chart;
            this.prefix = prefix;
        }

        private T FindByName(string name)
        {
            foreach (T item in this)
                if (item.Name == name)
                    return item;
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            // No name is checked for duplicates, here or when Name is set later, so two elements
            // can share one name; the library throws an ArgumentException when an element whose
            // name is already in the collection is added.
            if (string.IsNullOrEmpty(item.Name))
            {
                int n = Count + 1;
                while (FindByName(prefix + n) != null)
                    n++;
                item.Name = prefix + n;
            }
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, "ChartArea") { }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart, "Legend") { }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart, "Title") { }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series") { }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color ForeColor { get; set; } = Color.Black;
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Docking Docking { get; set; } = Docking.Top;
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
        public Docking Docking { get; set; } = Docking.Right;
        public string Title { get; set; } = "";
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Inclination { get; set; } = 30;
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; } = true;
        public LightStyle LightStyle { get; set; } = LightStyle.Simplistic;
        public int Perspective { get; set; }
        public int PointDepth { get; set; } = 100;
        public int PointGapDepth { get; set; } = 100;
        public int Rotation { get; set; } = 30;
        public int WallWidth { get; set; } = 7;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color TitleForeColor { get; set; } = Color.Black;
        /// <summary>0 chooses the interval from the values.</summary>
        public double Interval { get; set; }
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
        public Grid MajorGrid { get; set; } = new Grid();
        public Grid MinorGrid { get; set; } = new Grid { Enabled = false };
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; } = Color.Empty;
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.NotSet;
        public int BorderWidth { get; set; } = 1;
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; } = BorderSkinStyle.None;
    }

    /// <summary>What a series and each of its points share: colour, labels, named custom properties.</summary>
    public class DataPointCustomProperties : ChartNamedElement
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Color Color { get; set; } = Color.Empty;
        public string Label { get; set; } = "";
        public string LegendText { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public string AxisLabel { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;

        /// <summary>A named custom property such as "PieDrawingStyle"; null when not set.</summary>
        public string this[string name]
        {
            get
            {
                string value;
                return customProperties.TryGetValue(name, out value) ? value : null;
            }
            set
            {
                customProperties[name] = value;
                Invalidate();
            }
        }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Adds a point and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>
        /// Only inserting and clearing points redraw the chart here. Removing or replacing a point
        /// does not, unlike the library, where any change to the collection invalidates the chart.
        /// </summary>
        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Invalidate();
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; }
    }
}
