/*
 * Shows chart settings in a docked property grid and keeps two models in step: chartDataIn holds
 * the chart's settings and data arrays, and barChartProp is the object the grid edits. On load,
 * InitChartGrid copies chartDataIn into barChartProp through SetBarChartProp and binds it to the
 * grid. Grid edits arrive in chartPropertyGrid_PropertyValueChanged, which treats chart type,
 * background image, data point count and series count specially and writes results back into both
 * models. The constructor subscribes to static events of DataSeriesEditor and ChartAxisEditor, so
 * edits made in those editors also raise the public valuechanged flag. chartDataIn must therefore
 * be filled before the window loads or InitChartGrid is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;
using System.Net.Sockets;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using GalteVex;
using System.Windows.Forms.DataVisualization.Charting;

namespace TelriNo
{
    public partial class ChartProperty : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Set to true by grid edits and by the two editor events; this class never sets it back to
        /// false, so clearing it is left to the code that reads it.
        /// </summary>
        public bool valuechanged;
        /// <summary>
        /// Used here only for ConvertToInt on the text of old and new grid values.
        /// </summary>
        GalteVexity GalteVexity = new GalteVexity();
        /// <summary>
        /// Used here only for CheckImageFile when the background image property changes.
        /// </summary>
        LORVOFENChart LORVOFENChart = new LORVOFENChart();

        /// <summary>
        /// The object bound to the grid. SetBarChartProp rebuilds its DataSeries and Axes lists,
        /// and ChangeChartType and the change handler keep them in step with chartDataIn.
        /// </summary>
        public BarChartProp barChartProp = new BarChartProp();
        /// <summary>
        /// Source of all settings. Its per-series arrays (LegendText, SeriesBarColor,
        /// SeriesPointWidth, SeriesChartType) are indexed by series position, and xValue by row and
        /// point, so they need room up to the largest series and point counts used below.
        /// </summary>
        public chartData chartDataIn = new chartData();

        /// <summary>
        /// The designer setup must run before the grid can be used; the three subscriptions are on
        /// static events, so each constructed window attaches its own handlers and nothing here
        /// detaches them.
        /// </summary>
        public ChartProperty()
        {
            InitializeComponent();
            DataSeriesEditor.DataSeriesEditorClosed += new global::TelriNo.DataSeriesEditor.DataSeriesEditorClosedEventHandler(DataSeriesEditor_FormClosed);
            DataSeriesEditor.DataSeriesEditorValueChanged += new global::TelriNo.DataSeriesEditor.DataSeriesEditorValueChangedEventHandler(DataSeriesEditor_ValueChanged);
            ChartAxisEditor.ChartAxisEditorValueChanged += new TelriNo.ChartAxisEditor.ChartAxisEditorValueChangedEventHandler(ChartAxisEditor_ValueChanged);

        }

        private void DataSeriesEditor_FormClosed(object s, FormClosedEventArgs e)
        {

        }
        /// <summary>
        /// Any value change in the data series editor marks the chart as changed.
        /// </summary>
        private void DataSeriesEditor_ValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            valuechanged = true;
        }
        /// <summary>
        /// Any value change in the axis editor marks the chart as changed as well.
        /// </summary>
        private void ChartAxisEditor_ValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            valuechanged = true;
        }

        /// <summary>
        /// Each listed chart type takes the same path: copy chartDataIn into barChartProp, then
        /// bind it to the grid, which makes the grid read the object again. For a type not listed
        /// here, such as PIE_100 or Scatter, nothing is copied and the grid keeps the object it
        /// already had.
        /// </summary>
        public void InitChartGrid()
        {
            if (chartDataIn.charttype == (int)JPCChartType.COLUMN2D)
            {
                SetBarChartProp();
                chartPropertyGrid.SelectedObject = barChartProp;
            }
            else if (chartDataIn.charttype == (int)JPCChartType.PIE)
            {
                SetBarChartProp();
                chartPropertyGrid.SelectedObject = barChartProp;
            }
            if (chartDataIn.charttype == (int)JPCChartType.COLUMN)
            {
                SetBarChartProp();
                chartPropertyGrid.SelectedObject = barChartProp;
            }
            else if (chartDataIn.charttype == (int)JPCChartType.DOUGHTNUT)
            {
                SetBarChartProp();
                chartPropertyGrid.SelectedObject = barChartProp;
            }
            else if (chartDataIn.charttype == (int)JPCChartType.BAR)
            {
                SetBarChartProp();
                chartPropertyGrid.SelectedObject = barChartProp;
            }
            else if (chartDataIn.charttype == (int)JPCChartType.LINE)
            {
                SetBarChartProp();
                chartPropertyGrid.SelectedObject = barChartProp;
            }
            else if (chartDataIn.charttype == (int)JPCChartType.COMBO_COLUMN_LINE)
            {
                SetBarChartProp();
                chartPropertyGrid.SelectedObject = barChartProp;
            }
        }

        /// <summary>
        /// Maps the grid's chart type text to a JPCChartType value and stores both in chartDataIn,
        /// then copies type, text and series count to barChartProp and retypes each series to
        /// match. If the text matches no case, chartDataIn keeps its old type and the loop
        /// reapplies that type.
        /// </summary>
        public void ChangeChartType(string pOldVal, string pChartType)
        {
            //parse oldValue and chart type
            switch (pChartType)
            {
                // Labels are compared exactly and case-sensitively with the value text the grid
                // passes in.
                case "Bar":
                    chartDataIn.charttype = (int)JPCChartType.BAR;   //Bar 
                    chartDataIn.ChartTypeStr = pChartType;
                    break;
                case "Column":
                    chartDataIn.charttype = (int)JPCChartType.COLUMN;   //col
                    chartDataIn.ChartTypeStr = pChartType;
                    break;
                case "Doughtnut":
                    chartDataIn.charttype = (int)JPCChartType.DOUGHTNUT;    //dough
                    chartDataIn.ChartTypeStr = pChartType;
                    // Doughnut, like pie below, forces the series count to 1, so the retyping loop
                    // touches only the first series and barChartProp.DataSeriesNo becomes 1; extra
                    // entries in the DataSeries list are not removed here.
                    chartDataIn.DataSeriesNo = 1;
                    break;
                case "Line":
                    chartDataIn.charttype = (int)JPCChartType.LINE;     //line
                    chartDataIn.ChartTypeStr = pChartType;
                    break;
                case "Pie":
                    chartDataIn.charttype = (int)JPCChartType.PIE;
                    chartDataIn.ChartTypeStr = pChartType;
                    chartDataIn.DataSeriesNo = 1;
                    break;
                case "ComboColumnLine":
                    chartDataIn.charttype = (int)JPCChartType.COMBO_COLUMN_LINE;
                    chartDataIn.ChartTypeStr = pChartType;
                    break;
            }

            barChartProp.ChartType = chartDataIn.charttype;
            barChartProp.ChartTypeStr = chartDataIn.ChartTypeStr;
            barChartProp.DataSeriesNo = chartDataIn.DataSeriesNo;
            // Indexes barChartProp.DataSeries[i] directly, so the list must already hold at least
            // DataSeriesNo entries, as SetBarChartProp and the series count handler leave it.
            for (int i = 0; i < chartDataIn.DataSeriesNo; i++)
            {
                switch (chartDataIn.charttype)
                {
                    case (int)JPCChartType.COLUMN2D:
                        barChartProp.DataSeries[i].SeriesChartType = SeriesChartType.Column;
                        barChartProp.DataSeries[i].SeriesChartTypeStr = barChartProp.DataSeries[i].SeriesChartType.ToString();
                        barChartProp.DataSeries[i].ChartType = chartDataIn.charttype;
                        break;
                    case (int)JPCChartType.PIE:
                        barChartProp.DataSeries[i].SeriesChartType = SeriesChartType.Pie;
                        barChartProp.DataSeries[i].SeriesChartTypeStr = barChartProp.DataSeries[i].SeriesChartType.ToString();
                        barChartProp.DataSeries[i].ChartType = chartDataIn.charttype;
                        break;
                    case (int)JPCChartType.COLUMN:
                        barChartProp.DataSeries[i].SeriesChartType = SeriesChartType.Column;
                        barChartProp.DataSeries[i].SeriesChartTypeStr = barChartProp.DataSeries[i].SeriesChartType.ToString();
                        barChartProp.DataSeries[i].ChartType = chartDataIn.charttype;
                        break;
                    case (int)JPCChartType.DOUGHTNUT:
                        barChartProp.DataSeries[i].SeriesChartType = SeriesChartType.Doughnut;
                        barChartProp.DataSeries[i].SeriesChartTypeStr = barChartProp.DataSeries[i].SeriesChartType.ToString();
                        barChartProp.DataSeries[i].ChartType = chartDataIn.charttype;
                        break;
                    case (int)JPCChartType.BAR:
                        barChartProp.DataSeries[i].SeriesChartType = SeriesChartType.Bar;
                        barChartProp.DataSeries[i].SeriesChartTypeStr = barChartProp.DataSeries[i].SeriesChartType.ToString();
                        barChartProp.DataSeries[i].ChartType = chartDataIn.charttype;
                        break;
                    case (int)JPCChartType.LINE:
                        barChartProp.DataSeries[i].SeriesChartType = SeriesChartType.Line;
                        barChartProp.DataSeries[i].SeriesChartTypeStr = barChartProp.DataSeries[i].SeriesChartType.ToString();
                        barChartProp.DataSeries[i].ChartType = chartDataIn.charttype;
                        break;
                    case (int)JPCChartType.COMBO_COLUMN_LINE:
                        // In combo mode each series may be either column or line, so an existing
                        // Column or Line choice is kept and any other type is reset to Column.
                        // Switching from a Line chart keeps the series as Line; switching from a
                        // Bar chart turns them into Column.
                        if (barChartProp.DataSeries[i].SeriesChartType != SeriesChartType.Column && barChartProp.DataSeries[i].SeriesChartType != SeriesChartType.Line)
                        {
                            barChartProp.DataSeries[i].SeriesChartType = SeriesChartType.Column;
                            barChartProp.DataSeries[i].SeriesChartTypeStr = barChartProp.DataSeries[i].SeriesChartType.ToString();
                            barChartProp.DataSeries[i].ChartType = chartDataIn.charttype;
                        }
                        break;
                    // These types leave the series type as it was, and the line after the switch
                    // still copies it back.
                    case (int)JPCChartType.PIE_100:
                        break;
                    case (int)JPCChartType.Scatter:
                        break;
                    case (int)JPCChartType.BUBBLE:
                        break;
                    case (int)JPCChartType.DOUGHTNUT_100:
                        break;
                }
                // Copies the type back so chartDataIn matches the grid object; SetBarChartProp
                // reads this array, so a later rebuild keeps the new types.
                chartDataIn.SeriesChartType[i] = barChartProp.DataSeries[i].SeriesChartType;
            }
        }

        /// <summary>
        /// Wired to Load in the designer, so the grid is filled when the window is first shown.
        /// </summary>
        private void ChartPropertyMDI_Load(object sender, EventArgs e)
        {
            InitChartGrid();
        }


        /// <summary>
        /// Dispatches on the property's display label, so these strings must match the labels the
        /// grid shows for barChartProp. The grid has already written the new value into
        /// barChartProp, so the default case only marks the change; the special cases adjust
        /// related state in both models.
        /// </summary>
        private void chartPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            double ds = 0, dsx = 0;
            int oldVal = 0;
            // The sender is taken as the grid so it can be redrawn after a chart type change
            // alters other properties.
            PropertyGrid tmpS = (PropertyGrid)s;
            switch (e.ChangedItem.Label)
            {
                case "Chart type":
                    if (e.OldValue.ToString() != e.ChangedItem.Value.ToString())
                    {
                        ChangeChartType(e.OldValue.ToString(), e.ChangedItem.Value.ToString());
                        valuechanged = true;
                        // Redraws so the grid shows the series count and series types that
                        // ChangeChartType just changed.
                        tmpS.Refresh();
                    }
                    break;
                case "Background image":
                    // Hands the new image path to CheckImageFile; the change is marked whatever
                    // that call does with it.
                    LORVOFENChart.CheckImageFile(0, e.ChangedItem.Value.ToString(), 1);
                    valuechanged = true;
                    break;
                case "Data points":
                    if (e.OldValue.ToString() != e.ChangedItem.Value.ToString())
                    {
                        oldVal = GalteVexity.ConvertToInt(e.OldValue.ToString());
                        int nVal = GalteVexity.ConvertToInt(e.ChangedItem.Value.ToString());
                        // A count above GlobalVar.MaxDataSeriesElement is capped, and the capped
                        // value is written back through the property descriptor so the grid object
                        // holds it too.
                        if (nVal > GlobalVar.MaxDataSeriesElement)
                        {
                            nVal = GlobalVar.MaxDataSeriesElement;
                            e.ChangedItem.PropertyDescriptor.SetValue(chartPropertyGrid.SelectedObject, nVal);
                        }
                        // The step between new points is the gap between the last two x values of
                        // the first row. For example, 6.0 and 8.0 give ds = 2 and dsx = 8. With
                        // fewer than 2 old points ds stays 0.
                        if (oldVal >= 2)
                        {
                            ds = chartDataIn.xValue[0, oldVal - 1] - chartDataIn.xValue[0, oldVal - 2];
                            dsx = chartDataIn.xValue[0, oldVal - 1];
                        }
                        // Only growth touches xValue, and only row 0. Continuing the example above
                        // with oldVal 4 and nVal 6, points 4 and 5 get 10 and 12. When ds is not
                        // positive (fewer than 2 old points, or x values that do not rise) the new
                        // entries are left as they were; shrinking leaves the array unchanged.
                        if (oldVal < nVal)
                        {
                            for (int j = oldVal; j < nVal; j++)
                            {
                                if (ds > 0)
                                {
                                    chartDataIn.xValue[0, j] = dsx + ds;
                                    dsx = chartDataIn.xValue[0, j];
                                }
                            }
                        }

                        // Marked changed even when the new count was capped.
                        valuechanged = true;
                    }
                    break;
                case "Number of data series":
                    if (e.OldValue.ToString() != e.ChangedItem.Value.ToString())
                    {
                        // Unlike the data points case, the flag is raised before the cap is
                        // checked.
                        oldVal = GalteVexity.ConvertToInt(e.OldValue.ToString());
                        int nVal = GalteVexity.ConvertToInt(e.ChangedItem.Value.ToString());
                        valuechanged = true;
                        // A count above GlobalVar.MaxDataSeries is capped and written back to the
                        // grid object, as with data points.
                        if (nVal > GlobalVar.MaxDataSeries)
                        {
                            nVal = GlobalVar.MaxDataSeries;
                            e.ChangedItem.PropertyDescriptor.SetValue(chartPropertyGrid.SelectedObject, nVal);
                        }
                        // The test uses the old value's text "1", so it fires only when growing
                        // from a single series. Only barChartProp's type is changed;
                        // chartDataIn.charttype stays COLUMN2D.
                        if (e.OldValue.ToString() == "1" && nVal > 1 && chartDataIn.charttype == (int)JPCChartType.COLUMN2D && barChartProp.ChartType == (int)JPCChartType.COLUMN2D)
                        {
                            barChartProp.ChartType = (int)JPCChartType.COLUMN;
                        }
                        // Appends series oldVal through nVal-1, named "Series" plus a 1-based
                        // number; growing from 2 to 4 adds Series3 and Series4. Add must put each
                        // entry at index k, so the list length has to equal oldVal on entry.
                        // Colour and width come from chartDataIn at index k, and only colour
                        // column 0 is used.
                        if (oldVal < nVal)
                        {
                            for (int k = oldVal; k < nVal; k++)
                            {
                                chartDataIn.LegendText[k] = "Series" + (k + 1).ToString();
                                barChartProp.DataSeries.Add(new ChartDataSeries());
                                barChartProp.DataSeries[k].LegendText = chartDataIn.LegendText[k];
                                barChartProp.DataSeries[k].SeriesName = chartDataIn.LegendText[k];
                                barChartProp.DataSeries[k].SeriesPointsColor = chartDataIn.SeriesBarColor[k, 0];
                                barChartProp.DataSeries[k].SeriesPointWidth = chartDataIn.SeriesPointWidth[k];
                                // The per-series type follows the chart type: Column for COLUMN
                                // and combo, Bar for BAR, Line for LINE. Pie, doughnut and
                                // COLUMN2D series get no type assignment in this loop.
                                if (chartDataIn.charttype == (int)JPCChartType.COLUMN || chartDataIn.charttype == (int)JPCChartType.BAR)
                                {
                                    if (chartDataIn.charttype == (int)JPCChartType.COLUMN)
                                    {
                                        barChartProp.DataSeries[k].SeriesChartType = SeriesChartType.Column;
                                    }
                                    else if (chartDataIn.charttype == (int)JPCChartType.BAR)
                                    {
                                        barChartProp.DataSeries[k].SeriesChartType = SeriesChartType.Bar;
                                    }
                                    else
                                        barChartProp.DataSeries[k].SeriesChartType = SeriesChartType.Column;
                                }
                                else if (chartDataIn.charttype == (int)JPCChartType.LINE)
                                {
                                    barChartProp.DataSeries[k].SeriesChartType = SeriesChartType.Line;
                                }
                                else if (chartDataIn.charttype == (int)JPCChartType.COMBO_COLUMN_LINE)
                                {
                                    barChartProp.DataSeries[k].SeriesChartType = SeriesChartType.Column;
                                }
                                // Text and owning chart type are set on each new series the same
                                // way ChangeChartType sets them.
                                barChartProp.DataSeries[k].SeriesChartTypeStr = barChartProp.DataSeries[k].SeriesChartType.ToString();
                                barChartProp.DataSeries[k].ChartType = chartDataIn.charttype;
                            }
                        }
                        // Column, bar, line and combo charts drop trailing series here, so the
                        // list again holds nVal entries.
                        if (oldVal > nVal)
                        {
                            // RemoveRange(nVal, oldVal - nVal) drops indexes nVal to oldVal-1;
                            // going from 5 to 3 removes entries 3 and 4. For pie, doughnut and
                            // other types the list keeps its old length.
                            if (chartDataIn.charttype == (int)JPCChartType.COLUMN || chartDataIn.charttype == (int)JPCChartType.COLUMN2D || chartDataIn.charttype == (int)JPCChartType.BAR)
                            {
                                barChartProp.DataSeries.RemoveRange(nVal, oldVal - nVal);
                            }
                            else if (chartDataIn.charttype == (int)JPCChartType.LINE || chartDataIn.charttype == (int)JPCChartType.COMBO_COLUMN_LINE)
                            {
                                barChartProp.DataSeries.RemoveRange(nVal, oldVal - nVal);
                            }
                        }
                    }
                    break;
                default:
                    valuechanged = true;
                    break;
            }
        }

        /// <summary>
        /// Copies every chart-level setting from chartDataIn to barChartProp, then rebuilds the
        /// DataSeries and Axes lists with new objects. Any entries added to those lists since the
        /// last call are discarded, so series edits must already be in chartDataIn before this
        /// runs.
        /// </summary>
        public void SetBarChartProp()
        {
            barChartProp.FileName = chartDataIn.FileName;
            barChartProp.ChartType = chartDataIn.charttype;
            barChartProp.ChartTypeStr = chartDataIn.ChartTypeStr;
            barChartProp.AntiAliasing = chartDataIn.AntiAliasing;
            barChartProp.Title = chartDataIn.title;
            barChartProp.TitleAlignment = chartDataIn.TitleAlignment;
            barChartProp.TitleDocking = chartDataIn.TitleDocking;
            barChartProp.TitleFont = chartDataIn.TitleFont;
            barChartProp.TitleForeColor = chartDataIn.TitleForeColor;
            barChartProp.ChartBackColor = chartDataIn.ChartBackColor;
            barChartProp.ChartBackHatchStyle = chartDataIn.ChartBackHatchStyle;
            barChartProp.ChartBackSecondaryColor = chartDataIn.ChartBackSecondaryColor;
            barChartProp.ChartBackGradientStyle = chartDataIn.ChartBackGradientStyle;
            barChartProp.ChartBackImage = chartDataIn.ChartBackImage;
            barChartProp.ChartBackImageAlignment = chartDataIn.ChartBackImageAlignment;
            barChartProp.ChartBackImageTransparentColor = chartDataIn.ChartBackImageTransparentColor;
            barChartProp.ChartBackImageWrapMode = chartDataIn.ChartBackImageWrapMode;
            barChartProp.ChartBorderlineColor = chartDataIn.ChartBorderlineColor;
            barChartProp.ChartBorderlineWidth = chartDataIn.ChartBorderlineWidth;
            barChartProp.ChartBorderSkinSkinStyle = chartDataIn.ChartBorderSkinSkinStyle;
            barChartProp.ChartHeight = chartDataIn.ChartHeight;
            barChartProp.ChartWidth = chartDataIn.ChartWidth;
            barChartProp.ChartAreaBackColor = chartDataIn.ChartAreaBackColor;
            barChartProp.ChartAreaBackSecondaryColor = chartDataIn.ChartAreaBackSecondaryColor;
            barChartProp.ChartAreaBackGradientStyle = chartDataIn.ChartAreaBackGradientStyle;
            barChartProp.ChartAreaBackImage = chartDataIn.ChartAreaBackImage;
            barChartProp.ChartAreaBackImageAlignment = chartDataIn.ChartAreaBackImageAlignment;
            barChartProp.ChartAreaBackImageTransparentColor = chartDataIn.ChartAreaBackImageTransparentColor;
            barChartProp.ChartAreaBackImageWrapMode = chartDataIn.ChartAreaBackImageWrapMode;
            barChartProp.ChartAreaBorderColor = chartDataIn.ChartAreaBorderColor;
            barChartProp.ChartAreaBorderWidth = chartDataIn.ChartAreaBorderWidth;

            barChartProp.Area3DStyleEnable3D = chartDataIn.Area3DStyleEnable3D;
            barChartProp.Area3DStyleInclination = chartDataIn.Area3DStyleInclination;
            barChartProp.Area3DStyleIsClustered = chartDataIn.Area3DStyleIsClustered;
            barChartProp.Area3DStyleIsRightAngleAxes = chartDataIn.Area3DStyleIsRightAngleAxes;
            barChartProp.Area3DStyleLightStyle = chartDataIn.Area3DStyleLightStyle;
            barChartProp.Area3DStylePerspective = chartDataIn.Area3DStylePerspective;
            barChartProp.Area3DStylePointDepth = chartDataIn.Area3DStylePointDepth;
            barChartProp.Area3DStylePointGapDepth = chartDataIn.Area3DStylePointGapDepth;
            barChartProp.Area3DStyleRotation = chartDataIn.Area3DStyleRotation;
            barChartProp.Area3DStyleWallWidth = chartDataIn.Area3DStyleWallWidth;

            barChartProp.SeriesIsValueShownAsLabel = chartDataIn.SeriesIsValueShownAsLabel;
            barChartProp.YIndex = chartDataIn.yIndex;
            barChartProp.DataSeriesNo = chartDataIn.DataSeriesNo;
            barChartProp.LegendEnabled = chartDataIn.LegendEnabled;
            barChartProp.LegendDocking = chartDataIn.LegendDocking;
            barChartProp.LegendTitle = chartDataIn.LegendTitle;
            // Clearing before adding makes the list length equal DataSeriesNo; the loop counts
            // from 1 and uses i - 1 as the index, so a count of 0 leaves an empty list.
            barChartProp.DataSeries.Clear();
            for (int i = 1; i <= chartDataIn.DataSeriesNo; i++)
            {
                barChartProp.DataSeries.Add(new ChartDataSeries());
                barChartProp.DataSeries[i - 1].LegendText = chartDataIn.LegendText[i - 1];
                barChartProp.DataSeries[i - 1].SeriesBarLabelFormat = chartDataIn.SeriesBarLabelFormat[i - 1];
                barChartProp.DataSeries[i - 1].SeriesBarLabelStyle = chartDataIn.SeriesBarLabelStyle[i - 1];
                barChartProp.DataSeries[i - 1].SeriesBarToolTipFormat = chartDataIn.SeriesBarToolTipFormat[i - 1];
                barChartProp.DataSeries[i - 1].SeriesDrawingStyle = chartDataIn.SeriesDrawingStyle[i - 1];
                // SeriesName reuses the legend text, so each series starts with its name equal to
                // its legend entry.
                barChartProp.DataSeries[i - 1].SeriesName = chartDataIn.LegendText[i - 1];
                // Only column 0 of SeriesBarColor is read, giving one colour for all points of the
                // series.
                barChartProp.DataSeries[i - 1].SeriesPointsColor = chartDataIn.SeriesBarColor[i - 1, 0];
                barChartProp.DataSeries[i - 1].SeriesPointWidth = chartDataIn.SeriesPointWidth[i - 1];
                barChartProp.DataSeries[i - 1].SeriesLabelForeColor = chartDataIn.SeriesLabelForeColor[i - 1];
                barChartProp.DataSeries[i - 1].SeriesChartType = chartDataIn.SeriesChartType[i - 1];
                // The text is the enum name, so SeriesChartType.Column gives "Column".
                barChartProp.DataSeries[i - 1].SeriesChartTypeStr = chartDataIn.SeriesChartType[i - 1].ToString();
                barChartProp.DataSeries[i - 1].ChartType = chartDataIn.charttype;
                barChartProp.DataSeries[i - 1].SeriesBorderWidth = chartDataIn.SeriesBorderWidth[i - 1];
                //pie
                barChartProp.DataSeries[i - 1].SeriesPieDrawingStyle = chartDataIn.SeriesPieDrawingStyle[i - 1];
                barChartProp.DataSeries[i - 1].SeriesPieLabelFormat = chartDataIn.SeriesPieLabelFormat[i - 1];
                barChartProp.DataSeries[i - 1].SeriesPieLabelStyle = chartDataIn.SeriesPieLabelStyle[i - 1];
                barChartProp.DataSeries[i - 1].SeriesPieLineColor = chartDataIn.SeriesPieLineColor[i - 1];
                barChartProp.DataSeries[i - 1].SeriesPieToolTipFormat = chartDataIn.SeriesPieToolTipFormat[i - 1];
            }
            // Rebuilt as exactly two entries, with index 0 always the X axis and index 1 always
            // the Y axis.
            barChartProp.Axes.Clear();
            barChartProp.Axes.Add(new ChartAxisPropGrid());
            barChartProp.Axes[0].ChartType = chartDataIn.charttype;
            barChartProp.Axes[0].AxisName = "Axis-X";
            // The grid's Enabled field is given the text form of AxisX.Enabled rather than the
            // value itself.
            barChartProp.Axes[0].Enabled = chartDataIn.AxisX.Enabled.ToString();
            barChartProp.Axes[0].Title = chartDataIn.AxisX.Title;
            barChartProp.Axes[0].TitleFont = chartDataIn.AxisX.TitleFont;
            barChartProp.Axes[0].TitleForeColor = chartDataIn.AxisX.TitleForeColor;
            barChartProp.Axes[0].LineColor = chartDataIn.AxisX.LineColor;

            barChartProp.Axes[0].LabelStyleEnabled = chartDataIn.AxisX.LabelStyleEnabled;
            barChartProp.Axes[0].LabelStyleFont = chartDataIn.AxisX.LabelStyleFont;
            barChartProp.Axes[0].LabelStyleForeColor = chartDataIn.AxisX.LabelStyleForeColor;
            barChartProp.Axes[0].LabelStyleAngle = chartDataIn.AxisX.LabelStyleAngle;

            barChartProp.Axes[0].MajorGridEnabled = chartDataIn.AxisX.MajorGridEnabled;
            barChartProp.Axes[0].MajorGridLineColor = chartDataIn.AxisX.MajorGridLineColor;
            barChartProp.Axes[0].MajorGridLineDashStyle = chartDataIn.AxisX.MajorGridLineDashStyle;
            barChartProp.Axes[0].MajorGridLineWidth = chartDataIn.AxisX.MajorGridLineWidth;
            
            barChartProp.Axes[0].MinorGridEnabled = chartDataIn.AxisX.MinorGridEnabled;
            barChartProp.Axes[0].MinorGridLineColor = chartDataIn.AxisX.MinorGridLineColor;
            barChartProp.Axes[0].MinorGridLineDashStyle = chartDataIn.AxisX.MinorGridLineDashStyle;
            barChartProp.Axes[0].MinorGridLineWidth = chartDataIn.AxisX.MinorGridLineWidth;

            // The Y axis entry is filled field by field in the same order as the X axis, reading
            // from chartDataIn.AxisY.
            barChartProp.Axes.Add(new ChartAxisPropGrid());
            barChartProp.Axes[1].ChartType = chartDataIn.charttype;
            barChartProp.Axes[1].AxisName = "Axis-Y";
            barChartProp.Axes[1].Enabled = chartDataIn.AxisY.Enabled.ToString();
            barChartProp.Axes[1].Title = chartDataIn.AxisY.Title;
            barChartProp.Axes[1].TitleFont = chartDataIn.AxisY.TitleFont;
            barChartProp.Axes[1].TitleForeColor = chartDataIn.AxisY.TitleForeColor;
            barChartProp.Axes[1].LineColor = chartDataIn.AxisY.LineColor;

            barChartProp.Axes[1].LabelStyleEnabled = chartDataIn.AxisY.LabelStyleEnabled;
            barChartProp.Axes[1].LabelStyleFont = chartDataIn.AxisY.LabelStyleFont;
            barChartProp.Axes[1].LabelStyleForeColor = chartDataIn.AxisY.LabelStyleForeColor;
            barChartProp.Axes[1].LabelStyleAngle = chartDataIn.AxisY.LabelStyleAngle;

            barChartProp.Axes[1].MajorGridEnabled = chartDataIn.AxisY.MajorGridEnabled;
            barChartProp.Axes[1].MajorGridLineColor = chartDataIn.AxisY.MajorGridLineColor;
            barChartProp.Axes[1].MajorGridLineDashStyle = chartDataIn.AxisY.MajorGridLineDashStyle;
            barChartProp.Axes[1].MajorGridLineWidth = chartDataIn.AxisY.MajorGridLineWidth;

            barChartProp.Axes[1].MinorGridEnabled = chartDataIn.AxisY.MinorGridEnabled;
            barChartProp.Axes[1].MinorGridLineColor = chartDataIn.AxisY.MinorGridLineColor;
            barChartProp.Axes[1].MinorGridLineDashStyle = chartDataIn.AxisY.MinorGridLineDashStyle;
            barChartProp.Axes[1].MinorGridLineWidth = chartDataIn.AxisY.MinorGridLineWidth;
        }
    }
}
