/*
 * Holds the settings for one chart as properties laid out for a Windows Forms PropertyGrid,
 * grouped by their Category attributes into general, chart area, legend, data series, axes and 3D
 * sections. ChartProperties keeps each appearance value in a private field with a default and
 * exposes it through a plain getter and setter. Setting ChartType flips the ReadOnly attribute of
 * DataSeriesNo through reflection, and RefreshProperties.All asks the grid to re-read its
 * descriptors so such changes show. BarChartProp adds lists of data series and axes that are
 * exposed only through getters. The Resources class in the second namespace loads named bitmaps
 * from the assembly's embedded resources.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Drawing.Printing;



namespace TelriNo
{    
    /// <summary>
    /// A PropertyGrid uses the name given in DefaultProperty to choose which entry is selected when
    /// an object of this class is first shown.
    /// </summary>
    [DefaultProperty("SaveOnClose")]
    public class ChartProperties
    {
        /// <summary>
        /// Numeric chart code that the ChartType setter matches against the JPCChartType values. It
        /// is stored apart from chartTypeStr, and neither setter updates the other, so the two can
        /// disagree.
        /// </summary>
        private int chartType = 1;
        /// <summary>
        /// Starts as "Column", one of the entries of typeChart. The ChartTypeStr getter passes it
        /// to the drop-list editor as its selected value.
        /// </summary>
        private string chartTypeStr = "Column";
        /// <summary>
        /// Backing value for DataSeriesNo. The ChartType setter only changes whether the grid lets
        /// it be edited and never resets the number itself.
        /// </summary>
        private int dataSeriesNo = 1;
        /// <summary>
        /// fileName and title both start null. The DefaultValue strings on their properties do not
        /// assign them.
        /// </summary>
        private string fileName; 
        private string title; 
        private AntiAliasingStyles antiAliasing = AntiAliasingStyles.All;
        private ContentAlignment titleAlignment = ContentAlignment.TopCenter;
        private Docking titleDocking = Docking.Top;
        /// <summary>
        /// Each instance creates its own default Font object for the title.
        /// </summary>
        private Font titleFont = new Font("Trebuchet MS", 12, FontStyle.Bold);
        private Color titleForeColor = Color.Black;
        private GradientStyle chartBackGradientStyle = GradientStyle.TopBottom;
        private Color chartBackColor = Color.WhiteSmoke;
        private Color chartBackSecondaryColor = Color.White;
        private string chartBackImage = ""; 
        private Color chartBackImageTransparentColor = Color.Empty;
        /// <summary>
        /// Neither field is initialised, so both start at the zero member of their enum types.
        /// </summary>
        private ChartImageAlignmentStyle chartBackImageAlignment;
        private ChartImageWrapMode chartBackImageWrapMode;
        private ChartHatchStyle chartBackHatchStyle = ChartHatchStyle.None;
        private BorderSkinStyle chartBorderSkinSkinStyle = BorderSkinStyle.Emboss;
        private int chartBorderlineWidth = 2; // 0->6
        private Color chartBorderlineColor = Color.FromArgb(26, 59, 105);
        private int chartWidth = 638;
        private int chartHeight = 414;
        private Color chartAreaBackColor = Color.WhiteSmoke;
        private Color chartAreaBackSecondaryColor = Color.White;
        private GradientStyle chartAreaBackGradientStyle = GradientStyle.TopBottom;
        private string chartAreaBackImage = ""; 
        private Color chartAreaBackImageTransparentColor = Color.Empty;
        private ChartImageAlignmentStyle chartAreaBackImageAlignment = ChartImageAlignmentStyle.TopLeft;
        private ChartImageWrapMode chartAreaBackImageWrapMode = ChartImageWrapMode.Tile;
        private Color chartAreaBorderColor = Color.Black;
        private int chartAreaBorderWidth = 1; // 0->6
        private int area3DStyleInclination = 15;
        private bool area3DStyleEnable3D = false;
        private bool area3DStyleIsClustered = true;
        private bool area3DStyleIsRightAngleAxes = false;
        private int area3DStylePointDepth = 200;
        private int area3DStylePointGapDepth = 100;
        private int area3DStyleRotation = 10;
        /// <summary>
        /// These three are not initialised, so the light style starts at the LightStyle zero member
        /// and perspective and wall width start at 0.
        /// </summary>
        private LightStyle area3DStyleLightStyle;
        private int area3DStylePerspective;
        private int area3DStyleWallWidth;
        /// <summary>
        /// Starts false, so the legend is off until it is enabled.
        /// </summary>
        private bool legendEnabled;
        private Docking legendDocking = Docking.Left;
        private string legendTitle = "";
        /// <summary>
        /// Plain int backing YIndex. It starts at 0 and is never bounded.
        /// </summary>
        private int yIndex;

        /// <summary>
        /// A PropertyGrid lists properties, not fields, so these public fields never appear in the
        /// grid and can only be set from code.
        /// </summary>
        public bool SaveOption = false;
        public int SaveOptionType = 0;
        public string ChartPropXMLFile = null;
        /// <summary>
        /// These public fields are separate storage from the private chartBackImageAlignment,
        /// chartBackImageTransparentColor, chartAreaBackImageAlignment and
        /// chartAreaBackImageTransparentColor fields. Assigning one does not change its private
        /// counterpart.
        /// </summary>
        public ChartImageAlignmentStyle ChartBackImageAlignment = ChartImageAlignmentStyle.TopLeft;
        public Color ChartBackImageTransparentColor = Color.Empty;
        public ChartImageAlignmentStyle ChartAreaBackImageAlignment = ChartImageAlignmentStyle.TopLeft;
        public Color ChartAreaBackImageTransparentColor = Color.Empty;

        /// <summary>
        /// Names offered by the chart-type drop list. ChartTypeStr hands this same array to the
        /// editor every time it is read.
        /// </summary>
        private string[] typeChart = { "Bar", "Column", "Line", "Doughtnut", "Pie", "ComboColumnLine" };

        /// <summary>
        /// Browsable(false) hides the numeric code from the grid, so it is assigned from code.
        /// RefreshProperties.All makes a grid re-query every property when this one is changed
        /// through it.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(false)]
        public int ChartType
        {
            get
            {
                return chartType;
            }
            // The code is stored first and the read-only state is adjusted afterwards, so the flag
            // on DataSeriesNo always follows the last assigned code.
            set
            {
                chartType = value;
                // PIE and DOUGHTNUT make the series count read-only. Every other value, including
                // ones not listed and negative numbers, leaves it editable. For example, DOUGHTNUT
                // locks "Number of data series", and a later Scatter unlocks it again through the
                // default branch.
                switch (chartType)
                {
                    // These cases, LINE, COMBO_COLUMN_LINE and the default branch all produce the
                    // same result. They are listed separately only as named entry points for those
                    // codes.
                    case (int)JPCChartType.COLUMN2D:
                    case (int)JPCChartType.COLUMN:
                    case (int)JPCChartType.BAR:
                     SetReadOnlyProperty("DataSeriesNo", false);
                        break;

                    case (int)JPCChartType.PIE:
                    case (int)JPCChartType.DOUGHTNUT:
                     SetReadOnlyProperty("DataSeriesNo", true); 
                        break;

                    case (int)JPCChartType.LINE:
                        SetReadOnlyProperty("DataSeriesNo", false);
                        break;
                    case (int)JPCChartType.COMBO_COLUMN_LINE:
                        SetReadOnlyProperty("DataSeriesNo", false);
                        break;
                    default:
                        SetReadOnlyProperty("DataSeriesNo", false);
                        break;
                }
            }
        }

        /// <summary>
        /// Editing goes through GalteVex.DropListSelector, whose static list and selection this
        /// getter fills. RefreshProperties.All makes the grid re-read all values after a pick.
        /// </summary>
        [Category("General")]
        [Description("Chart type.")]
        [DisplayName("Chart type")]
        [Editor(typeof(GalteVex.DropListSelector), typeof(UITypeEditor))]      
        [RefreshProperties(RefreshProperties.All)]
        public string ChartTypeStr
        {
            // Reading this value has a side effect: it copies the type list and the current
            // selection into static fields of the editor type. Those fields are shared by all
            // objects, so the object read last decides what the drop list shows.
            get
            {                
                GalteVex.DropListSelector.strList = typeChart;                
                GalteVex.DropListSelector.selValue = chartTypeStr;
                return chartTypeStr;
            }
            // Any string is accepted, including one that is not in typeChart. chartType is not
            // derived from it.
            set
            {
                chartTypeStr = value;
            }
        }


        /// <summary>
        /// ReadOnly(true) blocks editing only in the grid, and code can still assign through the
        /// setter. DefaultValue marks "Chart file name" as the unchanged value for bold display and
        /// Reset in the grid, which is not the null the field starts with.
        /// </summary>
        [Category("General")]
        [ReadOnly(true)]
        [Description("Chart file name")]
        [DefaultValue("Chart file name")]
        [DisplayName("File name")]
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        [Category("General")]
        [Description("Set Anti-aliasing")]
        [DisplayName("Anti-aliasing")]
        public AntiAliasingStyles AntiAliasing
        {
            get
            {
                return antiAliasing;
            }
            set
            {
                antiAliasing = value;
            }
        }

        /// <summary>
        /// MultilineStringEditor lets the grid edit the title as text that can contain line breaks.
        /// As with FileName, DefaultValue affects only how the grid judges and resets the value.
        /// </summary>
        [Category("General")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Chart title")]
        [DefaultValue("Chart title")]
        [DisplayName("Title")]
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }



        /// <summary>
        /// The grid converts this value with GalteVex.DrawingContentAlignmentConverter instead of
        /// the default enum converter.
        /// </summary>
        [Browsable(true)]
        [Category("General")]
        [Description("Chart title alignment")]
        [TypeConverter(typeof(GalteVex.DrawingContentAlignmentConverter))]
        [DisplayName("Title alignment")]
        public ContentAlignment TitleAlignment
        {
            get
            {
                return titleAlignment;
            }
            set
            {
                titleAlignment = value;
            }
        }

        [Category("General")]
        [Description("Chart title docking.")]
        [DisplayName("Title docking")]
        public Docking TitleDocking
        {
            get
            {
                return titleDocking;
            }
            set
            {
                titleDocking = value;
            }
        }


        /// <summary>
        /// Font values in the grid go through GalteVex.FilteredFontConverter rather than the
        /// default FontConverter. The setter replaces the stored Font reference with the new one.
        /// </summary>
        [Category("General")]
        [Description("Chart title font")]
        [Browsable(true)]
        [TypeConverter(typeof(GalteVex.FilteredFontConverter))]
        [DisplayName("Title font")]
        public Font TitleFont
        {
            get
            {
                return titleFont;
            }
            set
            {
                titleFont = value;
            }
        }

        [Category("General")]
        [Description("Chart title color")]
        [DisplayName("Title color")]
        public Color TitleForeColor
        {
            get
            {
                return titleForeColor;
            }
            set
            {
                titleForeColor = value;
            }
        }

        [Category("General")]
        [Description("Chart background color gradient style.")]
        [DisplayName("Background gradient style")]   
        public GradientStyle ChartBackGradientStyle
        {
            get
            {
                return chartBackGradientStyle;
            }
            set
            {
                chartBackGradientStyle = value;
            }
        }

        [Category("General")]
        [Description("Chart background color.")]
        [DisplayName("Background color")]
        public Color ChartBackColor
        {
            get
            {
                return chartBackColor;
            }
            set
            {
                chartBackColor = value;
            }
        }

        [Category("General")]
        [Description("Chart background hatch pattern.")]
        [DisplayName("Background hatch pattern")]
        public ChartHatchStyle ChartBackHatchStyle
        {
            get
            {
                return chartBackHatchStyle;
            }
            set
            {
                chartBackHatchStyle = value;
            }
        }

        [Category("General")]
        [Description("Chart background secondary color.")]
        [DisplayName("Background secondary color")]
        public Color ChartBackSecondaryColor
        {
            get
            {
                return chartBackSecondaryColor;
            }
            set
            {
                chartBackSecondaryColor = value;
            }
        }

        /// <summary>
        /// FileNameEditor opens a file dialog in the grid and stores the chosen path as a string.
        /// The file is not opened or checked here.
        /// </summary>
        [Category("General")]
        [Description("Chart background image.")]
        [DisplayName("Background image")]
        [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string ChartBackImage
        {
            get
            {
                return chartBackImage;
            }
            set
            {
                chartBackImage = value;
            }
        }

        [Category("General")]
        [Description("Chart background image drawing mode.")]
        [DisplayName("Background image drawing mode")]
        public ChartImageWrapMode ChartBackImageWrapMode
        {
            get
            {
                return chartBackImageWrapMode;
            }
            set
            {
                chartBackImageWrapMode = value;
            }
        }

        [Category("General")]
        [Description("Chart border skin style.")]
        [DisplayName("Border skin style")]
        public BorderSkinStyle ChartBorderSkinSkinStyle
        {
            get
            {
                return chartBorderSkinSkinStyle;
            }
            set
            {
                chartBorderSkinSkinStyle = value;
            }
        }

        /// <summary>
        /// The setter stores any int. The 0 to 6 range noted on the field is not enforced, so for
        /// example 9 or -1 is kept as given.
        /// </summary>
        [Category("General")]
        [Description("Chart border line width.")]
        [DisplayName("Border line width")]
        public int ChartBorderlineWidth
        {
            get
            {
                return chartBorderlineWidth;
            }
            set
            {
                chartBorderlineWidth = value;
            }
        }

        [Category("General")]
        [Description("Chart border line color.")]
        [DisplayName("Border line color")]
        public Color ChartBorderlineColor
        {
            get
            {
                return chartBorderlineColor;
            }
            set
            {
                chartBorderlineColor = value;
            }
        }
        /// <summary>
        /// Width and height are stored as given, and no minimum or maximum is applied.
        /// </summary>
        [Category("General")]
        [Description("Chart width.")]
        [DisplayName("Chart width")]
        public int ChartWidth
        {
            get
            {
                return chartWidth;
            }
            set
            {
                chartWidth = value;
            }
        }

        [Category("General")]
        [Description("Chart height.")]
        [DisplayName("Chart height")]
        public int ChartHeight
        {
            get
            {
                return chartHeight;
            }
            set
            {
                chartHeight = value;
            }
        }

        [Category("Chart Area")]
        [Description("Chart area background color.")]
        [DisplayName("Chart area background color")]
        public Color ChartAreaBackColor
        {
            get
            {
                return chartAreaBackColor;
            }
            set
            {
                chartAreaBackColor = value;
            }
        }

        [Category("Chart Area")]
        [Description("Chart area background secondary color.")]
        [DisplayName("Chart area background secondary color")]
        public Color ChartAreaBackSecondaryColor
        {
            get
            {
                return chartAreaBackSecondaryColor;
            }
            set
            {
                chartAreaBackSecondaryColor = value;
            }
        }

        [Category("Chart Area")]
        [Description("Chart area background gradient style.")]
        [DisplayName("Chart area background gradient style")]
        public GradientStyle ChartAreaBackGradientStyle
        {
            get
            {
                return chartAreaBackGradientStyle;
            }
            set
            {
                chartAreaBackGradientStyle = value;
            }
        }

        /// <summary>
        /// Shares the DisplayName "Background image" with ChartBackImage. The Chart Area category
        /// is what tells the two apart in the grid.
        /// </summary>
        [Category("Chart Area")]
        [Description("Chart area background image.")]
        [DisplayName("Background image")]
        [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string ChartAreaBackImage
        {
            get
            {
                return chartAreaBackImage;
            }
            set
            {
                chartAreaBackImage = value;
            }
        }

        /// <summary>
        /// Shares the DisplayName "Background image drawing mode" with ChartBackImageWrapMode and
        /// differs from it only by category.
        /// </summary>
        [Category("Chart Area")]
        [Description("Chart area background image drawing mode.")]
        [DisplayName("Background image drawing mode")]
        public ChartImageWrapMode ChartAreaBackImageWrapMode
        {
            get
            {
                return chartAreaBackImageWrapMode;
            }
            set
            {
                chartAreaBackImageWrapMode = value;
            }
        }

        [Category("Chart Area")]
        [Description("Chart area border color.")]
        [DisplayName("Chart area border color")]
        public Color ChartAreaBorderColor
        {
            get
            {
                return chartAreaBorderColor;
            }
            set
            {
                chartAreaBorderColor = value;
            }
        }

        /// <summary>
        /// The same 0 to 6 range is noted on this field as on the chart border, and this setter
        /// does not enforce it either.
        /// </summary>
        [Category("Chart Area")]
        [Description("Chart area border width.")]
        [DisplayName("Chart area border width")]
        public int ChartAreaBorderWidth
        {
            get
            {
                return chartAreaBorderWidth;
            }
            set
            {
                chartAreaBorderWidth = value;
            }
        }

        [Category("Chart Legend")]
        [Description("Chart legend.")]
        [DisplayName("Chart legend")]
        public bool LegendEnabled
        {
            get
            {
                return legendEnabled;
            }
            set
            {
                legendEnabled = value;
            }
        }

        [Category("Chart Legend")]
        [Description("Chart docking.")]
        [DisplayName("Legend docking")]
        public Docking LegendDocking
        {
            get
            {
                return legendDocking;
            }
            set
            {
                legendDocking = value;
            }
        }

        [Category("Chart Legend")]
        [Description("Chart legend title.")]
        [DisplayName("Legend title")]
        public string LegendTitle
        {
            get
            {
                return legendTitle;
            }
            set
            {
                legendTitle = value;
            }
        }

        /// <summary>
        /// Shown in the grid as "Data points" under Data Series. It is a plain int with no bounds.
        /// </summary>
        [Category("Data Series")]
        [Description("Number of data points")]
        [DisplayName("Data points")]     
        public int YIndex
        {
            get
            {
                return yIndex;
            }
            set 
            {
                yIndex = value;              
            }
        }

        #region 3d charts options

        /// <summary>
        /// With the field defaults, the 3D group starts with 3D off, inclination 15, rotation 10,
        /// point depth 200, gap depth 100, series clustered and right-angle axes off.
        /// </summary>
        [Category("3D")]
        [Description("Enable or disable 3D")]
        [DisplayName("Enable 3D")]
        public bool Area3DStyleEnable3D
        {
            get
            {
                return area3DStyleEnable3D;
            }
            set
            {
                area3DStyleEnable3D = value;
            }
        }

        [Category("3D")]
        [Description("Sets the angle of rotation around the horizontal axes for 3D chart area")]
        [DisplayName("Inclination")]
        public int Area3DStyleInclination
        {
            get
            {
                return area3DStyleInclination;
            }
            set
            {
                area3DStyleInclination = value;
            }
        }

        [Category("3D")]
        [Description("Sets a flag that determines whether data series for a bar or column chart are clustered; that is, displayed along distinct rows.")]
        [DisplayName("Is Clustered")]
        public bool Area3DStyleIsClustered
        {
            get
            {
                return area3DStyleIsClustered;
            }
            set
            {
                area3DStyleIsClustered = value;
            }
        }

        [Category("3D")]
        [Description("Sets a flag that determines whether a chart area is displayed using an isometric projection.")]
        [DisplayName("Is Right Angle Axes")]
        public bool Area3DStyleIsRightAngleAxes
        {
            get
            {
                return area3DStyleIsRightAngleAxes;
            }
            set
            {
                area3DStyleIsRightAngleAxes = value;
            }
        }

        [Category("3D")]
        [Description("Sets the style of lighting for a 3D chart area.")]
        [DisplayName("Light Style")]
        public LightStyle Area3DStyleLightStyle
        {
            get
            {
                return area3DStyleLightStyle;
            }
            set
            {
                area3DStyleLightStyle = value;
            }
        }

        [Category("3D")]
        [Description("Sets the percent of perspective for a 3D chart area.")]
        [DisplayName("Perspective")]
        public int Area3DStylePerspective
        {
            get
            {
                return area3DStylePerspective;
            }
            set
            {
                area3DStylePerspective = value;
            }
        }

        [Category("3D")]
        [Description("Sets the depth of data points displayed in a 3D chart area.")]
        [DisplayName("Point Depth")]
        public int Area3DStylePointDepth
        {
            get
            {
                return area3DStylePointDepth;
            }
            set
            {
                area3DStylePointDepth = value;
            }
        }

        [Category("3D")]
        [Description("Sets the distance between series rows in a 3D chart area.")]
        [DisplayName("Point Gap Depth")]
        public int Area3DStylePointGapDepth
        {
            get
            {
                return area3DStylePointGapDepth;
            }
            set
            {
                area3DStylePointGapDepth = value;
            }
        }

        [Category("3D")]
        [Description("Sets the angle of rotation around the vertical axes for 3D chart areas.")]
        [DisplayName("Rotation")]
        public int Area3DStyleRotation
        {
            get
            {
                return area3DStyleRotation;
            }
            set
            {
                area3DStyleRotation = value;
            }
        }

        [Category("3D")]
        [Description("Sets the width of the walls displayed in a 3D chart area.")]
        [DisplayName("Wall Width")]
        public int Area3DStyleWallWidth
        {
            get
            {
                return area3DStyleWallWidth;
            }
            set
            {
                area3DStyleWallWidth = value;
            }
        }

        #endregion

        /// <summary>
        /// The ReadOnly(false) attribute is declared explicitly so that this property owns an
        /// attribute instance for SetReadOnlyProperty to flip. Without it, the collection lookup
        /// returns the shared default ReadOnlyAttribute, and flipping that one would affect every
        /// property that relies on the default.
        /// </summary>
        [Category("Data Series")]
        [Description("Number of data series")]
        [DisplayName("Number of data series")]
        [RefreshProperties(RefreshProperties.All)]
        [ReadOnly(false)]
        public int DataSeriesNo
        {
            get
            {
                return dataSeriesNo;
            }
            set
            {
                dataSeriesNo = value;                                
            }
        }

        /// <summary>
        /// Shows or hides a property in the grid at run time by writing the private flag inside the
        /// BrowsableAttribute that its descriptor returns. The lookup is by type, so the change is
        /// not tied to this object. A pProp that matches no property makes the indexer return null,
        /// and the next line then throws.
        /// </summary>
        private void SetBrowseProperty(string pProp, bool pBool)
        {
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.GetType())[pProp];
            // A property without its own [Browsable] gets the shared default BrowsableAttribute
            // here, so writing to it would change browsability for every such property.
            BrowsableAttribute attrib = (BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)];

            // .NET names the field "browsable"; Mono keeps the Browsable property's backing field.
            FieldInfo fieldInfo = attrib.GetType().GetField("browsable",
             BindingFlags.NonPublic | BindingFlags.Instance)
             ?? attrib.GetType().GetField("<Browsable>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);

            fieldInfo.SetValue(attrib, pBool);
        }

        /// <summary>
        /// Marks a property read-only or editable in the grid by writing the private flag of its
        /// ReadOnlyAttribute instance. For example, assigning the PIE code to ChartType calls this
        /// with ("DataSeriesNo", true), and after the grid refreshes, "Number of data series" can
        /// no longer be edited. An unknown pProp yields a null descriptor and an exception.
        /// </summary>
        private void SetReadOnlyProperty(string pProp, bool pBool)
        {
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(this.GetType())[pProp];
            ReadOnlyAttribute attrib = (ReadOnlyAttribute)descriptor.Attributes[typeof(ReadOnlyAttribute)];

            // Reflection on a private framework field: "isReadOnly" in .NET, the IsReadOnly
            // property's backing field in Mono. GetField returns null if the field has yet another
            // name, and SetValue then throws a NullReferenceException.
            FieldInfo fieldInfo = attrib.GetType().GetField("isReadOnly",
             BindingFlags.NonPublic | BindingFlags.Instance)
             ?? attrib.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);

            fieldInfo.SetValue(attrib, pBool);
        }
    }

    /// <summary>
    /// Chart settings with data series and axes lists added. The constructor creates both lists and
    /// the properties have no setters, so the lists are never null and only their contents change.
    /// </summary>
    public class BarChartProp : ChartProperties
    {
        private List<ChartDataSeries> dataSeries;
        private List<ChartAxisPropGrid> axes;
        /// <summary>
        /// The private seriesIsValueShownAsLabel and seriesPointsColor are separate from the public
        /// fields of almost the same name. Writing SeriesPointsColor leaves the private Red value
        /// untouched.
        /// </summary>
        private bool seriesIsValueShownAsLabel;
        private Color seriesPointsColor = Color.Red;

        public bool SeriesIsValueShownAsLabel;
        /// <summary>
        /// This public field starts as default(Color), which is Color.Empty, not the Red given to
        /// the private field.
        /// </summary>
        public Color SeriesPointsColor;

        public BarChartProp()
        {            
            dataSeries = new List<ChartDataSeries>();            
            axes = new List<ChartAxisPropGrid>();
        }


        /// <summary>
        /// DataSeriesEditor receives this list from the grid. With no setter, the grid cannot store
        /// a different list object, so only changes made to this list itself persist.
        /// </summary>
        [Category("Data Series")]
        [Description("Data series properties")]
        [DisplayName("Data series")]
        [Editor(typeof(DataSeriesEditor), typeof(UITypeEditor))]
        public List<ChartDataSeries> DataSeries
        {
            get
            {
                return dataSeries;
            }
        }

        /// <summary>
        /// ChartAxisEditor works on the axes list in the same way: the reference stays fixed and
        /// edits land in its contents.
        /// </summary>
        [Category("Axes")]
        [Description("Axes properties")]
        [DisplayName("Axes")]
        [Editor(typeof(ChartAxisEditor), typeof(UITypeEditor))]
        public List<ChartAxisPropGrid> Axes
        {
            get
            {
                return axes;
            }
        }
    }
}

namespace TelriNo.Properties
{
    /// <summary>
    /// Strongly typed access to the embedded bitmaps named in the resource set
    /// "TelriNo.Properties.Resources", through one lazily created ResourceManager.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, and after that the same instance is
        /// reused.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until Culture is set. A null culture makes ResourceManager lookups use the current
        /// UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access and cached in resourceMan, so later reads
                // skip construction.
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TelriNo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting Culture changes the lookup for every bitmap getter below, because each one
        /// passes resourceCulture to GetObject.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

     
        /// <summary>
        /// Each getter asks the manager again on every read. A name absent from the resources
        /// yields null, and casting null gives null rather than throwing, while an object that is
        /// not a Bitmap makes the cast throw.
        /// </summary>
        internal static System.Drawing.Bitmap Copy {
            get {
                object obj = ResourceManager.GetObject("Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pagesetup16 {
            get {
                object obj = ResourceManager.GetObject("pagesetup16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PINDWN16 {
            get {
                object obj = ResourceManager.GetObject("PINDWN16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PINTOP16 {
            get {
                object obj = ResourceManager.GetObject("PINTOP16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Printer16 {
            get {
                object obj = ResourceManager.GetObject("Printer16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PrintPreview16 {
            get {
                object obj = ResourceManager.GetObject("PrintPreview16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PROPERTY {
            get {
                object obj = ResourceManager.GetObject("PROPERTY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The property name differs from the resource key, which contains a space: "save as16x16".
        /// </summary>
        internal static System.Drawing.Bitmap save_as16x16 {
            get {
                object obj = ResourceManager.GetObject("save as16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap save16x16 {
            get {
                object obj = ResourceManager.GetObject("save16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
