/*
 * Holds the display settings for one chart series and exposes them to a property grid under the
 * "DataSeries" category, using type converters and a drop-down editor to pick values. Setting
 * ChartType changes which properties a grid shows. It does this by rewriting, through reflection,
 * the Browsable and ReadOnly attribute objects that TypeDescriptor reports for this type, so the
 * bar, line and pie settings appear only for the chart types they fit. The other properties simply
 * store a string, color or integer, with defaults set in the field initializers. Reading
 * SeriesChartTypeStr also loads the static state of DropListSelector that its editor reads.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Design;
using GalteVex;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelriNo
{
    ///<summary>
    ///A class to create series object for a  chart.   
    ///</summary>
    public class ChartDataSeries
    {
        /// <summary>
        /// The initializer does not run the ChartType setter. Until ChartType is assigned, the
        /// declared attributes decide visibility, and those mark the bar and pie settings as
        /// browsable at the same time.
        /// </summary>
        private int chartType = 1;
        private string seriesName;
        private string legendText = "";
        private SeriesChartType seriesChartType = SeriesChartType.Column;
        /// <summary>
        /// Starts as "Column", which is one of the two entries of typeColumnLine, so the drop-down
        /// editor can find the initial value in its list.
        /// </summary>
        private string seriesChartTypeStr = SeriesChartType.Column.ToString();
        public SeriesChartType SeriesChartType;
        /// <summary>
        /// Label formats and styles are kept as enum member names in text. The properties that
        /// expose them edit that text through type converters.
        /// </summary>
        private string seriesBarLabelFormat = BarChartLabelFormat.Percentage.ToString();
        private string seriesBarLabelStyle = BarChartLabelStyle.Auto.ToString();
        private string seriesBarToolTipFormat = BarChartLabelFormat.Percentage.ToString();
        public string seriesDrawingStyle = "Cylinder";
        private Color seriesPointsColor = Color.Red;
        /// <summary>
        /// The relative point width is stored as text ("0.8") and edited through
        /// BarChartPointWidthConverter; nothing in this class parses it into a number.
        /// </summary>
        private string seriesPointWidth = "0.8";
        private Color seriesLabelForeColor = Color.Red;
        private int seriesBorderWidth = 1;

        private string seriesPieDrawingStyle = "Default";
        private string seriesPieLabelFormat = PieChartLabelFormat.Default.ToString();
        private string seriesPieLabelStyle = "Inside";
        private string seriesPieLineColor = "Blue";
        private string seriesPieToolTipFormat = PieChartLabelFormat.Default.ToString();


        /// <summary>
        /// Browsable(false) keeps this property out of the grid, so code sets it.
        /// RefreshProperties.All asks a grid to re-read every property after a change, so that the
        /// new visibility flags are seen.
        /// </summary>
        [Browsable(false), RefreshProperties(RefreshProperties.All)]
        public int ChartType
        {
            set
            {
                chartType = value;

                // Every branch writes the same fourteen settings: thirteen visibility flags plus
                // the read-only flag of SeriesChartTypeStr. The result therefore depends only on
                // the latest value and never on the values set before it.
                switch (chartType)
                {
                    // PIE and DOUGHTNUT show only the pie settings and hide the legend, bar, border,
                    // point color and point width settings.
                    case (int)JPCChartType.PIE:
                        {
                            SetBrowseProperty("LegendText", false);
                            SetBrowseProperty("SeriesBarLabelFormat", false);
                            SetBrowseProperty("SeriesBarLabelStyle", false);
                            SetBrowseProperty("SeriesBarToolTipFormat", false);
                            SetBrowseProperty("SeriesBorderWidth", false);
                            SetReadOnlyProperty("SeriesChartTypeStr", true);
                            SetBrowseProperty("SeriesDrawingStyle", false);
                            SetBrowseProperty("SeriesPieDrawingStyle", true);
                            SetBrowseProperty("SeriesPieLabelFormat", true);
                            SetBrowseProperty("SeriesPieLabelStyle", true);
                            SetBrowseProperty("SeriesPieLineColor", true);
                            SetBrowseProperty("SeriesPieToolTipFormat", true);
                            SetBrowseProperty("SeriesPointsColor", false);
                            SetBrowseProperty("SeriesPointWidth", false);
                            break;
                        }
                    case (int)JPCChartType.DOUGHTNUT:
                        {
                            SetBrowseProperty("LegendText", false);
                            SetBrowseProperty("SeriesBarLabelFormat", false);
                            SetBrowseProperty("SeriesBarLabelStyle", false);
                            SetBrowseProperty("SeriesBarToolTipFormat", false);
                            SetBrowseProperty("SeriesBorderWidth", false);
                            SetReadOnlyProperty("SeriesChartTypeStr", true);
                            SetBrowseProperty("SeriesDrawingStyle", false);
                            SetBrowseProperty("SeriesPieDrawingStyle", true);
                            SetBrowseProperty("SeriesPieLabelFormat", true);
                            SetBrowseProperty("SeriesPieLabelStyle", true);
                            SetBrowseProperty("SeriesPieLineColor", true);
                            SetBrowseProperty("SeriesPieToolTipFormat", true);
                            SetBrowseProperty("SeriesPointsColor", false);
                            SetBrowseProperty("SeriesPointWidth", false);
                            break;
                        }
                    // COLUMN2D, COLUMN and BAR show the bar settings and the drawing style but hide
                    // the border width. For example, COLUMN shows SeriesBarLabelFormat and hides
                    // SeriesPieLabelFormat.
                    case (int)JPCChartType.COLUMN2D:
                    case (int)JPCChartType.COLUMN:
                    case (int)JPCChartType.BAR:
                        {
                            SetBrowseProperty("LegendText", true);
                            SetBrowseProperty("SeriesBarLabelFormat", true);
                            SetBrowseProperty("SeriesBarLabelStyle", true);
                            SetBrowseProperty("SeriesBarToolTipFormat", true);
                            SetBrowseProperty("SeriesBorderWidth", false);
                            SetReadOnlyProperty("SeriesChartTypeStr", true);
                            SetBrowseProperty("SeriesDrawingStyle", true);
                            SetBrowseProperty("SeriesPieDrawingStyle", false);
                            SetBrowseProperty("SeriesPieLabelFormat", false);
                            SetBrowseProperty("SeriesPieLabelStyle", false);
                            SetBrowseProperty("SeriesPieLineColor", false);
                            SetBrowseProperty("SeriesPieToolTipFormat", false);
                            SetBrowseProperty("SeriesPointsColor", true);
                            SetBrowseProperty("SeriesPointWidth", true);
                            break;
                        }
                    // LINE shows the border width but hides the bar label style, the drawing
                    // style and the point width.
                    case (int)JPCChartType.LINE:
                        {
                            SetBrowseProperty("LegendText", true);
                            SetBrowseProperty("SeriesBarLabelFormat", true);
                            SetBrowseProperty("SeriesBarLabelStyle", false);
                            SetBrowseProperty("SeriesBarToolTipFormat", true);
                            SetBrowseProperty("SeriesBorderWidth", true);
                            SetReadOnlyProperty("SeriesChartTypeStr", true);
                            SetBrowseProperty("SeriesDrawingStyle", false);
                            SetBrowseProperty("SeriesPieDrawingStyle", false);
                            SetBrowseProperty("SeriesPieLabelFormat", false);
                            SetBrowseProperty("SeriesPieLabelStyle", false);
                            SetBrowseProperty("SeriesPieLineColor", false);
                            SetBrowseProperty("SeriesPieToolTipFormat", false);
                            SetBrowseProperty("SeriesPointsColor", true);
                            SetBrowseProperty("SeriesPointWidth", false);
                            break;
                        }
                    // COMBO_COLUMN_LINE is the only case that makes SeriesChartTypeStr editable. It
                    // is also one of only two cases, with LINE, that show SeriesBorderWidth.
                    case (int)JPCChartType.COMBO_COLUMN_LINE:
                        {
                            SetBrowseProperty("LegendText", true);
                            SetBrowseProperty("SeriesBarLabelFormat", true);
                            SetBrowseProperty("SeriesBarLabelStyle", true);
                            SetBrowseProperty("SeriesBarToolTipFormat", true);
                            SetBrowseProperty("SeriesBorderWidth", true);
                            SetReadOnlyProperty("SeriesChartTypeStr", false);
                            SetBrowseProperty("SeriesDrawingStyle", true);
                            SetBrowseProperty("SeriesPieDrawingStyle", false);
                            SetBrowseProperty("SeriesPieLabelFormat", false);
                            SetBrowseProperty("SeriesPieLabelStyle", false);
                            SetBrowseProperty("SeriesPieLineColor", false);
                            SetBrowseProperty("SeriesPieToolTipFormat", false);
                            SetBrowseProperty("SeriesPointsColor", true);
                            SetBrowseProperty("SeriesPointWidth", true);
                            break;
                        }
                    // Any value not listed above ends up here. This branch matches the COLUMN
                    // branch except that it hides SeriesDrawingStyle. No branch touches
                    // SeriesLabelForeColor or SeriesName.
                    default:
                        {
                            SetBrowseProperty("LegendText", true);
                            SetBrowseProperty("SeriesBarLabelFormat", true);
                            SetBrowseProperty("SeriesBarLabelStyle", true);
                            SetBrowseProperty("SeriesBarToolTipFormat", true);
                            SetBrowseProperty("SeriesBorderWidth", false);
                            SetReadOnlyProperty("SeriesChartTypeStr", true);
                            SetBrowseProperty("SeriesDrawingStyle", false);
                            SetBrowseProperty("SeriesPieDrawingStyle", false);
                            SetBrowseProperty("SeriesPieLabelFormat", false);
                            SetBrowseProperty("SeriesPieLabelStyle", false);
                            SetBrowseProperty("SeriesPieLineColor", false);
                            SetBrowseProperty("SeriesPieToolTipFormat", false);
                            SetBrowseProperty("SeriesPointsColor", true);
                            SetBrowseProperty("SeriesPointWidth", true);
                            break;
                        }
                }
            }
            get
            {
                // Returns the stored number only; the visibility work happens in the setter alone.
                return chartType;
            }
        }

        /// <summary>
        /// Stored without a range check, so zero or negative widths are kept as given.
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Data point line width"), Description("Data point line width")]
        public int SeriesBorderWidth
        {
            set
            {
                seriesBorderWidth = value;
            }
            get
            {
                return seriesBorderWidth;
            }
        }

        /// <summary>
        /// The declared ReadOnly(true) is the starting state that SetReadOnlyProperty later flips.
        /// DropListSelector is the UITypeEditor the grid opens for this property.
        /// </summary>
        [Editor(typeof(DropListSelector), typeof(UITypeEditor)), ReadOnly(true), Category("DataSeries"), DisplayName("Series chart type"), Description("Series chart type")]
        [RefreshProperties(RefreshProperties.All)]
        
        public string SeriesChartTypeStr
        {
            set
            {
                // Any string is accepted; nothing limits the value to the two names in
                // typeColumnLine.
                seriesChartTypeStr = value;
            }
            get
            {

                // Each read overwrites DropListSelector's static list and selected value with this
                // instance's data. The editor therefore shows whatever the grid read last. For
                // example, a value of "Line" gives the list {"Column", "Line"} with "Line"
                // selected.
                DropListSelector.strList = typeColumnLine;
                DropListSelector.selValue = seriesChartTypeStr;
                return seriesChartTypeStr;
            }
        }

        /// <summary>
        /// Holds the two names "Column" and "Line", taken from SeriesChartType. Field initializers
        /// run before any property getter, so the list is filled before the getter above hands it
        /// to DropListSelector.
        /// </summary>
        private string[] typeColumnLine = new string[] { SeriesChartType.Column.ToString(), SeriesChartType.Line.ToString() };


        [Browsable(true), Category("DataSeries"), DisplayName("Data point width"), Description("Relative data point width"), TypeConverter(typeof(BarChartPointWidthConverter))]
        public string SeriesPointWidth
        {
            set
            {
                // Stored as given, without parsing. A text that is not a number is kept as is.
                seriesPointWidth = value;
            }
            get
            {
                return seriesPointWidth;
            }
        }
        //Series labels
        [Browsable(true), Category("DataSeries"), DisplayName("Legend text"), Description("Legend text")]
        public string LegendText
        {
            set
            {
                legendText = value;
            }
            get
            {
                return legendText;
            }
        }

        /// <summary>
        /// Shown in the grid as read-only, so only code sets it. It has no initializer and stays
        /// null until that happens.
        /// </summary>
        [ReadOnly(true)]
        [Category("DataSeries"), DisplayName("Series name"), Description("Series name")]

        public string SeriesName
        {
            set
            {
                seriesName = value;
            }
            get
            {
                return seriesName;
            }
        }


        //BarChart label and tool tip
        [Browsable(true), Category("DataSeries"), DisplayName("Chart label format"),
        Description("Chart label format.\nPercentage= percentage\nValue1= Value{no decimal point}\nValue2= Value{2 decimal point}\n" +
                    "ValuePercentage1=value{no decimal point} and percentage\nValuePercentage2=value{2 decimal point} and percentage\n"),
        TypeConverter(typeof(BarChartLabelFormatConverter))]
        public string SeriesBarLabelFormat
        {
            set
            {
                // Starts as the name of BarChartLabelFormat.Percentage. The "\n" breaks in the
                // description put each listed choice on its own line in the grid's help text.
                seriesBarLabelFormat = value;
            }
            get
            {
                return seriesBarLabelFormat;
            }
        }

        /// <summary>
        /// The LINE branch hides this style but keeps the label format and tooltip format visible.
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Chart label style"), Description("Chart label style.\n"), TypeConverter(typeof(BarChartLabelStyleConverter))]
        public string SeriesBarLabelStyle
        {
            set
            {
                seriesBarLabelStyle = value;
            }
            get
            {
                return seriesBarLabelStyle;
            }
        }

        /// <summary>
        /// Uses the same converter as SeriesBarLabelFormat, so labels and tooltips take values of
        /// the same kind. Both default to the Percentage name.
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Chart tooltip format"),
        Description("Chart tooltip format.\nPercentage= percentage\nValue1= Value{no decimal point}\nValue2= Value{2 decimal point}\n" +
                    "ValuePercentage1=value{no decimal point} and percentage\nValuePercentage2=value{2 decimal point} and percentage\n"),
        TypeConverter(typeof(BarChartLabelFormatConverter))]
        public string SeriesBarToolTipFormat
        {
            set
            {
                seriesBarToolTipFormat = value;
            }
            get
            {
                return seriesBarToolTipFormat;
            }
        }
        // Drawing style
        [Browsable(true), Category("DataSeries"), DisplayName("Bar chart drawing style"), Description("Bar chart drawing style"), TypeConverter(typeof(BarChartDrawingStyleConverter))]
        public string SeriesDrawingStyle
        {
            // The backing field seriesDrawingStyle is public, so code can change this value
            // without going through the setter. The default is "Cylinder".
            set
            {
                seriesDrawingStyle = value;
            }
            get
            {
                return seriesDrawingStyle;
            }
        }

        //Label forecolor
        [Browsable(true), Category("DataSeries"), DisplayName("Text label color"), Description("Text label color")]
        public Color SeriesLabelForeColor
        {
            // No ChartType branch hides this color, so it stays in the grid for every chart type.
            // It defaults to red.
            set
            {
                seriesLabelForeColor = value;
            }
            get
            {
                return seriesLabelForeColor;
            }
        }
        // bar and line Point color 
        [Browsable(true), Category("DataSeries"), DisplayName("Bar/Line color"), Description("Bar or line color")]
        public Color SeriesPointsColor
        {
            // Among the branches, only PIE and DOUGHTNUT hide this color. Bar, line and the
            // default case all show it.
            set
            {
                seriesPointsColor = value;
            }
            get
            {
                return seriesPointsColor;
            }
        }

        /// <summary>
        /// Looks up the named property's descriptor, takes the BrowsableAttribute object it reports
        /// and overwrites its private flag. TypeDescriptor caches attributes per type, so the
        /// change shows up for every instance, not only this one.
        /// </summary>
        private void SetBrowseProperty(string pProp, bool pBool)
        {
            // pProp must name a public property of the runtime type. For any other name the
            // indexer gives null, and the next line throws NullReferenceException.
            PropertyDescriptor des = TypeDescriptor.GetProperties(GetType())[pProp];

            BrowsableAttribute browse = (BrowsableAttribute)des.Attributes[typeof(BrowsableAttribute)];
            // This reaches a non-public field by name, so it depends on how the framework
            // implements BrowsableAttribute: .NET names it "browsable", Mono keeps the Browsable
            // property's backing field. If neither is there, fieldInfo is null and SetValue throws.
            System.Reflection.FieldInfo fieldInfo = browse.GetType().GetField("browsable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                ?? browse.GetType().GetField("<Browsable>k__BackingField", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Only the attribute's flag is written; no event is raised. A grid sees the change
            // only when it re-reads the properties, which is the reason ChartType carries
            // RefreshProperties.All.
            fieldInfo.SetValue(browse, pBool);
        }

        /// <summary>
        /// Works like SetBrowseProperty, but on the private "isReadOnly" field of
        /// ReadOnlyAttribute (under Mono, the IsReadOnly property's backing field). The change is likewise shared by every instance of this type.
        /// </summary>
        private void SetReadOnlyProperty(string pProp, bool pBool)
        {
            // The same name rule applies as in SetBrowseProperty. In practice only
            // SeriesChartTypeStr is passed, and it declares ReadOnly(true).
            PropertyDescriptor des = TypeDescriptor.GetProperties(GetType())[pProp];
            ReadOnlyAttribute readOnly = (ReadOnlyAttribute)des.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo fieldInfo = readOnly.GetType().GetField("isReadOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                ?? readOnly.GetType().GetField("<IsReadOnly>k__BackingField", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            // For example, the COMBO_COLUMN_LINE branch passes false, so the grid lets the user
            // pick "Column" or "Line" for this series through DropListSelector.
            fieldInfo.SetValue(readOnly, pBool);
        }


        /// <summary>
        /// Defaults to "Default". Only the PIE and DOUGHTNUT branches make it visible.
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Chart drawing style"), Description("Chart drawing style"), TypeConverter(typeof(PieChartDrawingStyleConverter))]
        public string SeriesPieDrawingStyle
        {
            set
            {
                seriesPieDrawingStyle = value;
            }
            get
            {
                return seriesPieDrawingStyle;
            }
        }

        /// <summary>
        /// The description offers more choices than the bar format does, including label-based
        /// entries, and PieChartLabelFormatConverter edits the value.
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Chart label format"),
         Description("Chart label format.\nLabel= label only \nLabelPercentage= label and percentage\nLabelValue1= label and value{no decimal point}\nLabelValue2= label and value{2 decimal point}\n" +
                     "Value1= Value{no decimal point}\nValue2= Value{2 decimal point}\nPercentage= percentage\n" +
                    "ValuePercentage1=value{no decimal point} and percentage\nValuePercentage2=value{2 decimal point} and percentage\n"),
         TypeConverter(typeof(PieChartLabelFormatConverter))]
        public string SeriesPieLabelFormat
        {
            set
            {
                // The value is stored as given; it starts as the name of
                // PieChartLabelFormat.Default.
                seriesPieLabelFormat = value;
            }
            get
            {
                return seriesPieLabelFormat;
            }
        }

        /// <summary>
        /// Defaults to "Inside". Nothing here enforces the link to SeriesPieLineColor that its
        /// description mentions.
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Chart label style"), Description("Chart label style"), TypeConverter(typeof(PieChartLabelStyleConverter))]
        public string SeriesPieLabelStyle
        {
            set
            {
                seriesPieLabelStyle = value;
            }
            get
            {
                return seriesPieLabelStyle;
            }
        }

        /// <summary>
        /// The description says this applies only when the pie label style is outside. The value is
        /// a color name in text, edited through GalteVex.ColorConverter, and it defaults to "Blue".
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Chart label connect line color"), Description("Chart label connect line color.  valid only if label style=outside"),
         TypeConverter(typeof(GalteVex.ColorConverter))]
        public string SeriesPieLineColor
        {
            set
            {
                seriesPieLineColor = value;
            }
            get
            {
                return seriesPieLineColor;
            }
        }

        /// <summary>
        /// Uses the same converter as SeriesPieLabelFormat, so pie labels and pie tooltips take
        /// values of the same kind.
        /// </summary>
        [Browsable(true), Category("DataSeries"), DisplayName("Chart tooltip format"),
        Description("Chart tooltip format.\nLabel= label only \nLabelPercentage= label and percentage\nLabelValue1= label and value{no decimal point}\nLabelValue2= label and value{2 decimal point}\n" +
                    "Value1= Value{no decimal point}\nValue2= Value{2 decimal point}\nPercentage= percentage\n" +
                    "ValuePercentage1=value{no decimal point} and percentage\nValuePercentage2=value{2 decimal point} and percentage\n"),
        TypeConverter(typeof(PieChartLabelFormatConverter))]
        public string SeriesPieToolTipFormat
        {
            set
            {
                // The value is stored without checks; it starts as the name of
                // PieChartLabelFormat.Default, the same default as the pie label format.
                seriesPieToolTipFormat = value;
            }
            get
            {
                return seriesPieToolTipFormat;
            }
        }

    }
}
