using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using WeifenLuo.WinFormsUI.Docking;
/// <summary>
/// Chart data structure
/// </summary>
public class chartData
{
	/// <summary>
	/// Starts as "Column", the same text as GlobalVar.ChartColumn, so a new chart is a column chart
	/// until another kind is set. The value is compared as text, so it must match one of the chart
	/// kind constants in GlobalVar exactly.
	/// </summary>
	public string ChartTypeStr = "Column";
	/// <summary>
	/// Main window width
	/// </summary>
	public int MainWindowWidth = 0;

	/// <summary>
	/// Main window height
	/// </summary>
	public int MainWindowHeight = 0;

	/// <summary>
	/// Chart title
	/// </summary>
	public string title;

	/// <summary>
	/// Anti-aliasing
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles AntiAliasing;

	/// <summary>
	/// Title alignment
	/// </summary>
	public System.Drawing.ContentAlignment TitleAlignment;

	/// <summary>
	/// Title docking
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.Docking TitleDocking;

	/// <summary>
	/// Title font
	/// </summary>
	public System.Drawing.Font TitleFont;

	/// <summary>
	/// Title forecolor
	/// </summary>
	public System.Drawing.Color TitleForeColor;

	/// <summary>
	/// chart ID
	/// </summary>
	public int id;

	/// <summary>
	/// Sequence number of the chart ID
	/// </summary>
	public int seqno;

	/// <summary>
	/// Chart type
	/// </summary>
	public int charttype;

	/// <summary>
	/// Experimental data file type
	/// </summary>
	public string FileType;

	/// <summary>
	/// file name
	/// </summary>
	public string FileName;

	/// <summary>
	/// Number of data series
	/// </summary>
	public int DataSeriesNo;

	/// <summary>
	/// Chart background gradient style
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.GradientStyle ChartBackGradientStyle;

	/// <summary>
	/// Chart background hatch style
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle ChartBackHatchStyle;

	/// <summary>
	/// Chart background color
	/// </summary>
	public System.Drawing.Color ChartBackColor;

	/// <summary>
	/// Chart background secondary color
	/// </summary>
	public System.Drawing.Color ChartBackSecondaryColor;

	/// <summary>
	/// Chart background image file name
	/// </summary>
	public string ChartBackImage;

	/// <summary>
	/// Chart background image alignment
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle ChartBackImageAlignment;

	/// <summary>
	/// Chart background image transparent color
	/// </summary>
	public System.Drawing.Color ChartBackImageTransparentColor;

	/// <summary>
	/// Chart background image wrap mode
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode ChartBackImageWrapMode;

	/// <summary>
	/// Chart border skin style
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle ChartBorderSkinSkinStyle;

	/// <summary>
	/// Chart border line width
	/// </summary>
	public int ChartBorderlineWidth;

	/// <summary>
	/// Chart border line color
	/// </summary>
	public System.Drawing.Color ChartBorderlineColor;

	/// <summary>
	/// Chart width
	/// </summary>
	public int ChartWidth;

	/// <summary>
	/// Chart height
	/// </summary>
	public int ChartHeight;

	/// <summary>
	/// Bar chart orientation
	/// </summary>
	public string BarChartOrientation;

	/// <summary>
	/// Chart area background color
	/// </summary>
	public System.Drawing.Color ChartAreaBackColor;

	/// <summary>
	/// Chart area background secondary color
	/// </summary>
	public System.Drawing.Color ChartAreaBackSecondaryColor;

	/// <summary>
	/// Chart area background gradient style
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.GradientStyle ChartAreaBackGradientStyle;

	/// <summary>
	/// Chart area border color
	/// </summary>
	public System.Drawing.Color ChartAreaBorderColor;

	/// <summary>
	/// Chart area border width
	/// </summary>
	public int ChartAreaBorderWidth;

	/// <summary>
	/// Chart area background image file name
	/// </summary>
	public string ChartAreaBackImage;

	/// <summary>
	/// Chart area background image alignment
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle ChartAreaBackImageAlignment;

	/// <summary>
	/// Chart area background image transparent color
	/// </summary>
	public System.Drawing.Color ChartAreaBackImageTransparentColor;

	/// <summary>
	/// Chart area background image wrap mode
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode ChartAreaBackImageWrapMode;

	/// <summary>
	/// Chart area 3D style - 3D status
	/// </summary>
	public bool Area3DStyleEnable3D;

	/// <summary>
	/// Chart area 3D style - inclination
	/// </summary>
	public int Area3DStyleInclination;

	/// <summary>
	/// Chart area 3D style - series clustering or overlapping
	/// </summary>
	public bool Area3DStyleIsClustered;

	/// <summary>
	/// Chart area 3D style - right angle axes display
	/// </summary>
	public bool Area3DStyleIsRightAngleAxes;

	/// <summary>
	/// Chart area 3D style - light style
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.LightStyle Area3DStyleLightStyle;

	/// <summary>
	/// Chart area 3D style - perspective
	/// </summary>
	public int Area3DStylePerspective;

	/// <summary>
	/// Chart area 3D style - point depth
	/// </summary>
	public int Area3DStylePointDepth;

	/// <summary>
	/// Chart area 3D style - point gap depth
	/// </summary>
	public int Area3DStylePointGapDepth;

	/// <summary>
	/// Chart area 3D style - rotation
	/// </summary>
	public int Area3DStyleRotation;

	/// <summary>
	/// Chart area 3D style - wall width
	/// </summary>
	public int Area3DStyleWallWidth;

	/// <summary>
	/// Chart X-Axis
	/// </summary>
	public ChartAxisStruct AxisX = new ChartAxisStruct();

	/// <summary>
	/// Chart Y-Axis
	/// </summary>
	public ChartAxisStruct AxisY = new ChartAxisStruct();

	/// <summary>
	/// Chart series type
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.SeriesChartType[] SeriesChartType;

	/// <summary>
	/// Chart series is value shown as label
	/// </summary>
	public bool SeriesIsValueShownAsLabel;

	/// <summary>
	/// Chart series points color
	/// </summary>
	public System.Drawing.Color SeriesPointsColor;

	/// <summary>
	/// Chart series pie label format
	/// </summary>
	public string[] SeriesPieLabelFormat;

	/// <summary>
	/// Chart series pie label style
	/// </summary>
	public string[] SeriesPieLabelStyle;

	/// <summary>
	/// Chart series pie line color
	/// </summary>
	public string[] SeriesPieLineColor;

	/// <summary>
	/// Chart series pie drawing style
	/// </summary>
	public string[] SeriesPieDrawingStyle;

	/// <summary>
	/// Chart series pie tool tip format
	/// </summary>
	public string[] SeriesPieToolTipFormat;

	/// <summary>
	/// Chart series drawing style
	/// </summary>
	public string[] SeriesDrawingStyle;

	/// <summary>
	/// Chart series bar color
	/// </summary>
	public System.Drawing.Color[,] SeriesBarColor;

	/// <summary>
	/// Chart series bar label format
	/// </summary>
	public string[] SeriesBarLabelFormat;

	/// <summary>
	/// Chart series bar label style
	/// </summary>
	public string[] SeriesBarLabelStyle;

	/// <summary>
	/// Chart series bar tool tip format
	/// </summary>
	public string[] SeriesBarToolTipFormat;

	/// <summary>
	/// Chart series bar width
	/// </summary>
	public string[] SeriesPointWidth;

	/// <summary>
	/// Chart series label fore color
	/// </summary>
	public System.Drawing.Color[] SeriesLabelForeColor;

	/// <summary>
	/// Chart series border width
	/// </summary>
	public int[] SeriesBorderWidth;

	/// <summary>
	/// Chart legend enabled
	/// </summary>
	public bool LegendEnabled;

	/// <summary>
	/// Chart legend text
	/// </summary>
	public string[] LegendText;

	/// <summary>
	/// Chart legend docking
	/// </summary>
	public System.Windows.Forms.DataVisualization.Charting.Docking LegendDocking;

	/// <summary>
	/// Chart legend title
	/// </summary>
	public string LegendTitle;

	/// <summary>
	/// chart option
	/// </summary>
	public bool SaveOption;

	/// <summary>
	/// chart option type
	/// </summary>
	public int SaveOptionType;

	/// <summary>
	/// Chart returned property file xml file
	/// </summary>
	public string ChartPropXMLFile;

	/// <summary>
	/// Chart returned Y-data
	/// </summary>
	public double[] y;

	/// <summary>
	/// Chart returned XY-Data
	/// </summary>
	public double[, ] xValue;

	/// <summary>
	/// Chart returned Y-data, first index
	/// </summary>
	public int yIndex;

	/// <summary>
	/// Chart returned Y-data, second index
	/// </summary>
	public double[, ] ym;

	/// <summary>
	/// Chart returned Y-Data, indices from MultiDimension-Y dialog window
	/// </summary>
	public int[] ymIndex;

	/// <summary>
	/// Chart labels (user's designated), for labeling X-values (required for MultiD-Y and other multidimensional charts)
	/// </summary>
	public string[] labels;
}
/// <summary>
/// Shared limits, chart kind names, version details and property keys that every chart window uses.
/// The values marked const are copied into every assembly that uses them when it is compiled, so
/// changing one needs those assemblies rebuilt. The values marked static can be changed while the
/// program runs.
/// </summary>
public static class GlobalVar
{
	/// <summary>
	/// Upper limit on the number of data series in one chart. Per-series settings such as
	/// LegendText and SeriesChartType are arrays whose length is up to the code that fills them.
	/// </summary>
	public const int MaxDataSeries = 10;
	/// <summary>
	/// Upper limit on the number of data points in one series.
	/// </summary>
	public const int MaxDataSeriesElement = 1000;
	/// <summary>
	/// Chart kind names. chartData.ChartTypeStr is compared against these exact strings, so
	/// changing one of them stops any stored or typed value that used the old text from matching.
	/// </summary>
	public const string ChartComboColumnLine = "ComboColumnLine";
	public const string ChartBar = "Bar";
	public const string ChartColumn = "Column";
	/// <summary>
	/// Kept exactly as written. Any other code or file that uses this kind name must use the same
	/// spelling to match.
	/// </summary>
	public const string ChartDoughnut = "Doughtnut";
	public const string ChartLine = "Line";
	public const string ChartPie = "Pie";
	/// <summary>
	/// One value shared across the whole program. It is separate from the per-chart
	/// chartData.charttype field, so the two can hold different values.
	/// </summary>
	public static int charttype;
	/// <summary>
	/// The name and value that mark a settings file as written by this program.
	/// </summary>
	public static string ProgXmlLabel = "Program";
	public static string ProgXmlValue = "Chartz.exe";
	/// <summary>
	/// Version is the same number written as text. For example, "1.54" goes with MajorVersionNo 1
	/// and MinorVersionNo 54. Update all three together so that code reading the text and code
	/// reading the numbers agree.
	/// </summary>
	public static string VersionLabel = "Version";
	public static string Version = "1.54";
	public static int MajorVersionNo = 1;
	public static int MinorVersionNo = 54;

	//////////////////////////////////////////////////////////////
	// Chart Property Name
	//////////////////////////////////////////////////////////////
	public struct ChartPropGrid
	{
		/// <summary>
		/// Display names shown in the property grid. A grid entry is recognised by this text, so
		/// changing a name changes which entry it matches.
		/// </summary>
		public const string ChartType = "Chart type";
		public const string DataPoints = "Data points";
		public const string DataSeriesNo = "Number of data series";
		public const string SeriesChartType = "Series chart type";
		public const string SeriesPointWidth = "Data point width";
		public const string SeriesBorderWidth = "Data point line width";
		/// <summary>
		/// The chart and the chart area both use "Background image". A lookup by this text alone
		/// matches either one, so the section the entry sits in has to tell them apart.
		/// </summary>
		public const string ChartBackImage = "Background image";
		public const string ChartAreaBackImage = "Background image";
	}

	/// <summary>
	/// Keys used in the saved settings files. Each key is unique only within its own section
	/// (title, chart, chart area, axis, series, legend). For example, "BackColor" is both the chart
	/// and the chart area key, and "Title" is used by the chart title, both axes and the legend.
	/// Renaming a key stops files that used the old key from loading that value.
	/// </summary>
	public struct ChartPropMDI
	{
        /// <summary>
        /// Size of the main window, kept so a saved layout can be restored. Both fields start at 0
        /// in chartData.
        /// </summary>
        public const string MainWindowWidth = "MainWindowWidth";
        public const string MainWindowHeight = "MainWindowHeight";
        public const string AntiAliasing = "AntiAliasing";
        public const string Title = "Title";
        public const string TitleAlignment = "Alignment";
        public const string TitleDocking = "Docking";
        public const string TitleFont = "Font";
        public const string TitleForeColor = "ForeColor";
        /// <summary>
        /// The same text as SeriesChartType. One is the chart-wide type and the other is per
        /// series, and they are told apart only by their section.
        /// </summary>
        public const string ChartType = "ChartType";
        public const string DataSeriesNo = "DataSeriesCount";
        public const string ChartBackColor = "BackColor";
        public const string ChartBackHatchStyle = "BackHatchStyle";
        public const string ChartBackSecondaryColor = "BackSecondaryColor";
        public const string ChartBackGradientStyle = "BackGradientStyle";
        public const string ChartBackImage = "BackImage";
        public const string ChartBackImageAlignment = "BackImageAlignment";
        public const string ChartBackImageTransparentColor = "BackImageTransparentColor";
        public const string ChartBackImageWrapMode = "BackImageWrapMode";
        public const string ChartBorderlineColor = "BorderlineColor";
        public const string ChartBorderlineDashStyle = "BorderlineDashStyle";
        public const string ChartBorderlineWidth = "BorderlineWidth";
        public const string ChartBorderSkinSkinStyle = "BorderSkinSkinStyle";
        /// <summary>
        /// Size of the chart itself, not of the main window. The main window uses MainWindowWidth
        /// and MainWindowHeight.
        /// </summary>
        public const string ChartWidth = "Width";
        public const string ChartHeight = "Height";
        public const string BarChartOrientation = "Orientation";
        public const string ChartAreaBackColor = "BackColor";
        public const string ChartAreaBackSecondaryColor = "BackSecondaryColor";
        public const string ChartAreaBackGradientStyle = "BackGradientStyle";
        public const string ChartAreaBorderColor = "BorderColor";
        public const string ChartAreaBorderWidth = "BorderWidth";
        public const string ChartAreaBackImage = "BackImage";
        public const string ChartAreaBackImageAlignment = "BackImageAlignment";
        public const string ChartAreaBackImageTransparentColor = "BackImageTransparentColor";
        public const string ChartAreaBackImageWrapMode = "BackImageWrapMode";
        public const string Area3DStyleEnable3D = "Enable3D";
        public const string Area3DStyleInclination = "Inclination";
        public const string Area3DStyleIsClustered = "IsClustered";
        public const string Area3DStyleIsRightAngleAxes = "RightAngleAxes";
        public const string Area3DStyleLightStyle = "LightStyle";
        public const string Area3DStylePerspective = "Perspective";
        public const string Area3DStylePointDepth = "PointDepth";
        public const string Area3DStylePointGapDepth = "PointGapDepth";
        public const string Area3DStyleRotation = "Rotation";
        public const string Area3DStyleWallWidth = "WallWidth";
        /// <summary>
        /// The X and Y axis keys are identical apart from AxisXEnabled and AxisYEnabled. Every
        /// other axis value must be read from the section for its own axis.
        /// </summary>
        public const string AxisXTitle = "Title";
        public const string AxisXTitleFont = "TitleFont";
        public const string AxisXTitleForeColor = "TitleForeColor";
        public const string AxisXLabelStyleEnabled = "LabelStyleEnabled";
        public const string AxisXLabelStyleFont = "LabelStyleFont";
        public const string AxisXLabelStyleForeColor = "LabelStyleForeColor";
        public const string AxisXLabelStyleAngle = "LabelStyleAngle";
        public const string AxisXLineColor = "LineColor";
        /// <summary>
        /// This key and AxisYEnabled include the axis letter, unlike the other axis keys, so they
        /// stay distinct even outside an axis section.
        /// </summary>
        public const string AxisXEnabled = "AxisXEnabled";
        public const string AxisXMajorGridEnabled = "MajorGridEnabled";
        public const string AxisXMajorGridLineColor = "MajorGridLineColor";
        public const string AxisXMajorGridLineDashStyle = "MajorGridLineDashStyle";
        public const string AxisXMajorGridLineWidth = "MajorGridLineWidth";
        public const string AxisXMinorGridEnabled = "MinorGridEnabled";
        public const string AxisXMinorGridLineColor = "MinorGridLineColor";
        public const string AxisXMinorGridLineDashStyle = "MinorGridLineDashStyle";
        public const string AxisXMinorGridLineWidth = "MinorGridLineWidth";
        public const string AxisYTitle = "Title";
        public const string AxisYTitleFont = "TitleFont";
        public const string AxisYTitleForeColor = "TitleForeColor";
        public const string AxisYLabelStyleEnabled = "LabelStyleEnabled";
        public const string AxisYLabelStyleFont = "LabelStyleFont";
        public const string AxisYLabelStyleForeColor = "LabelStyleForeColor";
        public const string AxisYLabelStyleAngle = "LabelStyleAngle";
        public const string AxisYLineColor = "LineColor";
        public const string AxisYEnabled = "AxisYEnabled";
        public const string AxisYMajorGridEnabled = "MajorGridEnabled";
        public const string AxisYMajorGridLineColor = "MajorGridLineColor";
        public const string AxisYMajorGridLineDashStyle = "MajorGridLineDashStyle";
        public const string AxisYMajorGridLineWidth = "MajorGridLineWidth";
        public const string AxisYMinorGridEnabled = "MinorGridEnabled";
        public const string AxisYMinorGridLineColor = "MinorGridLineColor";
        public const string AxisYMinorGridLineDashStyle = "MinorGridLineDashStyle";
        public const string AxisYMinorGridLineWidth = "MinorGridLineWidth";
        public const string SeriesIsValueShownAsLabel = "IsValueShownAsLabel";
        public const string SeriesChartType = "ChartType";
        /// <summary>
        /// No chartData field has this name. The per-series width is stored under SeriesPointWidth
        /// ("PointWidth").
        /// </summary>
        public const string SeriesDataPointSize = "DataPointSize";
        public const string SeriesPieDrawingStyle = "PieDrawingStyle";
        public const string SeriesPieLabelStyle = "PieLabelStyle";
        public const string SeriesPieLineColor = "PieLineColor";
        public const string SeriesPieLabelFormat = "PieLabelFormat";
        public const string SeriesPieToolTipFormat = "PieToolTipFormat";
        /// <summary>
        /// The bar series keys have no "Bar" prefix. Pie series settings use the "Pie" prefixed
        /// keys, so the two sets do not clash within the series section.
        /// </summary>
        public const string SeriesBarLabelFormat = "LabelFormat";
        public const string SeriesBarLabelStyle = "LabelStyle";
        public const string SeriesBarToolTipFormat = "ToolTipFormat";
        public const string SeriesBorderWidth = "BorderWidth";
        public const string SeriesDrawingStyle = "DrawingStyle";
        public const string SeriesPointsColor = "PointsColor";
        public const string SeriesLabelForeColor = "LabelForeColor";
        public const string SeriesPointWidth = "PointWidth";
        /// <summary>
        /// The legend keys "Enabled", "Docking" and "Title" repeat the names of keys in other
        /// sections, so they are only unique inside the legend section.
        /// </summary>
        public const string LegendEnabled = "Enabled";
        public const string LegendText = "LegendText";
        public const string LegendDocking = "Docking";
        public const string LegendTitle = "Title";
	}
}
