/*
 * Provides a dockable chart window with four tabs: the drawn chart, an editable data grid, a text
 * box for exchanging CSV text, and a page for CSV settings. The chart's data and look live in
 * chartData1. LoadChartDefaultValue allocates and fills its arrays, LoadChartXML reads a chart
 * file into it, InitDataGrid copies its points into gridData, and SetChartProperties draws
 * chartColumnType from it. Edits flow back when the grid validates or the Chart tab is entered:
 * SetChartDataFromGrid runs first, then SetChartProperties. The CSV commands move text between
 * textBoxImpExp and existing grid cells in the layout chosen by chartSetting.CSVDataFormat.
 * SaveChartXML writes chartData1 in the XML layout the Read methods accept, and Save As can also
 * export the chart as an image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SourceGrid;
using SourceGrid.Cells;
using WeifenLuo.WinFormsUI.Docking;
using SourceGrid.Cells.Controllers;
using Microsoft.VisualBasic.FileIO;
using System.Text;
using System.IO;
using System.Xml;

namespace TelriNo
{
    /// <summary>
    /// Every method works on the single chartData1 model. The chart, the grid and the CSV text box
    /// are three views of that model, and they are kept in step only through calls such as
    /// InitDataGrid, SetChartDataFromGrid and SetChartProperties.
    /// </summary>
    public class ChartMDI : DockContent
    {
        /// <summary>
        /// Capacity of each per-series point array allocated in LoadChartDefaultValue.
        /// ReadChartSeriesChildNode skips any DataPoint after the 1000th in a series.
        /// </summary>
        public const int maxDataSeriesElement = 1000;
        /// <summary>
        /// Capacity of the per-series arrays, so series indexes run from 0 to 9.
        /// ReadChartSeriesChildNode ignores the Points of a series whose index is 10 or more.
        /// </summary>
        public const int maxDataSeries = 10;

        /// <summary>
        /// Designer container that owns components such as toolTip1. Dispose releases it together
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// The only chart control. Every chart type, print, clipboard copy and image export goes
        /// through it, and later code indexes its designer-made Titles[0], ChartAreas[0],
        /// Legends[0] and Series[0] directly.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartColumnType;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        /// <summary>
        /// Public strips holding the file and edit commands. TelriNoMDI_Load hides both, so the
        /// public handler methods are the way to reach those commands.
        /// </summary>
        public System.Windows.Forms.ToolStrip toolBar;
        public System.Windows.Forms.MenuStrip mainMenu;
        public System.Windows.Forms.ToolStripMenuItem menuItemFile;
        public System.Windows.Forms.ToolStripMenuItem menuItemFilePageSetup;
        public System.Windows.Forms.ToolStripMenuItem menuItemPrintPreview;
        public System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        public System.Windows.Forms.ToolStripMenuItem menuItemFileSave;
        public System.Windows.Forms.ToolStripMenuItem menuItemFileSaveAs;
        public System.Windows.Forms.ToolStripButton toolBarBtnPrint;
        public System.Windows.Forms.ToolStripButton toolBarBtnPrintPreview;
        public System.Windows.Forms.ToolStripButton toolBarBtnCopy;
        public System.Windows.Forms.ToolStripButton toolBarBtnSave;
        public System.Windows.Forms.ToolStripButton toolBarBtnSaveAs;
        public System.Windows.Forms.ToolStripButton toolBarBtnPageSetup;
        public System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        /// <summary>
        /// Tabs sit at the bottom. Entering the Chart tab and entering or leaving the Settings tab
        /// each run handlers that move data between the views and chartData1.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabChartPage;
        private System.Windows.Forms.TabPage tabDataPage;
        /// <summary>
        /// Row 0 holds column headers. Data row r shows point r-1: column 0 is the X value, column
        /// 1 is the label, and column s+1 holds series s, so series 1 is in column 2.
        /// </summary>
        public SourceGrid.Grid gridData;
        private System.Windows.Forms.TabPage tabQuickEditPage;
        /// <summary>
        /// Holds CSV text. menuItemConvertGridDataToCSV writes it, the Excel paste dialog fills it,
        /// and SetCSVGridBar parses it into grid cells.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxImpExp;
        private System.Windows.Forms.ToolStripMenuItem menuItemConvertCSVData;
        private System.Windows.Forms.ToolStripMenuItem menuItemConvertGridDataToCSV;
        private System.Windows.Forms.ToolStripSeparator menuItemEditSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemEditPasteFromExcel;
        private System.Windows.Forms.TabPage tabSettingsPage;
        private System.Windows.Forms.GroupBox grpBoxSettingLabel;
        /// <summary>
        /// rbLabel1 selects CSVDataFormat 1, where each line is one point with its label first.
        /// rbLabel0 selects format 0, where the first line holds labels and each later line holds
        /// one series.
        /// </summary>
        private System.Windows.Forms.RadioButton rbLabel1;
        private System.Windows.Forms.RadioButton rbLabel0;

        /// <summary>
        /// Path of the chart XML file read by progType1 and OpenChartXMLFile. progType1 deletes
        /// this file after loading when deleteDBFile is 1.
        /// </summary>
        public string lsDatabaseName;
        /// <summary>
        /// OpenChartXMLFile refuses to load unless this path equals lsDatabaseName.
        /// </summary>
        public string lsDataSeriesFile;
        /// <summary>
        /// A value of 1 makes the Load handler read lsDatabaseName at once through progType1.
        /// </summary>
        public int progType;
        /// <summary>
        /// Version read from the General section of the last loaded file. Values of 1.53 or lower
        /// trigger ReadChartSeriesSection153.
        /// </summary>
        public double verno;
        /// <summary>
        /// Set to true by SetChartDataFromGrid when a grid value differs from chartData1. A
        /// successful save clears it.
        /// </summary>
        public bool valuechanged;
        /// <summary>
        /// A value of 1 makes progType1 delete the chart file once the chart has been built from
        /// it.
        /// </summary>
        public int deleteDBFile;

        /// <summary>
        /// Used here only through ConvertToInt and ConvertToDouble, to turn XML and CSV text into
        /// numbers.
        /// </summary>
        private GalteVex.GalteVexity GalteVexity = new GalteVex.GalteVexity();
        /// <summary>
        /// Used to map stored strings to chart enum values (chart type, gradient, docking, dash
        /// style and others) and, through CheckImageFile, to decide whether a background image path
        /// is applied.
        /// </summary>
        private GalteVex.LORVOFENChart LORVOFENChart = new GalteVex.LORVOFENChart();
        /// <summary>
        /// Starting folder for the Save As dialog. When it is empty, the user's Personal folder is
        /// used instead.
        /// </summary>
        public string lastOpenFolder = "";
        /// <summary>
        /// Result of the last save: 0 when a file was written, 1 otherwise. It starts at 1, so a
        /// caller that reads it before any save sees "not saved".
        /// </summary>
        public int saveAsRetVal = 1;

        public string Version = GlobalVar.Version;

        /// <summary>
        /// Passed to LoadChartXML as the chart number.
        /// </summary>
        private int chartSeqno = 1;
        /// <summary>
        /// The shared model. Its arrays are allocated by LoadChartDefaultValue, which must run
        /// before any grid, chart, CSV or save method indexes them.
        /// </summary>
        public chartData chartData1 = new chartData();
        /// <summary>
        /// Holds the CSV options skipHeader and CSVDataFormat, which the Settings tab, the CSV
        /// parser and the CSV writer all read.
        /// </summary>
        public ChartSetting chartSetting = new ChartSetting();

        /// <summary>
        /// Builds only the controls. Chart data arrives later, through LoadChartDefaultValue and
        /// LoadChartXML called by the owner, or through the Load handler when progType is 1.
        /// </summary>
        public ChartMDI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standard form disposal. Managed components are released only on the disposing path,
        /// before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires every handler. The chart gets one area named
        /// ChartArea1, one legend named Legend1, one series and a title, and later code relies on
        /// those indexes and names. Both radio buttons share rbLabel0_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chartColumnType = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemConvertCSVData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemConvertGridDataToCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEditPasteFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.toolBarBtnPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolBarBtnPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolBarBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolBarBtnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolBarBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolBarBtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabChartPage = new System.Windows.Forms.TabPage();
            this.tabDataPage = new System.Windows.Forms.TabPage();
            this.gridData = new SourceGrid.Grid();
            this.tabQuickEditPage = new System.Windows.Forms.TabPage();
            this.textBoxImpExp = new System.Windows.Forms.TextBox();
            this.tabSettingsPage = new System.Windows.Forms.TabPage();
            this.grpBoxSettingLabel = new System.Windows.Forms.GroupBox();
            this.rbLabel1 = new System.Windows.Forms.RadioButton();
            this.rbLabel0 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.chartColumnType)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabChartPage.SuspendLayout();
            this.tabDataPage.SuspendLayout();
            this.tabQuickEditPage.SuspendLayout();
            this.tabSettingsPage.SuspendLayout();
            this.grpBoxSettingLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartColumnType
            // 
            chartArea1.AxisX.Title = "xAxisTitle";
            chartArea1.AxisY.Title = "yAxisTitle";
            chartArea1.Name = "ChartArea1";
            this.chartColumnType.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartColumnType.Legends.Add(legend1);
            this.chartColumnType.Location = new System.Drawing.Point(-4, -4);
            this.chartColumnType.Name = "chartColumnType";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartColumnType.Series.Add(series1);
            this.chartColumnType.Size = new System.Drawing.Size(638, 414);
            this.chartColumnType.TabIndex = 1;
            this.chartColumnType.Text = "Chart";
            title1.Name = "chartTitle";
            title1.Text = "Chart Title";
            this.chartColumnType.Titles.Add(title1);
            // 
            // mainMenu
            // 
            this.mainMenu.AllowItemReorder = true;
            this.mainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemEdit});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(647, 24);
            this.mainMenu.TabIndex = 4;
            this.mainMenu.Text = "mainMenu";
            // 
            // menuItemFile
            // 
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFileSave,
            this.menuItemFileSaveAs,
            this.menuItemFilePageSetup,
            this.menuItemPrintPreview,
            this.menuItemPrint});
            this.menuItemFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuItemFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(35, 20);
            this.menuItemFile.Text = "&File";
            this.menuItemFile.Visible = false;
            // 
            // menuItemFileSave
            // 
            this.menuItemFileSave.Image = Properties.Resources.save16x16;
            this.menuItemFileSave.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuItemFileSave.MergeIndex = 9;
            this.menuItemFileSave.Name = "menuItemFileSave";
            this.menuItemFileSave.Size = new System.Drawing.Size(158, 22);
            this.menuItemFileSave.Text = "Save";
            this.menuItemFileSave.Click += new System.EventHandler(this.menuItemFileSave_Click);
            // 
            // menuItemFileSaveAs
            // 
            this.menuItemFileSaveAs.Image = Properties.Resources.save_as16x16;
            this.menuItemFileSaveAs.Name = "menuItemFileSaveAs";
            this.menuItemFileSaveAs.Size = new System.Drawing.Size(158, 22);
            this.menuItemFileSaveAs.Text = "Save as";
            this.menuItemFileSaveAs.Click += new System.EventHandler(this.menuItemFileSaveAs_Click);
            // 
            // menuItemFilePageSetup
            // 
            this.menuItemFilePageSetup.Image = Properties.Resources.pagesetup16;
            this.menuItemFilePageSetup.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuItemFilePageSetup.MergeIndex = 10;
            this.menuItemFilePageSetup.Name = "menuItemFilePageSetup";
            this.menuItemFilePageSetup.Size = new System.Drawing.Size(158, 22);
            this.menuItemFilePageSetup.Text = "Chart Page Setup";
            this.menuItemFilePageSetup.Click += new System.EventHandler(this.menuItemFilePageSetup_Click);
            // 
            // menuItemPrintPreview
            // 
            this.menuItemPrintPreview.Image = Properties.Resources.PrintPreview16;
            this.menuItemPrintPreview.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuItemPrintPreview.MergeIndex = 11;
            this.menuItemPrintPreview.Name = "menuItemPrintPreview";
            this.menuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.menuItemPrintPreview.Text = "Print Preview";
            this.menuItemPrintPreview.Click += new System.EventHandler(this.menuItemPrintPreview_Click);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Image = Properties.Resources.Printer16;
            this.menuItemPrint.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuItemPrint.MergeIndex = 12;
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.Size = new System.Drawing.Size(158, 22);
            this.menuItemPrint.Text = "Print";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCopy,
            this.menuItemEditSeparator1,
            this.menuItemConvertCSVData,
            this.menuItemConvertGridDataToCSV,
            this.menuItemEditPasteFromExcel});
            this.menuItemEdit.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(37, 20);
            this.menuItemEdit.Text = "&Edit";
            this.menuItemEdit.Visible = false;
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Image = Properties.Resources.Copy;
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.Size = new System.Drawing.Size(195, 22);
            this.menuItemCopy.Text = "Copy Chart To Clipboard";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemEditSeparator1
            // 
            this.menuItemEditSeparator1.Name = "menuItemEditSeparator1";
            this.menuItemEditSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // menuItemConvertCSVData
            // 
            this.menuItemConvertCSVData.Name = "menuItemConvertCSVData";
            this.menuItemConvertCSVData.Size = new System.Drawing.Size(195, 22);
            this.menuItemConvertCSVData.Text = "Convert CSV Data to Grid";
            this.menuItemConvertCSVData.Click += new System.EventHandler(this.menuItemConvertFromCSVData_Click);
            // 
            // menuItemConvertGridDataToCSV
            // 
            this.menuItemConvertGridDataToCSV.Name = "menuItemConvertGridDataToCSV";
            this.menuItemConvertGridDataToCSV.Size = new System.Drawing.Size(195, 22);
            this.menuItemConvertGridDataToCSV.Text = "Convert Grid Data to CSV";
            this.menuItemConvertGridDataToCSV.Click += new System.EventHandler(this.menuItemConvertGridDataToCSV_Click);
            // 
            // menuItemEditPasteFromExcel
            // 
            this.menuItemEditPasteFromExcel.Name = "menuItemEditPasteFromExcel";
            this.menuItemEditPasteFromExcel.Size = new System.Drawing.Size(195, 22);
            this.menuItemEditPasteFromExcel.Text = "Paste from Excel";
            this.menuItemEditPasteFromExcel.Click += new System.EventHandler(this.menuItemEditPasteFromExcel_Click);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarBtnPageSetup,
            this.toolBarBtnPrintPreview,
            this.toolBarBtnPrint,
            this.toolBarBtnCopy,
            this.toolBarBtnSave,
            this.toolBarBtnSaveAs});
            this.toolBar.Location = new System.Drawing.Point(0, 24);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(647, 25);
            this.toolBar.TabIndex = 5;
            this.toolBar.Text = "toolbar1";
            // 
            // toolBarBtnPageSetup
            // 
            this.toolBarBtnPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarBtnPageSetup.Image = Properties.Resources.pagesetup16;
            this.toolBarBtnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarBtnPageSetup.Name = "toolBarBtnPageSetup";
            this.toolBarBtnPageSetup.Size = new System.Drawing.Size(23, 22);
            this.toolBarBtnPageSetup.ToolTipText = "Page setup";
            this.toolBarBtnPageSetup.Click += new System.EventHandler(this.toolBarBtnPageSetup_Click);
            // 
            // toolBarBtnPrintPreview
            // 
            this.toolBarBtnPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarBtnPrintPreview.Image = Properties.Resources.PrintPreview16;
            this.toolBarBtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarBtnPrintPreview.Name = "toolBarBtnPrintPreview";
            this.toolBarBtnPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.toolBarBtnPrintPreview.ToolTipText = "Print preview";
            this.toolBarBtnPrintPreview.Click += new System.EventHandler(this.toolBarBtnPrintPreview_Click);
            // 
            // toolBarBtnPrint
            // 
            this.toolBarBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarBtnPrint.Image = Properties.Resources.Printer16;
            this.toolBarBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarBtnPrint.Name = "toolBarBtnPrint";
            this.toolBarBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.toolBarBtnPrint.ToolTipText = "Print";
            this.toolBarBtnPrint.Click += new System.EventHandler(this.toolBarBtnPrint_Click);
            // 
            // toolBarBtnCopy
            // 
            this.toolBarBtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarBtnCopy.Image = Properties.Resources.Copy;
            this.toolBarBtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarBtnCopy.Name = "toolBarBtnCopy";
            this.toolBarBtnCopy.Size = new System.Drawing.Size(23, 22);
            this.toolBarBtnCopy.ToolTipText = "Copy chart to clipboard as image";
            this.toolBarBtnCopy.Click += new System.EventHandler(this.toolBarBtnCopy_Click);
            // 
            // toolBarBtnSave
            // 
            this.toolBarBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarBtnSave.Image = Properties.Resources.save16x16;
            this.toolBarBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarBtnSave.Name = "toolBarBtnSave";
            this.toolBarBtnSave.Size = new System.Drawing.Size(23, 22);
            this.toolBarBtnSave.ToolTipText = "Save chart";
            this.toolBarBtnSave.Click += new System.EventHandler(this.toolBarBtnSave_Click);
            // 
            // toolBarBtnSaveAs
            // 
            this.toolBarBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBarBtnSaveAs.Image = Properties.Resources.save_as16x16;
            this.toolBarBtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBarBtnSaveAs.Name = "toolBarBtnSaveAs";
            this.toolBarBtnSaveAs.Size = new System.Drawing.Size(23, 22);
            this.toolBarBtnSaveAs.ToolTipText = "Save as";
            this.toolBarBtnSaveAs.Click += new System.EventHandler(this.toolBarBtnSaveAs_Click);
            // 
            // tabMain
            // 
            this.tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabMain.Controls.Add(this.tabChartPage);
            this.tabMain.Controls.Add(this.tabDataPage);
            this.tabMain.Controls.Add(this.tabQuickEditPage);
            this.tabMain.Controls.Add(this.tabSettingsPage);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(647, 443);
            this.tabMain.TabIndex = 3;
            // 
            // tabChartPage
            // 
            this.tabChartPage.AutoScroll = true;
            this.tabChartPage.Controls.Add(this.chartColumnType);
            this.tabChartPage.Location = new System.Drawing.Point(4, 4);
            this.tabChartPage.Name = "tabChartPage";
            this.tabChartPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabChartPage.Size = new System.Drawing.Size(639, 417);
            this.tabChartPage.TabIndex = 0;
            this.tabChartPage.Text = "Chart";
            this.tabChartPage.UseVisualStyleBackColor = true;
            this.tabChartPage.Enter += new System.EventHandler(this.tabChartPage_Enter);
            // 
            // tabDataPage
            // 
            this.tabDataPage.Controls.Add(this.gridData);
            this.tabDataPage.Location = new System.Drawing.Point(4, 4);
            this.tabDataPage.Name = "tabDataPage";
            this.tabDataPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataPage.Size = new System.Drawing.Size(639, 417);
            this.tabDataPage.TabIndex = 1;
            this.tabDataPage.Text = "Data";
            this.tabDataPage.UseVisualStyleBackColor = true;
            // 
            // gridData
            // 
            this.gridData.AutoSize = true;
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.EnableSort = true;
            this.gridData.Location = new System.Drawing.Point(3, 3);
            this.gridData.Name = "gridData";
            this.gridData.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridData.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridData.Size = new System.Drawing.Size(633, 411);
            this.gridData.TabIndex = 0;
            this.gridData.TabStop = true;
            this.gridData.ToolTipText = "";
            this.gridData.Validating += new System.ComponentModel.CancelEventHandler(this.gridData_Validating);
            // 
            // tabQuickEditPage
            // 
            this.tabQuickEditPage.Controls.Add(this.textBoxImpExp);
            this.tabQuickEditPage.Location = new System.Drawing.Point(4, 4);
            this.tabQuickEditPage.Name = "tabQuickEditPage";
            this.tabQuickEditPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabQuickEditPage.Size = new System.Drawing.Size(639, 417);
            this.tabQuickEditPage.TabIndex = 2;
            this.tabQuickEditPage.Text = "Quick Edit Data";
            this.tabQuickEditPage.UseVisualStyleBackColor = true;
            // 
            // textBoxImpExp
            // 
            this.textBoxImpExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxImpExp.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxImpExp.Location = new System.Drawing.Point(3, 3);
            this.textBoxImpExp.Multiline = true;
            this.textBoxImpExp.Name = "textBoxImpExp";
            this.textBoxImpExp.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxImpExp.Size = new System.Drawing.Size(633, 411);
            this.textBoxImpExp.TabIndex = 7;
            this.textBoxImpExp.WordWrap = false;
            // 
            // tabSettingsPage
            // 
            this.tabSettingsPage.Controls.Add(this.grpBoxSettingLabel);
            this.tabSettingsPage.Location = new System.Drawing.Point(4, 4);
            this.tabSettingsPage.Name = "tabSettingsPage";
            this.tabSettingsPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettingsPage.Size = new System.Drawing.Size(639, 417);
            this.tabSettingsPage.TabIndex = 3;
            this.tabSettingsPage.Text = "Settings";
            this.tabSettingsPage.UseVisualStyleBackColor = true;
            this.tabSettingsPage.Enter += new System.EventHandler(this.tabSettingsPage_Enter);
            this.tabSettingsPage.Leave += new System.EventHandler(this.tabSettingsPage_Leave);
            // 
            // grpBoxSettingLabel
            // 
            this.grpBoxSettingLabel.Controls.Add(this.rbLabel1);
            this.grpBoxSettingLabel.Controls.Add(this.rbLabel0);
            this.grpBoxSettingLabel.Location = new System.Drawing.Point(6, 49);
            this.grpBoxSettingLabel.Name = "grpBoxSettingLabel";
            this.grpBoxSettingLabel.Size = new System.Drawing.Size(329, 37);
            this.grpBoxSettingLabel.TabIndex = 6;
            this.grpBoxSettingLabel.TabStop = false;
            this.grpBoxSettingLabel.Text = "CSV data format:";
            // 
            // rbLabel1
            // 
            this.rbLabel1.AutoSize = true;
            this.rbLabel1.Location = new System.Drawing.Point(123, 15);
            this.rbLabel1.Name = "rbLabel1";
            this.rbLabel1.Size = new System.Drawing.Size(202, 17);
            this.rbLabel1.TabIndex = 5;
            this.rbLabel1.TabStop = true;
            this.rbLabel1.Text = "First data element of each row is label";
            this.rbLabel1.UseVisualStyleBackColor = true;
            this.rbLabel1.CheckedChanged += new System.EventHandler(this.rbLabel0_CheckedChanged);
            // 
            // rbLabel0
            // 
            this.rbLabel0.AutoSize = true;
            this.rbLabel0.Location = new System.Drawing.Point(10, 15);
            this.rbLabel0.Name = "rbLabel0";
            this.rbLabel0.Size = new System.Drawing.Size(99, 17);
            this.rbLabel0.TabIndex = 4;
            this.rbLabel0.TabStop = true;
            this.rbLabel0.Text = "First row is label";
            this.rbLabel0.UseVisualStyleBackColor = true;
            this.rbLabel0.CheckedChanged += new System.EventHandler(this.rbLabel0_CheckedChanged);
            // 
            // ChartMDI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(647, 443);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ChartMDI";
            this.Text = "Chart";
            this.Load += new System.EventHandler(this.TelriNoMDI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartColumnType)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabChartPage.ResumeLayout(false);
            this.tabDataPage.ResumeLayout(false);
            this.tabDataPage.PerformLayout();
            this.tabQuickEditPage.ResumeLayout(false);
            this.tabQuickEditPage.PerformLayout();
            this.tabSettingsPage.ResumeLayout(false);
            this.grpBoxSettingLabel.ResumeLayout(false);
            this.grpBoxSettingLabel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs once when the form loads. Only progType 1 loads a file here. Other callers are
        /// expected to fill chartData1 and the grid themselves.
        /// </summary>
        private void TelriNoMDI_Load(object sender, EventArgs e)
        {
            if (progType == 1)
            {
                progType1();
            }
            // Both strips are hidden whatever progType is.
            mainMenu.Visible = false;
            toolBar.Visible = false;
        }

        //  Called if Process Type = 1
        private void progType1()
        {
            // A missing file only produces a message. Nothing is loaded, and the chart keeps its
            // designer contents.
            if (!File.Exists(lsDatabaseName))
            {
                try
                {
                    MessageBox.Show("No chart file found: " + lsDatabaseName + Environment.NewLine + "Chart process not completed");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Create chart error: " + ex.Message + Environment.NewLine +
                    "Chart process not completed");
                }
                return;
            }


            // The first argument 1 resets chartData1 to defaults before parsing. A nonzero result
            // means LoadChartXML has already shown its own error message.
            if (LoadChartXML(1, lsDatabaseName, chartSeqno) != 0)
            {
                return;
            }
            // Marking the file type "cmd" sends a later Save to Save As, because menuItemFileSave
            // writes directly only when the type is "xml".
            this.chartData1.FileType = "cmd";
            // The chart is drawn from chartData1 first, then the grid is built with pType 0, which
            // adds a header row to a grid that is still empty.
            this.SetChartProperties();
            this.InitDataGrid(0);
            this.SetSize();
            // Deletion happens only after the load and build steps, because every failure path
            // above returns earlier and leaves the file in place.
            if (deleteDBFile == 1)
            {
                File.Delete(lsDatabaseName);
            }

        }

        /// <summary>
        /// Returns 0 on success and 1 on failure. Unlike progType1, it builds only the grid and
        /// leaves FileType as "xml", so Save writes back to the same file. The chart is drawn
        /// later, for example when the Chart tab is entered.
        /// </summary>
        public int OpenChartXMLFile()
        {
            // Both path fields must name the same file, otherwise nothing is read.
            if (lsDatabaseName != lsDataSeriesFile)
            {
                MessageBox.Show("XML file name difference");
                return 1;
            }
            // Resets to defaults and parses the file. LoadChartXML shows its own message on
            // failure.
            if (LoadChartXML(1, lsDatabaseName, chartSeqno) != 0)
            {
                return 1;
            }
            this.InitDataGrid(0);
            return 0;

        }

        /// <summary>
        /// Redraws chartColumnType entirely from chartData1. It applies chart-wide settings,
        /// matches the series count to DataSeriesNo, then fills each series with points through the
        /// setup that fits its chart type.
        /// </summary>
        public void SetChartProperties()
        {
            int ctr = 0, lintSeriesCount, i;
            try
            {
                // Chart-wide settings go first, including the 3D switch, which
                // SetPieChartProperties may then override.
                SetChartPropertiesAll(chartColumnType);

                ctr = 0;

                // Extra series are removed from the end. For example, with 3 series on the chart
                // and DataSeriesNo 1, indexes 2 and 1 are removed and only the first series is
                // left.
                if (chartColumnType.Series.Count > chartData1.DataSeriesNo)
                {
                    lintSeriesCount = chartColumnType.Series.Count;
                    for (i = lintSeriesCount; i > chartData1.DataSeriesNo; i--)
                    {
                        chartColumnType.Series.RemoveAt(i - 1);
                    }
                }

                lintSeriesCount = chartColumnType.Series.Count;

                if (lintSeriesCount < chartData1.DataSeriesNo)
                {
                    lintSeriesCount++;
                }

                switch (chartData1.charttype)
                {
                    case (int)JPCChartType.COLUMN2D:
                        //  1-Column
                        break;

                    case (int)JPCChartType.PIE:
                        //  2-Pie
                        break;

                    case (int)JPCChartType.COLUMN:
                        //  3-Column
                        break;

                    case (int)JPCChartType.DOUGHTNUT:
                        //  4-Doughnut
                        break;

                    case (int)JPCChartType.BAR:
                        //  5-Bar
                        break;

                    case (int)JPCChartType.PIE_100:
                        //  6-Area (Box Plot)
                        break;

                    case (int)JPCChartType.Scatter:
                        //  7-Area (Candlestick)
                        break;

                    case (int)JPCChartType.BUBBLE:
                        //  8-Area (Error bar)
                        break;

                    case (int)JPCChartType.DOUGHTNUT_100:
                        //  9-Area (Range Column)
                        break;

                    case (int)JPCChartType.LINE:
                        //  10-Line
                        break;
                }

                // Series i, counted from 1, uses index i-1 both in chartColumnType.Series and in
                // the chartData1 arrays.
                for (i = 1; i <= chartData1.DataSeriesNo; i++)
                {
                    if (i > 1)
                    {
                        if ((chartColumnType.Series.Count < chartData1.DataSeriesNo))
                        {
                            Series lineSeries2 = new Series();
                            string chartName = "";
                            for (int k = lintSeriesCount; k <= chartData1.DataSeriesNo; k++)
                            {
                                chartName = "Series" + Convert.ToString(k);
                                lineSeries2.ChartType = chartData1.SeriesChartType[i - 1];
                                lineSeries2 = chartColumnType.Series.Add(chartName);
                                lineSeries2.Name = chartName;
                                // These names match the designer's single area and legend, so
                                // added series draw in that area and appear in that legend.
                                lineSeries2.ChartArea = "ChartArea1";
                                lineSeries2.Legend = "Legend1";
                            }
                        }

                    }
                    ctr = i - 1;
                    // Routing follows each series' own SeriesChartType, so a combined chart can
                    // mix column and line series. Bar and Column go to the bar setup, Pie and
                    // Doughnut to the pie setup, and Line to the line setup.
                    if (chartData1.SeriesChartType[ctr] == SeriesChartType.Bar)
                    {
                        SetBarChartSeries(chartColumnType, ctr);
                    }
                    else if (chartData1.SeriesChartType[ctr] == SeriesChartType.Column)
                    {
                        SetBarChartSeries(chartColumnType, ctr);
                    }
                    else if (chartData1.SeriesChartType[ctr] == SeriesChartType.Doughnut)
                    {
                        SetPieChartProperties(chartColumnType, ctr);
                    }
                    else if (chartData1.SeriesChartType[ctr] == SeriesChartType.Line)
                    {
                        SetLineChartProperties(chartColumnType, ctr);
                    }
                    else if (chartData1.SeriesChartType[ctr] == SeriesChartType.Pie)
                    {
                        SetPieChartProperties(chartColumnType, ctr);
                    }
                    else
                    {
                        // Any other series type uses the bar setup. That setup still assigns
                        // SeriesChartType to the series, so the series draws as its stored type.
                        SetBarChartSeries(chartColumnType, ctr);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are only reported. The chart may be left partly updated, and nothing is
                // rethrown to the caller.
                MessageBox.Show("Set chart properties error: " + ex.Message + Environment.NewLine + ex.TargetSite);
            }
        }

        /// <summary>
        /// Copies chart-level settings from chartData1 onto pChart: title, background, border,
        /// size, the 3D style, both axes and the legend. It addresses Titles[0], ChartAreas[0] and
        /// Legends[0], so pChart needs at least one of each.
        /// </summary>
        public void SetChartPropertiesAll(Chart pChart)
        {
            // Titles[0] is the designer title, and every property set on it comes from chartData1.
            pChart.Titles[0].Text = chartData1.title;
            pChart.Titles[0].Font = chartData1.TitleFont;
            pChart.Titles[0].Alignment = chartData1.TitleAlignment;
            pChart.Titles[0].Docking = chartData1.TitleDocking;
            pChart.Titles[0].ForeColor = chartData1.TitleForeColor;

            pChart.BackColor = chartData1.ChartBackColor;
            pChart.BackGradientStyle = chartData1.ChartBackGradientStyle;
            pChart.BackSecondaryColor = chartData1.ChartBackSecondaryColor;
            pChart.AntiAliasing = chartData1.AntiAliasing;
            pChart.BackHatchStyle = chartData1.ChartBackHatchStyle;
            // The stored image path is applied only when CheckImageFile returns 0. Any other
            // result clears BackImage.
            if (LORVOFENChart.CheckImageFile(0, chartData1.ChartBackImage, 0) == 0)
            {
                pChart.BackImage = chartData1.ChartBackImage;
            }
            else
            {
                pChart.BackImage = "";
            }
            pChart.BackImageAlignment = chartData1.ChartBackImageAlignment;
            pChart.BackImageTransparentColor = chartData1.ChartBackImageTransparentColor;
            pChart.BackImageWrapMode = chartData1.ChartBackImageWrapMode;
            pChart.BorderlineColor = chartData1.ChartBorderlineColor;
            // The border dash style is not stored, so it is always set to Solid.
            pChart.BorderlineDashStyle = ChartDashStyle.Solid;
            pChart.BorderlineWidth = chartData1.ChartBorderlineWidth;
            pChart.BorderSkin.SkinStyle = chartData1.ChartBorderSkinSkinStyle;
            // The size comes from chartData1. The defaults of 638 by 414 match the designer size,
            // and ReadChartGeneralSection replaces any stored value of 50 or less.
            pChart.Size = new System.Drawing.Size(chartData1.ChartWidth, chartData1.ChartHeight);
            
            //  ChartArea
            pChart.ChartAreas[0].Area3DStyle.Enable3D = chartData1.Area3DStyleEnable3D;
            // The remaining 3D settings are copied one for one. SetPieChartProperties may later
            // turn Enable3D off for some pie styles.
            pChart.ChartAreas[0].Area3DStyle.Inclination = chartData1.Area3DStyleInclination;
            pChart.ChartAreas[0].Area3DStyle.IsClustered = chartData1.Area3DStyleIsClustered;
            pChart.ChartAreas[0].Area3DStyle.IsRightAngleAxes = chartData1.Area3DStyleIsRightAngleAxes;
            pChart.ChartAreas[0].Area3DStyle.LightStyle = chartData1.Area3DStyleLightStyle;
            pChart.ChartAreas[0].Area3DStyle.Perspective = chartData1.Area3DStylePerspective;
            pChart.ChartAreas[0].Area3DStyle.PointDepth = chartData1.Area3DStylePointDepth;
            pChart.ChartAreas[0].Area3DStyle.PointGapDepth = chartData1.Area3DStylePointGapDepth;
            pChart.ChartAreas[0].Area3DStyle.Rotation = chartData1.Area3DStyleRotation;
            pChart.ChartAreas[0].Area3DStyle.WallWidth = chartData1.Area3DStyleWallWidth;

            // The chart area background follows the same rules as the chart background: colors and
            // gradient are copied, and the image is applied only when CheckImageFile returns 0.
            pChart.ChartAreas[0].BackColor = chartData1.ChartAreaBackColor;
            pChart.ChartAreas[0].BackSecondaryColor = chartData1.ChartAreaBackSecondaryColor;
            pChart.ChartAreas[0].BackGradientStyle = chartData1.ChartAreaBackGradientStyle;
            if (LORVOFENChart.CheckImageFile(0, chartData1.ChartAreaBackImage, 0) == 0)
            {
                pChart.ChartAreas[0].BackImage = chartData1.ChartAreaBackImage;
            }
            else
            {
                pChart.ChartAreas[0].BackImage = "";
            }
            pChart.ChartAreas[0].BackImageAlignment = chartData1.ChartAreaBackImageAlignment;
            pChart.ChartAreas[0].BackImageTransparentColor = chartData1.ChartAreaBackImageTransparentColor;
            pChart.ChartAreas[0].BackImageWrapMode = chartData1.ChartAreaBackImageWrapMode;
            // As with the chart border, the area border dash style is always Solid.
            pChart.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            pChart.ChartAreas[0].BorderColor = chartData1.ChartAreaBorderColor;
            pChart.ChartAreas[0].BorderWidth = chartData1.ChartAreaBorderWidth;

            //  AxisX
            pChart.ChartAreas[0].AxisX.Title = chartData1.AxisX.Title;
            pChart.ChartAreas[0].AxisX.TitleFont = chartData1.AxisX.TitleFont;
            pChart.ChartAreas[0].AxisX.TitleForeColor = chartData1.AxisX.TitleForeColor;
            // The X interval is fixed at 1, so each whole X value gets a tick and a label, for
            // example each of the default points 1 to 12.
            pChart.ChartAreas[0].AxisX.Interval = 1;
            pChart.ChartAreas[0].AxisX.LabelStyle.Angle = chartData1.AxisX.LabelStyleAngle;
            pChart.ChartAreas[0].AxisX.LabelStyle.Enabled = chartData1.AxisX.LabelStyleEnabled;
            pChart.ChartAreas[0].AxisX.LabelStyle.Font = chartData1.AxisX.LabelStyleFont;
            pChart.ChartAreas[0].AxisX.LabelStyle.ForeColor = chartData1.AxisX.LabelStyleForeColor;
            pChart.ChartAreas[0].AxisX.LineColor = chartData1.AxisX.LineColor;

            // Enabled takes the AxisEnabled value that ReadChartChartAreasSection or
            // SetBarChartData1 derived from stored text.
            pChart.ChartAreas[0].AxisX.Enabled = chartData1.AxisX.Enabled;
            pChart.ChartAreas[0].AxisX.MajorGrid.Enabled = chartData1.AxisX.MajorGridEnabled;
            pChart.ChartAreas[0].AxisX.MajorGrid.LineColor = chartData1.AxisX.MajorGridLineColor;
            pChart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = chartData1.AxisX.MajorGridLineDashStyle;
            pChart.ChartAreas[0].AxisX.MajorGrid.LineWidth = chartData1.AxisX.MajorGridLineWidth;
            pChart.ChartAreas[0].AxisX.MinorGrid.Enabled = chartData1.AxisX.MinorGridEnabled;
            pChart.ChartAreas[0].AxisX.MinorGrid.LineColor = chartData1.AxisX.MinorGridLineColor;
            pChart.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = chartData1.AxisX.MinorGridLineDashStyle;
            pChart.ChartAreas[0].AxisX.MinorGrid.LineWidth = chartData1.AxisX.MinorGridLineWidth;


            //  AxisY
            pChart.ChartAreas[0].AxisY.Title = chartData1.AxisY.Title;
            pChart.ChartAreas[0].AxisY.TitleFont = chartData1.AxisY.TitleFont;
            pChart.ChartAreas[0].AxisY.TitleForeColor = chartData1.AxisY.TitleForeColor;
            // The Y axis takes the same set of settings as X, except that its Interval is left to
            // the chart control.
            pChart.ChartAreas[0].AxisY.LabelStyle.Angle = chartData1.AxisY.LabelStyleAngle;
            pChart.ChartAreas[0].AxisY.LabelStyle.Enabled = chartData1.AxisY.LabelStyleEnabled;
            pChart.ChartAreas[0].AxisY.LabelStyle.Font = chartData1.AxisY.LabelStyleFont;
            pChart.ChartAreas[0].AxisY.LabelStyle.ForeColor = chartData1.AxisY.LabelStyleForeColor;
            pChart.ChartAreas[0].AxisY.LineColor = chartData1.AxisY.LineColor;

            pChart.ChartAreas[0].AxisY.Enabled = chartData1.AxisY.Enabled;
            pChart.ChartAreas[0].AxisY.MajorGrid.Enabled = chartData1.AxisY.MajorGridEnabled;
            pChart.ChartAreas[0].AxisY.MajorGrid.LineColor = chartData1.AxisY.MajorGridLineColor;
            pChart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = chartData1.AxisY.MajorGridLineDashStyle;
            pChart.ChartAreas[0].AxisY.MajorGrid.LineWidth = chartData1.AxisY.MajorGridLineWidth;
            pChart.ChartAreas[0].AxisY.MinorGrid.Enabled = chartData1.AxisY.MinorGridEnabled;
            pChart.ChartAreas[0].AxisY.MinorGrid.LineColor = chartData1.AxisY.MinorGridLineColor;
            pChart.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = chartData1.AxisY.MinorGridLineDashStyle;
            pChart.ChartAreas[0].AxisY.MinorGrid.LineWidth = chartData1.AxisY.MinorGridLineWidth;

            //  Legend
            pChart.Legends[0].Docking = chartData1.LegendDocking;
            // The legend settings are read from the Legends section of the file.
            pChart.Legends[0].Enabled = chartData1.LegendEnabled;
            pChart.Legends[0].Title = chartData1.LegendTitle;
        }

        /// <summary>
        /// Copies settings from a BarChartProp into chartData1. It does not touch point values. It
        /// only sets point counts, through ymIndex, and point colors, through SeriesBarColor, for
        /// the series in use.
        /// </summary>
        public void SetBarChartData1(BarChartProp pProp)
        {
            // Loop counter shared by the ymIndex fill below.
            int ipos;
            chartData1.charttype = pProp.ChartType;
            chartData1.ChartTypeStr = pProp.ChartTypeStr;
            chartData1.DataSeriesNo = pProp.DataSeriesNo;
            chartData1.AntiAliasing = pProp.AntiAliasing;

            //  Titles
            chartData1.title = pProp.Title;
            chartData1.TitleAlignment = pProp.TitleAlignment;
            chartData1.TitleDocking = pProp.TitleDocking;
            chartData1.TitleFont = pProp.TitleFont;
            chartData1.TitleForeColor = pProp.TitleForeColor;

            //  Chart
            chartData1.ChartBackColor = pProp.ChartBackColor;
            chartData1.ChartBackHatchStyle = pProp.ChartBackHatchStyle;
            chartData1.ChartBackSecondaryColor = pProp.ChartBackSecondaryColor;
            chartData1.ChartBackGradientStyle = pProp.ChartBackGradientStyle;
            chartData1.ChartBorderlineColor = pProp.ChartBorderlineColor;
            chartData1.ChartBorderlineWidth = pProp.ChartBorderlineWidth;
            chartData1.ChartBorderSkinSkinStyle = pProp.ChartBorderSkinSkinStyle;
            chartData1.ChartHeight = pProp.ChartHeight;
            chartData1.ChartWidth = pProp.ChartWidth;
            chartData1.ChartBackImage = pProp.ChartBackImage;
            chartData1.ChartBackImageAlignment = pProp.ChartBackImageAlignment;
            chartData1.ChartBackImageTransparentColor = pProp.ChartBackImageTransparentColor;
            chartData1.ChartBackImageWrapMode = pProp.ChartBackImageWrapMode;


            //  ChartAreas
            chartData1.ChartAreaBackColor = pProp.ChartAreaBackColor;
            chartData1.ChartAreaBackSecondaryColor = pProp.ChartAreaBackSecondaryColor;
            chartData1.ChartAreaBorderColor = pProp.ChartAreaBorderColor;
            chartData1.ChartAreaBorderWidth = pProp.ChartAreaBorderWidth;
            chartData1.ChartAreaBackGradientStyle = pProp.ChartAreaBackGradientStyle;
            chartData1.ChartAreaBackImage = pProp.ChartAreaBackImage;
            chartData1.ChartAreaBackImageAlignment = pProp.ChartAreaBackImageAlignment;
            chartData1.ChartAreaBackImageTransparentColor = pProp.ChartAreaBackImageTransparentColor;
            chartData1.ChartAreaBackImageWrapMode = pProp.ChartAreaBackImageWrapMode;
            chartData1.Area3DStyleEnable3D = pProp.Area3DStyleEnable3D;
            chartData1.Area3DStyleInclination = pProp.Area3DStyleInclination;
            chartData1.Area3DStyleIsClustered = pProp.Area3DStyleIsClustered;
            chartData1.Area3DStyleIsRightAngleAxes = pProp.Area3DStyleIsRightAngleAxes;
            chartData1.Area3DStyleLightStyle = pProp.Area3DStyleLightStyle;
            chartData1.Area3DStylePerspective = pProp.Area3DStylePerspective;
            chartData1.Area3DStylePointDepth = pProp.Area3DStylePointDepth;
            chartData1.Area3DStylePointGapDepth = pProp.Area3DStylePointGapDepth;
            chartData1.Area3DStyleRotation = pProp.Area3DStyleRotation;
            chartData1.Area3DStyleWallWidth = pProp.Area3DStyleWallWidth;

            //  Axes[0] - AxisX
            if (pProp.Axes[0].Enabled.ToLower() == GalteVex.BarChartAxisEnabled.True.ToString().ToLower())
            {
                chartData1.AxisX.Enabled = AxisEnabled.True;
            }
            else
            {
                chartData1.AxisX.Enabled = AxisEnabled.False;
            }
            chartData1.AxisX.Title = pProp.Axes[0].Title;
            chartData1.AxisX.TitleFont = pProp.Axes[0].TitleFont;
            chartData1.AxisX.TitleForeColor = pProp.Axes[0].TitleForeColor;
 
            chartData1.AxisX.LineColor = pProp.Axes[0].LineColor;
            chartData1.AxisX.LabelStyleEnabled = pProp.Axes[0].LabelStyleEnabled;
            chartData1.AxisX.LabelStyleFont = pProp.Axes[0].LabelStyleFont;
            chartData1.AxisX.LabelStyleForeColor = pProp.Axes[0].LabelStyleForeColor;
            chartData1.AxisX.LabelStyleAngle = pProp.Axes[0].LabelStyleAngle;

            chartData1.AxisX.MajorGridEnabled = pProp.Axes[0].MajorGridEnabled;
            chartData1.AxisX.MajorGridLineColor = pProp.Axes[0].MajorGridLineColor;
            chartData1.AxisX.MajorGridLineDashStyle = pProp.Axes[0].MajorGridLineDashStyle;
            chartData1.AxisX.MajorGridLineWidth = pProp.Axes[0].MajorGridLineWidth;
            chartData1.AxisX.MinorGridEnabled = pProp.Axes[0].MinorGridEnabled;
            chartData1.AxisX.MinorGridLineColor = pProp.Axes[0].MinorGridLineColor;
            chartData1.AxisX.MinorGridLineDashStyle = pProp.Axes[0].MinorGridLineDashStyle;
            chartData1.AxisX.MinorGridLineWidth = pProp.Axes[0].MinorGridLineWidth;

            //  Axes[1] - AxisY
            if (pProp.Axes[1].Enabled.ToLower() == GalteVex.BarChartAxisEnabled.True.ToString().ToLower())
            {
                chartData1.AxisY.Enabled = AxisEnabled.True;
            }
            else
            {
                chartData1.AxisY.Enabled = AxisEnabled.False;
            }
            chartData1.AxisY.Title = pProp.Axes[1].Title;
            chartData1.AxisY.TitleFont = pProp.Axes[1].TitleFont;
            chartData1.AxisY.TitleForeColor = pProp.Axes[1].TitleForeColor;

            chartData1.AxisY.LineColor = pProp.Axes[1].LineColor;
            chartData1.AxisY.LabelStyleEnabled = pProp.Axes[1].LabelStyleEnabled;
            chartData1.AxisY.LabelStyleFont = pProp.Axes[1].LabelStyleFont;
            chartData1.AxisY.LabelStyleForeColor = pProp.Axes[1].LabelStyleForeColor;
            chartData1.AxisY.LabelStyleAngle = pProp.Axes[1].LabelStyleAngle;

            chartData1.AxisY.MajorGridEnabled = pProp.Axes[1].MajorGridEnabled;
            chartData1.AxisY.MajorGridLineColor = pProp.Axes[1].MajorGridLineColor;
            chartData1.AxisY.MajorGridLineDashStyle = pProp.Axes[1].MajorGridLineDashStyle;
            chartData1.AxisY.MajorGridLineWidth = pProp.Axes[1].MajorGridLineWidth;
            chartData1.AxisY.MinorGridEnabled = pProp.Axes[1].MinorGridEnabled;
            chartData1.AxisY.MinorGridLineColor = pProp.Axes[1].MinorGridLineColor;
            chartData1.AxisY.MinorGridLineDashStyle = pProp.Axes[1].MinorGridLineDashStyle;
            chartData1.AxisY.MinorGridLineWidth = pProp.Axes[1].MinorGridLineWidth;

            //  Series
            chartData1.SeriesIsValueShownAsLabel = pProp.SeriesIsValueShownAsLabel;
            chartData1.SeriesPointsColor = pProp.SeriesPointsColor;
            // Every series in use gets the same point count. For example, YIndex 12 with 3 series
            // sets ymIndex[0], ymIndex[1] and ymIndex[2] to 12.
            chartData1.yIndex = pProp.YIndex;
            for (ipos = 0; ipos < chartData1.DataSeriesNo; ipos++)
            {
                chartData1.ymIndex[ipos] = chartData1.yIndex;
            }

            //  Legends
            chartData1.LegendEnabled = pProp.LegendEnabled;
            chartData1.LegendTitle = pProp.LegendTitle;
            chartData1.LegendDocking = pProp.LegendDocking;


            // ictr counts from 1. Series with no matching entry in pProp.DataSeries keep their
            // current settings; for example, DataSeriesNo 3 with only 2 entries leaves series 3
            // unchanged.
            for (int ictr = 1; ictr <= chartData1.DataSeriesNo; ictr++)
            {
                if (pProp.DataSeries.Count >= ictr)
                {
                    // For COMBO_COLUMN_LINE, each series type is resolved from its name string.
                    // Otherwise the enum value is taken as given.
                    if (chartData1.charttype == (int)JPCChartType.COMBO_COLUMN_LINE)
                    {
                        // The resolved type is also written back into pProp, so the caller's
                        // object holds the enum value afterwards.
                        pProp.DataSeries[ictr - 1].SeriesChartType = LORVOFENChart.GetChartType(pProp.DataSeries[ictr - 1].SeriesChartTypeStr);
                        chartData1.SeriesChartType[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesChartType;
                    }
                    else
                    {
                        chartData1.SeriesChartType[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesChartType;
                    }
                    // The legend text also feeds the grid column headers the next time
                    // InitDataGrid runs.
                    chartData1.LegendText[ictr - 1] = pProp.DataSeries[ictr - 1].LegendText;

                    chartData1.SeriesBarLabelFormat[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesBarLabelFormat;
                    chartData1.SeriesBarLabelStyle[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesBarLabelStyle;
                    chartData1.SeriesBarToolTipFormat[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesBarToolTipFormat;

                    chartData1.SeriesDrawingStyle[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesDrawingStyle;
                    chartData1.SeriesPointWidth[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesPointWidth;
                    chartData1.SeriesLabelForeColor[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesLabelForeColor;
                    chartData1.SeriesBorderWidth[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesBorderWidth;
                    chartData1.SeriesLabelForeColor[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesLabelForeColor;

                    chartData1.SeriesPieDrawingStyle[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesPieDrawingStyle;
                    chartData1.SeriesPieLineColor[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesPieLineColor;
                    chartData1.SeriesPieLabelFormat[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesPieLabelFormat;
                    chartData1.SeriesPieLabelStyle[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesPieLabelStyle;
                    chartData1.SeriesPieToolTipFormat[ictr - 1] = pProp.DataSeries[ictr - 1].SeriesPieToolTipFormat;

                    // Every point of the series takes that series' single SeriesPointsColor. With
                    // ymIndex 12, entries 0 to 11 of its SeriesBarColor row are set.
                    for (int iPos = 0; iPos < chartData1.ymIndex[ictr - 1]; iPos++)
                    {
                        chartData1.SeriesBarColor[ictr - 1, iPos] = pProp.DataSeries[ictr - 1].SeriesPointsColor;
                    }

                }

            }
        }

        private void SetSize()
        {
        }

        /// <summary>
        /// Opens the chart control's own page setup dialog. The toolbar button calls the same
        /// function directly.
        /// </summary>
        public void menuItemFilePageSetup_Click(object sender, EventArgs e)
        {
            chartColumnType.Printing.PageSetup();
        }

        /// <summary>
        /// Shows the chart control's print preview.
        /// </summary>
        public void menuItemPrintPreview_Click(object sender, EventArgs e)
        {
            //  set dialogs on top
            if (TopMost)
            {
                // A TopMost form would stay above the preview window, so TopMost is cleared while
                // PrintPreview runs and set again once it returns.
                TopMost = false;
                chartColumnType.Printing.PrintPreview();
                TopMost = true;
            }
            else
            {
                chartColumnType.Printing.PrintPreview();
            }
        }

        public void menuItemPrint_Click(object sender, EventArgs e)
        {
            // The argument true shows the print dialog before printing.
            chartColumnType.Printing.Print(true);
        }

        /// <summary>
        /// Copies the chart to the clipboard as a bitmap. The chart is rendered into a BMP stream,
        /// and that stream is loaded as a Bitmap for SetDataObject.
        /// </summary>
        public void menuItemCopy_Click(object sender, EventArgs e)
        {
            MemoryStream ms;
            Bitmap bitmap;

            ms = new MemoryStream();
            chartColumnType.SaveImage(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            bitmap = new Bitmap(ms);

            Clipboard.SetDataObject(bitmap);
        }

        /// <summary>
        /// Writes straight to the current file only when the chart came from, or was last saved as,
        /// XML. Otherwise it falls through to Save As, which asks for a name.
        /// </summary>
        public void menuItemFileSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A null FileType is treated as "cmd", which leads to Save As.
                if (chartData1.FileType == null) chartData1.FileType = "cmd";
                // The comparison ignores case. SaveChartXML and LoadChartXML both set "xml".
                if (chartData1.FileType.ToLower() == "xml")
                {
                    if (SaveChartXML(chartData1.FileName) == 0)
                    {
                        // Success also clears valuechanged, so the chart counts as unmodified.
                        saveAsRetVal = 0;
                        valuechanged = false;
                    }
                    else
                    {
                        saveAsRetVal = 1;
                    }
                }
                else
                {
                    // Save As sets saveAsRetVal itself, so this path leaves no value of its own.
                    menuItemFileSaveAs_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Any unexpected error counts as a failed save.
                MessageBox.Show("Save chart error: " + ex.Message + Environment.NewLine + ex.TargetSite);
                saveAsRetVal = 1;
            }
        }

        /// <summary>
        /// Exports the chart as an image, or saves its settings as a .cht file. Sets saveAsRetVal
        /// to 0 when the file is written, or to 1 when the dialog is cancelled, the name has none
        /// of the endings or the chart file cannot be written.
        /// </summary>
        public void menuItemFileSaveAs_Click(object sender, EventArgs e)
        {
            // Starts at 1, so cancelling the dialog reports "not saved".
            int retVal = 1;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|" +
                "PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif|Chart (*.cht)|*.cht";
            // FilterIndex counts from 1, so 7 preselects the seventh pair, "Chart (*.cht)".
            saveFileDialog1.FilterIndex = 7;
            saveFileDialog1.RestoreDirectory = true;

            // With no remembered folder, the dialog opens in the user's Personal folder.
            if (lastOpenFolder == null || lastOpenFolder == "")
            {
                lastOpenFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            saveFileDialog1.InitialDirectory = lastOpenFolder;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Choosing OK provisionally counts as success. The branches below reset the value
                // to 1 when the chart file fails or no ending matches.
                retVal = 0;
                System.Windows.Forms.DataVisualization.Charting.ChartImageFormat imgFile = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp;
                // The format is chosen by the ending of the name, checked in order bmp, jpg, emf,
                // gif, png, tif, cht. For example, "report.png" saves as PNG, while "report.jpeg"
                // matches none and gives 1.
                if (saveFileDialog1.FileName.EndsWith("bmp"))
                {
                    imgFile = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp;
                    chartColumnType.SaveImage(saveFileDialog1.FileName, imgFile);
                }
                else if (saveFileDialog1.FileName.EndsWith("jpg"))
                {
                    imgFile = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;
                    chartColumnType.SaveImage(saveFileDialog1.FileName, imgFile);
                }
                else if (saveFileDialog1.FileName.EndsWith("emf"))
                {
                    imgFile = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Emf;
                    chartColumnType.SaveImage(saveFileDialog1.FileName, imgFile);
                }
                else if (saveFileDialog1.FileName.EndsWith("gif"))
                {
                    imgFile = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Gif;
                    chartColumnType.SaveImage(saveFileDialog1.FileName, imgFile);
                }
                else if (saveFileDialog1.FileName.EndsWith("png"))
                {
                    imgFile = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png;
                    chartColumnType.SaveImage(saveFileDialog1.FileName, imgFile);
                }
                else if (saveFileDialog1.FileName.EndsWith("tif"))
                {
                    imgFile = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Tiff;
                    chartColumnType.SaveImage(saveFileDialog1.FileName, imgFile);
                }
                else if (saveFileDialog1.FileName.EndsWith("cht"))
                {
                    // Only the .cht choice writes chart settings. After it succeeds, the tab
                    // caption, the remembered file name and the modified flag follow the new file.
                    if (SaveChartXML(saveFileDialog1.FileName) == 0)
                    {
                        this.DockHandler.TabText = Path.GetFileName(saveFileDialog1.FileName);
                        chartData1.FileName = saveFileDialog1.FileName;
                        valuechanged = false;
                    }
                    else
                        retVal = 1;
                }
                else
                    retVal = 1;

                lastOpenFolder = System.IO.Path.GetDirectoryName(chartData1.FileName);
            }
            // The single exit point for the result that callers read from saveAsRetVal.
            saveAsRetVal = retVal;
        }

        /// <summary>
        /// Calls the chart's page setup directly instead of going through the menu handler.
        /// </summary>
        private void toolBarBtnPageSetup_Click(object sender, EventArgs e)
        {
            chartColumnType.Printing.PageSetup();
        }

        /// <summary>
        /// This and the toolbar handlers below forward to the matching menu handlers, so both
        /// routes share behaviour and flags such as saveAsRetVal.
        /// </summary>
        private void toolBarBtnPrintPreview_Click(object sender, EventArgs e)
        {
            menuItemPrintPreview_Click(sender, e);
        }

        private void toolBarBtnPrint_Click(object sender, EventArgs e)
        {
            menuItemPrint_Click(sender, e);
        }

        private void toolBarBtnCopy_Click(object sender, EventArgs e)
        {
            menuItemCopy_Click(sender, e);
        }

        private void toolBarBtnSave_Click(object sender, EventArgs e)
        {
            menuItemFileSave_Click(sender, e);
        }

        private void toolBarBtnSaveAs_Click(object sender, EventArgs e)
        {
            menuItemFileSaveAs_Click(sender, e);
        }      

        /// <summary>
        /// Rebuilds the chart from the grid whenever the Chart tab gains focus, so grid edits
        /// appear on the chart.
        /// </summary>
        private void tabChartPage_Enter(object sender, EventArgs e)
        {
            // One row or fewer means there is only a header or nothing at all, so there are no
            // data cells to read.
            if (gridData.RowsCount <= 1)
            {
                return;
            }
            // The grid is copied into chartData1 first, because SetChartProperties draws from
            // chartData1 alone.
            SetChartDataFromGrid();
            SetChartProperties();
        }

        /// <summary>
        /// Builds the Data grid for the current charttype. Column, bar, line and combined charts
        /// (COMBO_COLUMN_LINE) share the bar layout. Pie and doughnut use the pie layout. PIE_100,
        /// Scatter, BUBBLE, DOUGHTNUT_100 and any unknown code build no grid at all. pType 1 clears
        /// existing rows first; pType 0 expects an empty grid.
        /// </summary>
        public void InitDataGrid(int pType)
        {
            // Registers the controller whose static events fire on each cell value change, so
            // listeners can react to edits.
            gridData.Controller.AddController(new SourceGridValueChangedEvent());

            switch (chartData1.charttype)
            {
                //  Bar
                case (int)JPCChartType.COLUMN2D:
                    InitGridBar(pType);
                    break;

                //  Pie
                case (int)JPCChartType.PIE:
                    InitGridPie(pType);
                    break;

                //  Bar
                case (int)JPCChartType.COLUMN:
                    InitGridBar(pType);
                    break;

                //  Pie
                case (int)JPCChartType.DOUGHTNUT:
                    InitGridPie(pType);
                    break;

                //  Bar
                case (int)JPCChartType.BAR:
                    InitGridBar(pType);
                    break;

                //  Line
                case (int)JPCChartType.LINE:
                    InitGridBar(pType);
                    break;

                //  Area-Line
                case (int)JPCChartType.COMBO_COLUMN_LINE:
                    InitGridBar(pType);
                    break;

                //  Back compatible
                case (int)JPCChartType.PIE_100:
                case (int)JPCChartType.Scatter:
                case (int)JPCChartType.BUBBLE:
                case (int)JPCChartType.DOUGHTNUT_100:
                    break;
            }

        }

        /// <summary>
        /// Fills gridData with a header row and one row per point, following the column layout
        /// described on gridData. It is used for column, bar, line and combined charts, and errors
        /// are reported instead of thrown.
        /// </summary>
        public void InitGridBar(int pType)
        {
            try
            {
                gridData.BorderStyle = BorderStyle.FixedSingle;
                // 40 columns are enough for the X and label columns plus up to maxDataSeries
                // series columns, 2 to 11. The rest stay blank.
                gridData.ColumnsCount = 40;
                // One fixed row keeps the header in place, which matters because sorting is
                // enabled on the grid.
                gridData.FixedRows = 1;

                if (pType == 1)
                {
                    // Rows are removed from the bottom up, so each index stays valid while the
                    // others are deleted.
                    for (int i = gridData.Rows.Count; i > 0; i--)
                    {
                        gridData.Rows.Remove(i - 1);
                    }
                }

                // This combo editor supplies the edit triggers (single click, double click or any
                // key) that the string and double editors below copy.
                SourceGrid.Cells.Editors.ComboBox cboType = new SourceGrid.Cells.Editors.ComboBox(typeof(string));
                cboType.StandardValues = new string[] { "Value 1", "Value 2", "Value 3" };
                cboType.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.DoubleClick |
                                        SourceGrid.EditableMode.AnyKey;
                SourceGrid.Cells.Editors.EditorBase editor = SourceGrid.Cells.Editors.Factory.Create(typeof(string));
                editor.EditableMode = cboType.EditableMode;

                // Header row 0 is inserted at the top. With pType 0, any rows already present move
                // down below it.
                gridData.Rows.Insert(0);
                gridData[0, 0] = new SourceGrid.Cells.ColumnHeader("X Value");
                gridData[0, 1] = new SourceGrid.Cells.ColumnHeader("X Label");
                int i_pos = 0;
                for (int i = 0; i < chartData1.DataSeriesNo; i++)
                {
                    // A header reads "Y Value Series 1", then a line break and that series' legend
                    // text.
                    gridData[0, i + 2] = new SourceGrid.Cells.ColumnHeader("Y Value Series " + (i + 1).ToString() + Environment.NewLine + chartData1.LegendText[i]);
                }

                // Numeric editor for the X and Y cells, so edited values go back as doubles.
                SourceGrid.Cells.Editors.EditorBase editor2 = SourceGrid.Cells.Editors.Factory.Create(typeof(double));
                editor2.EditableMode = cboType.EditableMode;

                // Rows 1 to yIndex are created. The X column shows series 1's X values for every
                // row.
                for (int i = 1; i <= chartData1.yIndex; i++)
                {
                    gridData.Rows.Insert(i);
                    gridData[i, 0] = new SourceGrid.Cells.Cell(chartData1.xValue[0, i - 1], editor2);
                    // A blank label is shown as "-" and also written back to chartData1, so later
                    // reads and CSV exports see "-".
                    if (chartData1.labels[i - 1] == "")
                    {
                        gridData[i, 1] = new SourceGrid.Cells.Cell("-", editor);
                        chartData1.labels[i - 1] = "-";
                    }
                    else
                    {
                        gridData[i, 1] = new SourceGrid.Cells.Cell(chartData1.labels[i - 1], editor);
                    }
                }

                // Series i fills column i+1 down to its own ymIndex. For example, series 2 with 12
                // points fills rows 1 to 12 of column 3.
                for (int i = 1; i <= chartData1.DataSeriesNo; i++)
                {
                    i_pos = i - 1;
                    for (int j = 0; j < chartData1.ymIndex[i_pos]; j++)
                    {
                        gridData[j + 1, i + 1] = new SourceGrid.Cells.Cell(chartData1.ym[i_pos, j], editor2);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message replaces any exception. Cells filled before the error stay, and the
                // columns are still auto-sized below.
                MessageBox.Show("Data grid error: " + ex.Message);
            }
            gridData.AutoSizeCells();
        }

        /// <summary>
        /// Builds the same grid layout as InitGridBar for pie and doughnut charts. The differences
        /// are that the X column shows row numbers and that the editors also open on focus. Unlike
        /// InitGridBar, it has no try/catch.
        /// </summary>
        public void InitGridPie(int pType)
        {
            gridData.BorderStyle = BorderStyle.FixedSingle;
            gridData.ColumnsCount = 40;
            gridData.FixedRows = 1;

            if (pType == 1)
            {
                for (int i = gridData.Rows.Count; i > 0; i--)
                {
                    gridData.Rows.Remove(i - 1);
                }
            }

            gridData.Rows.Insert(0);
            SourceGrid.Cells.Editors.EditorBase editor = SourceGrid.Cells.Editors.Factory.Create(typeof(string));
            // Editing also starts when a cell gains focus.
            editor.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.DoubleClick |
                                    SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.AnyKey;

            gridData[0, 0] = new SourceGrid.Cells.ColumnHeader("X Value");
            gridData[0, 1] = new SourceGrid.Cells.ColumnHeader("X Label");
            int i_pos = 0;
            for (int i = 0; i < chartData1.DataSeriesNo; i++)
            {
                gridData[0, i + 2] = new SourceGrid.Cells.ColumnHeader("Y Value Series " + (i + 1).ToString() + Environment.NewLine + chartData1.LegendText[i]);
            }

            SourceGrid.Cells.Editors.EditorBase editor2 = SourceGrid.Cells.Editors.Factory.Create(typeof(double));
            editor2.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.DoubleClick |
                                    SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.AnyKey;

            for (int i = 1; i <= chartData1.yIndex; i++)
            {
                gridData.Rows.Insert(i);
                // The X column holds the row number as a string instead of a stored X value.
                // SetChartDataFromGrid parses it back, so "3" becomes 3.0 and pie X values become
                // 1 to n.
                gridData[i, 0] = new SourceGrid.Cells.Cell(i.ToString(), typeof(string));
                if (chartData1.labels[i - 1] == "")
                {
                    gridData[i, 1] = new SourceGrid.Cells.Cell("-", editor);
                    chartData1.labels[i - 1] = "-";
                }
                else
                {
                    gridData[i, 1] = new SourceGrid.Cells.Cell(chartData1.labels[i - 1], editor);
                }
            }

            for (int i = 1; i <= chartData1.DataSeriesNo; i++)
            {
                i_pos = i - 1;
                for (int j = 0; j < chartData1.ymIndex[i_pos]; j++)
                {
                    gridData[j + 1, i + 1] = new SourceGrid.Cells.Cell(chartData1.ym[i_pos, j], editor2);
                }
            }
            // Column widths are fitted to the new contents.
            gridData.AutoSizeCells();
        }

        /// <summary>
        /// Copies values from the grid back into chartData1 and sets valuechanged when anything
        /// differs. It reads ymIndex[s] rows for series s, so the grid must have been built from
        /// the same counts.
        /// </summary>
        public void SetChartDataFromGrid()
        {
            int i_pos;
            object chartValue, chartLabel;
            for (int i = 1; i <= chartData1.DataSeriesNo; i++)
            {
                i_pos = i - 1;
                for (int j = 0; j < chartData1.ymIndex[i_pos]; j++)
                {
                    // Y comes from column i+1 and X from column 0. chartLabel holds the X Value
                    // cell, not the label.
                    chartValue = gridData[j + 1, i + 1].Value;
                    chartLabel = gridData[j + 1, 0].Value;
                    // Series 1 values are also copied into y, which SetPieChartProperties draws
                    // from.
                    if (i_pos == 0)
                    {
                        chartData1.y[j] = Convert.ToDouble(chartValue.ToString());
                    }

                    // Old and new values are compared before the overwrite, so valuechanged
                    // records real differences. This method only ever sets the flag and never
                    // clears it.
                    if (chartData1.xValue[i_pos, j] != Convert.ToDouble(chartLabel.ToString()))
                    {
                        valuechanged = true;
                    }
                    if (chartData1.ym[i_pos, j] != Convert.ToDouble(chartValue.ToString()))
                    {
                        valuechanged = true;
                    }
                    // Each series receives the X values from the grid's single X column.
                    chartData1.xValue[i_pos, j] = Convert.ToDouble(chartLabel.ToString());
                    chartData1.ym[i_pos, j] = Convert.ToDouble(chartValue.ToString());
                }

                // Labels come from column 1. They are shared by all series, so every series pass
                // writes the same values.
                for (int j = 0; j < chartData1.ymIndex[i_pos]; j++)
                {
                    if (chartData1.labels[j] != (string)gridData[j + 1, 1].Value)
                    {
                        valuechanged = true;
                    }
                    chartData1.labels[j] = (string)gridData[j + 1, 1].Value;
                }
            }
        }
        /// <summary>
        /// Used to monitor value changes in the grid
        /// </summary>

        public class SourceGridValueChangedEvent : SourceGrid.Cells.Controllers.ControllerBase
        {
            /// <summary>
            /// The events are static, so a handler subscribed once receives changes from every grid
            /// that registered this controller. The sender passed is the controller, not the cell.
            /// </summary>
            public delegate void GridValueChangingEventHandler(object sender, ValueChangeEventArgs e);
            public delegate void GridValueChangedEventHandler(object sender, EventArgs e);
            public static event GridValueChangingEventHandler GridOnValueChanging;
            public static event GridValueChangedEventHandler GridOnValueChanged;
            /// <summary>
            /// The base behaviour runs first, then subscribers are told after the value has
            /// changed.
            /// </summary>
            public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
            {
                base.OnValueChanged(sender, e);
                if (GridOnValueChanged != null)
                {
                    GridOnValueChanged(this, e);
                }

            }
            /// <summary>
            /// Raised before the new value is stored. Subscribers receive the ValueChangeEventArgs.
            /// </summary>
            public override void OnValueChanging(SourceGrid.CellContext sender, ValueChangeEventArgs e)
            {
                base.OnValueChanging(sender, e);
                if (GridOnValueChanging != null)
                {
                    GridOnValueChanging(this, e);
                }
            }
        }

        /// <summary>
        /// Its signature matches GridValueChangedEventHandler. It performs the same
        /// copy-then-redraw sequence as entering the Chart tab.
        /// </summary>
        public void SourceGridValueChanged(object sender, EventArgs e)
        {
            SetChartDataFromGrid();
            SetChartProperties();
        }

        /// <summary>
        /// Copies edits into chartData1 when the grid validates on losing focus, so a save sees
        /// them even if the Chart tab was never visited.
        /// </summary>
        private void gridData_Validating(object sender, CancelEventArgs e)
        {
            SetChartDataFromGrid();
        }

        /// <summary>
        /// Fills one pie or doughnut series with points and sets its labels and tooltips from the
        /// stored format names. Labels use chart keywords: #VALY is the Y value, #PERCENT is the
        /// point's share of the series total, and {0.00} is a number format.
        /// </summary>
        private void SetPieChartProperties(Chart pChart, int pSeriesNo)
        {
            int ictr = 0;
            ictr = pSeriesNo;
            // A negative index is clamped to series 0.
            if (ictr < 0) ictr = 0;
            pChart.Series[ictr].ChartType = chartData1.SeriesChartType[ictr];

            // Pie drawing styles other than Default are 2D effects, so 3D is switched off for
            // them. Every series is drawn in the one chart area.
            if (GalteVex.PieChartDrawStyle.Default.ToString() == chartData1.SeriesPieDrawingStyle[ictr])
            {
                // Only the Default pie drawing style keeps the chart's stored 3D setting.
                pChart.ChartAreas[0].Area3DStyle.Enable3D = chartData1.Area3DStyleEnable3D;
            }
            else
            {
                pChart.ChartAreas[0].Area3DStyle.Enable3D = false;
            }
            pChart.Series[ictr].LegendText = chartData1.LegendText[ictr];
            // Old points are cleared, so redrawing does not add to the points already there.
            pChart.Series[ictr].Points.Clear();

            //  Pie options
            pChart.Series[ictr]["PieLabelStyle"] = chartData1.SeriesPieLabelStyle[ictr];
            // These custom attributes are stored as plain strings, for example the defaults
            // "Inside", "Blue" and "Default".
            pChart.Series[ictr]["PieLineColor"] = chartData1.SeriesPieLineColor[ictr];
            pChart.Series[ictr]["PieDrawingStyle"] = chartData1.SeriesPieDrawingStyle[ictr];
            pChart.Series[ictr].LabelForeColor = chartData1.SeriesLabelForeColor[ictr];

            // The loop runs yIndex times, the point count of series 1.
            for (int iPos = 0; iPos < chartData1.yIndex; iPos++)
            {
                double xValue = chartData1.xValue[ictr, iPos];
                double yValue = chartData1.y[iPos];
                // AddXY returns the index of the new point, which is used to style it.
                int pointIndex = pChart.Series[ictr].Points.AddXY(xValue, yValue);

                DataPoint point = pChart.Series[ictr].Points[pointIndex];
                // The axis label comes from the shared label array.
                point.AxisLabel = chartData1.labels[iPos];

                //  Legend text shows the label and the value
                point.LegendText = chartData1.labels[iPos] + ": #VALY";

                // Show data-point labels as percentage
                if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.Default.ToString())
                {
                    // Each format name maps to a label pattern. For example, LabelText_Percent on
                    // label "Jan" gives "Jan (#PERCENT)", so a value of 5 out of a total of 20
                    // shows Jan with 25 percent.
                    point.Label = chartData1.labels[iPos];
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.LabelText_Percent.ToString())
                {
                    point.Label = chartData1.labels[iPos].Trim() + " (#PERCENT)";
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.LabelText_Value0.ToString())
                {
                    point.Label = chartData1.labels[iPos].Trim() + " (#VALY{0})";
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.LabelText_Value00.ToString())
                {
                    point.Label = chartData1.labels[iPos].Trim() + " (#VALY{0.00})";
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.Value0.ToString())
                {
                    point.Label = "#VALY{0}";
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.Value00.ToString())
                {
                    point.Label = "#VALY{0.00}";
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.Percent.ToString())
                {
                    point.Label = "#PERCENT";
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.Value0_Percent.ToString())
                {
                    point.Label = "#VALY{0} (#PERCENT)";
                }
                else if (chartData1.SeriesPieLabelFormat[ictr] == GalteVex.PieChartLabelFormat.Value00_Percent.ToString())
                {
                    point.Label = "#VALY{0.00} (#PERCENT)";
                }
                else
                {
                    // An unrecognised format name falls back to the plain label.
                    point.Label = chartData1.labels[iPos];
                }

                //  Do not show data point values as labels.
                point.IsValueShownAsLabel = false;

                // Tooltips use the same format mapping as labels, but read the separate
                // SeriesPieToolTipFormat value.
                if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.Default.ToString())
                {
                    point.ToolTip = chartData1.labels[iPos];
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.LabelText_Percent.ToString())
                {
                    point.ToolTip = chartData1.labels[iPos].Trim() + " (#PERCENT)";
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.LabelText_Value0.ToString())
                {
                    point.ToolTip = chartData1.labels[iPos].Trim() + " (#VALY{0})";
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.LabelText_Value00.ToString())
                {
                    point.ToolTip = chartData1.labels[iPos].Trim() + " (#VALY{0.00})";
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.Value0.ToString())
                {
                    point.ToolTip = "#VALY{0}";
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.Value00.ToString())
                {
                    point.ToolTip = "#VALY{0.00}";
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.Percent.ToString())
                {
                    point.ToolTip = "#PERCENT";
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.Value0_Percent.ToString())
                {
                    point.ToolTip = "#VALY{0} (#PERCENT)";
                }
                else if (chartData1.SeriesPieToolTipFormat[ictr] == GalteVex.PieChartLabelFormat.Value00_Percent.ToString())
                {
                    point.ToolTip = "#VALY{0.00} (#PERCENT)";
                }
                else
                {
                    // Unknown tooltip formats also fall back to the plain label.
                    point.ToolTip = chartData1.labels[iPos];
                }
            }
        }

        /// <summary>
        /// Fills one bar or column series with points. It sets the chart type, width, drawing
        /// style, labels, tooltips and per-point colors.
        /// </summary>
        private void SetBarChartSeries(Chart pChart, int pSeriesNo)
        {
            int ictr = 0;

            ictr = pSeriesNo;
            // A negative index is clamped to series 0.
            if (ictr < 0) ictr = 0;
            pChart.Series[ictr].ChartType = chartData1.SeriesChartType[ictr];
            pChart.Series[ictr].LegendText = chartData1.LegendText[ictr];
            // PointWidth is a custom attribute held as a string. The default is "0.8".
            pChart.Series[ictr]["PointWidth"] = chartData1.SeriesPointWidth[ictr];
            pChart.Series[ictr].LabelForeColor = chartData1.SeriesLabelForeColor[ictr];

            // The drawing style is a string such as the default "Cylinder".
            pChart.Series[ictr]["DrawingStyle"] = chartData1.SeriesDrawingStyle[ictr];
            pChart.Series[ictr]["BarLabelStyle"] = chartData1.SeriesBarLabelStyle[ictr];
            // The series color is taken from its first point's stored color.
            pChart.Series[ictr].Color = chartData1.SeriesBarColor[ictr, 0];
            pChart.Series[ictr].IsVisibleInLegend = true;
            pChart.Series[ictr].Points.Clear();

            // Only the series' own ymIndex points are added.
            for (int iPos = 0; iPos < chartData1.ymIndex[ictr]; iPos++)
            {
                // Every bar series uses series 1's X values, so bars of different series share X
                // positions.
                double xValue = chartData1.xValue[0, iPos];
                double yValue = chartData1.ym[ictr, iPos];
                int pointIndex = pChart.Series[ictr].Points.AddXY(xValue, yValue);

                DataPoint point = pChart.Series[ictr].Points[pointIndex];
                point.AxisLabel = chartData1.labels[iPos];

                //  Do not show data point values as labels.
                point.IsValueShownAsLabel = false;

                // Show data-point labels as percentage
                if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_0.ToString())
                {
                    point.Label = "#VALY{0}";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_00.ToString())
                {
                    point.Label = "#VALY{0.00}";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Percent_100.ToString())
                {
                    point.Label = "#PERCENT";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0__Y_Percent_100.ToString())
                {
                    point.Label = "#VALY{0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0_0__Y_Percent_100.ToString())
                {
                    point.Label = "#VALY{0.0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.No_Labels.ToString())
                {
                    // No_Labels blanks the label. A format name that matches no branch leaves the
                    // new point's label at its default.
                    point.Label = "";
                }

                // Tooltips use the same mapping, driven by SeriesBarToolTipFormat.
                if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_0.ToString())
                {
                    point.ToolTip = "#VALY{0}";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_00.ToString())
                {
                    point.ToolTip = "#VALY{0.00}";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Percent_100.ToString())
                {
                    point.ToolTip = "#PERCENT";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0__Y_Percent_100.ToString())
                {
                    point.ToolTip = "#VALY{0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0_0__Y_Percent_100.ToString())
                {
                    point.ToolTip = "#VALY{0.0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.No_Labels.ToString())
                {
                    point.ToolTip = "";
                }

                // A point with no stored color is drawn blue.
                if (chartData1.SeriesBarColor[ictr, iPos].IsEmpty)
                {
                    point.Color = System.Drawing.Color.Blue;
                }
                else
                {
                    point.Color = chartData1.SeriesBarColor[ictr, iPos];
                }
            }
        }

        /// <summary>
        /// Same as SetBarChartSeries with three differences: each series uses its own X values,
        /// BorderWidth sets the line thickness, and no BarLabelStyle is applied.
        /// </summary>
        private void SetLineChartProperties(Chart pChart, int pSeriesNo)
        {
            int ictr = 0;

            ictr = pSeriesNo;
            if (ictr < 0) ictr = 0;
            pChart.Series[ictr].ChartType = chartData1.SeriesChartType[ictr];
            pChart.Series[ictr].LegendText = chartData1.LegendText[ictr];
            pChart.Series[ictr]["PointWidth"] = chartData1.SeriesPointWidth[ictr];
            pChart.Series[ictr].LabelForeColor = chartData1.SeriesLabelForeColor[ictr];

            pChart.Series[ictr]["DrawingStyle"] = chartData1.SeriesDrawingStyle[ictr];
            pChart.Series[ictr].Color = chartData1.SeriesBarColor[ictr, 0];
            pChart.Series[ictr].IsVisibleInLegend = true;
            pChart.Series[ictr].Points.Clear();
            // For a line series, BorderWidth is the width of the drawn line. The default is 1.
            pChart.Series[ictr].BorderWidth = chartData1.SeriesBorderWidth[ictr];

            for (int iPos = 0; iPos < chartData1.ymIndex[ictr]; iPos++)
            {
                // Unlike bars, a line series reads its own row of xValue.
                double xValue = chartData1.xValue[ictr, iPos];
                double yValue = chartData1.ym[ictr, iPos];
                int pointIndex = pChart.Series[ictr].Points.AddXY(xValue, yValue);

                DataPoint point = pChart.Series[ictr].Points[pointIndex];
                point.AxisLabel = chartData1.labels[iPos];

                //  Do not show data point values as labels.
                point.IsValueShownAsLabel = false;

                // Label and tooltip formats map exactly as in SetBarChartSeries.
                if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_0.ToString())
                {
                    point.Label = "#VALY{0}";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_00.ToString())
                {
                    point.Label = "#VALY{0.00}";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Percent_100.ToString())
                {
                    point.Label = "#PERCENT";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0__Y_Percent_100.ToString())
                {
                    point.Label = "#VALY{0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0_0__Y_Percent_100.ToString())
                {
                    point.Label = "#VALY{0.0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarLabelFormat[ictr] == GalteVex.BarChartLabelFormat.No_Labels.ToString())
                {
                    point.Label = "";
                }

                if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_0.ToString())
                {
                    point.ToolTip = "#VALY{0}";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Values_All_00.ToString())
                {
                    point.ToolTip = "#VALY{0.00}";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Percent_100.ToString())
                {
                    point.ToolTip = "#PERCENT";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0__Y_Percent_100.ToString())
                {
                    point.ToolTip = "#VALY{0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.Y_Value_0_0__Y_Percent_100.ToString())
                {
                    point.ToolTip = "#VALY{0.0} (#PERCENT)";
                }
                else if (chartData1.SeriesBarToolTipFormat[ictr] == GalteVex.BarChartLabelFormat.No_Labels.ToString())
                {
                    point.ToolTip = "";
                }

                // Points with no stored color are drawn blue.
                if (chartData1.SeriesBarColor[ictr, iPos].IsEmpty)
                {
                    point.Color = System.Drawing.Color.Blue;
                }
                else
                {
                    point.Color = chartData1.SeriesBarColor[ictr, iPos];
                }
            }
        }

        /// <summary>
        /// COLUMN2D and COLUMN both give "Column". PIE_100, Scatter, BUBBLE, DOUGHTNUT_100 and
        /// unknown codes give "".
        /// </summary>
        public string GetChartTypeStr(int pChartType)
        {
            // Starts empty, so any code the switch does not list returns "".
            string cTypeStr = "";
            switch (pChartType)
            {
                //  Bar
                case 1:
                    cTypeStr = "Column";
                    break;

                //  Pie
                case 2:
                    cTypeStr = "Pie";
                    break;

                //  Bar
                case 3:
                    cTypeStr = "Column";
                    break;

                //  Pie
                case 4:
                    cTypeStr = "Doughtnut";
                    break;

                //  Bar
                case 5:
                    cTypeStr = "Bar";
                    break;

                //  Line
                case 10:
                    cTypeStr = "Line";
                    break;

                //  ComboColumnLine
                case 50:
                    cTypeStr = "ComboColumnLine";
                    break;

                //  Back compatible
                case 6:
                case 7:
                case 8:
                case 9:
                    break;
            }
            return cTypeStr;
        }

        /// <summary>
        /// Writes chartData1 to pFileName as indented UTF-8 XML and returns 0 on success or 1 on
        /// failure. The Chart root holds General (with Titles), Legends, ChartAreas (ChartArea,
        /// Chart3D, BarChart with both axes, and an empty PieChart) and a Series list with one
        /// Series element per data series.
        /// </summary>
        public int SaveChartXML(string pFileName)
        {
            // Fonts are written as FontConverter strings, which the Read methods turn back into
            // fonts with the same converter.
            FontConverter fConvert = new FontConverter();
            //  Save settings to file
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;

            int retVal = 0;

            // An empty name is rejected before any file is created.
            if (pFileName == "")
            {
                MessageBox.Show("Blank file name. Unable to save chart");
                return 1;
            }

            try
            {
                // Creates or overwrites the file.
                XmlWriter w = XmlWriter.Create(pFileName, settings);
                w.WriteStartDocument();
                w.WriteStartElement("Chart");

                w.WriteStartElement("General");
                // The program tag and version come first. LoadChartXML rejects a file whose tag
                // differs or whose version is missing or below 1.
                w.WriteElementString(GlobalVar.ProgXmlLabel, GlobalVar.ProgXmlValue);
                w.WriteElementString(GlobalVar.VersionLabel, GlobalVar.Version);

                w.WriteElementString("ChartType", chartData1.charttype.ToString());
                w.WriteElementString("DataSeriesCount", chartData1.DataSeriesNo.ToString());
                w.WriteElementString("AntiAliasing", chartData1.AntiAliasing.ToString());
                // Chart settings
                w.WriteElementString("BackColor", System.Drawing.ColorTranslator.ToHtml(chartData1.ChartBackColor));
                w.WriteElementString("BackHatchStyle", chartData1.ChartBackHatchStyle.ToString());
                w.WriteElementString("BackSecondaryColor", System.Drawing.ColorTranslator.ToHtml(chartData1.ChartBackSecondaryColor));
                w.WriteElementString("BackGradientStyle", chartData1.ChartBackGradientStyle.ToString());
                w.WriteElementString("BackImage", chartData1.ChartBackImage.ToString());
                w.WriteElementString("BackImageWrapMode", chartData1.ChartBackImageWrapMode.ToString());
                w.WriteElementString("BorderlineColor", System.Drawing.ColorTranslator.ToHtml(chartData1.ChartBorderlineColor));
                w.WriteElementString("BorderlineWidth", chartData1.ChartBorderlineWidth.ToString());
                w.WriteElementString("BorderSkinSkinStyle", chartData1.ChartBorderSkinSkinStyle.ToString());
                w.WriteElementString("Height", chartData1.ChartHeight.ToString());
                w.WriteElementString("Width", chartData1.ChartWidth.ToString());

                //  Titles
                w.WriteStartElement("Titles");
                w.WriteElementString("Title", chartData1.title);
                w.WriteElementString("Alignment", chartData1.TitleAlignment.ToString());
                w.WriteElementString("Docking", chartData1.TitleDocking.ToString());
                w.WriteElementString("Font", fConvert.ConvertToString(chartData1.TitleFont));
                w.WriteElementString("ForeColor", System.Drawing.ColorTranslator.ToHtml(chartData1.TitleForeColor));
                w.WriteEndElement(); //  Titles

                w.WriteEndElement(); //  General

                //  Legends

                w.WriteStartElement("Legends");
                w.WriteElementString("Title", chartData1.LegendTitle);
                w.WriteElementString("Docking", chartData1.LegendDocking.ToString());
                // bool.GetHashCode returns 1 for true and 0 for false. That is why the readers
                // test these elements against "1".
                w.WriteElementString("Enabled", chartData1.LegendEnabled.GetHashCode().ToString());
                w.WriteEndElement(); //  Legends

                //  ChartAreas
                w.WriteStartElement("ChartAreas");
                w.WriteStartElement("ChartArea");
                w.WriteElementString("BackColor", System.Drawing.ColorTranslator.ToHtml(chartData1.ChartAreaBackColor));
                w.WriteElementString("BackSecondaryColor", System.Drawing.ColorTranslator.ToHtml(chartData1.ChartAreaBackSecondaryColor));
                w.WriteElementString("BackGradientStyle", chartData1.ChartAreaBackGradientStyle.ToString());
                w.WriteElementString("BackImage", chartData1.ChartAreaBackImage.ToString());
                w.WriteElementString("BackImageWrapMode", chartData1.ChartAreaBackImageWrapMode.ToString());
                w.WriteElementString("BorderColor", System.Drawing.ColorTranslator.ToHtml(chartData1.ChartAreaBorderColor));
                w.WriteElementString("BorderWidth", chartData1.ChartAreaBorderWidth.ToString());
                w.WriteEndElement(); //  ChartArea

                w.WriteStartElement("Chart3D");
                w.WriteElementString("Enable3D", chartData1.Area3DStyleEnable3D.GetHashCode().ToString());
                w.WriteElementString("Inclination", chartData1.Area3DStyleInclination.ToString());
                w.WriteElementString("IsClustered", chartData1.Area3DStyleIsClustered.GetHashCode().ToString());
                w.WriteElementString("RightAngleAxes", chartData1.Area3DStyleIsRightAngleAxes.GetHashCode().ToString());
                w.WriteElementString("LightStyle", chartData1.Area3DStyleLightStyle.ToString());
                w.WriteElementString("Perspective", chartData1.Area3DStylePerspective.ToString());
                w.WriteElementString("PointDepth", chartData1.Area3DStylePointDepth.ToString());
                w.WriteElementString("PointGapDepth", chartData1.Area3DStylePointGapDepth.ToString());
                w.WriteElementString("Rotation", chartData1.Area3DStyleRotation.ToString());
                w.WriteElementString("WallWidth", chartData1.Area3DStyleWallWidth.ToString());
                w.WriteEndElement(); //  Chart3D

                //  ChartAreas for bar charts
                w.WriteStartElement("BarChart");
                w.WriteStartElement("AxisX");
                w.WriteElementString("Title", chartData1.AxisX.Title);
                w.WriteElementString("TitleFont", fConvert.ConvertToString(chartData1.AxisX.TitleFont));
                w.WriteElementString("TitleForeColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisX.TitleForeColor));
                w.WriteElementString("LabelStyleAngle", chartData1.AxisX.LabelStyleAngle.ToString());
                w.WriteElementString("LabelStyleEnabled", chartData1.AxisX.LabelStyleEnabled.GetHashCode().ToString());
                w.WriteElementString("LabelStyleFont", fConvert.ConvertToString(chartData1.AxisX.LabelStyleFont));
                w.WriteElementString("LabelStyleForeColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisX.LabelStyleForeColor));
                w.WriteElementString("LineColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisX.LineColor));

                // The axis Enabled value is written as its enum name. The reader compares it
                // case-insensitively with the text of BarChartAxisEnabled.True.
                w.WriteElementString("AxisXEnabled", chartData1.AxisX.Enabled.ToString());
                w.WriteElementString("MajorGridEnabled", chartData1.AxisX.MajorGridEnabled.GetHashCode().ToString());
                w.WriteElementString("MajorGridLineColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisX.MajorGridLineColor));
                w.WriteElementString("MajorGridLineDashStyle", chartData1.AxisX.MajorGridLineDashStyle.ToString());
                w.WriteElementString("MajorGridLineWidth", chartData1.AxisX.MajorGridLineWidth.ToString());
                w.WriteElementString("MinorGridEnabled", chartData1.AxisX.MinorGridEnabled.GetHashCode().ToString());
                w.WriteElementString("MinorGridLineColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisX.MinorGridLineColor));
                w.WriteElementString("MinorGridLineDashStyle", chartData1.AxisX.MinorGridLineDashStyle.ToString());
                w.WriteElementString("MinorGridLineWidth", chartData1.AxisX.MinorGridLineWidth.ToString());
                w.WriteEndElement(); //  AxisX

                w.WriteStartElement("AxisY");
                w.WriteElementString("Title", chartData1.AxisY.Title);
                w.WriteElementString("TitleFont", fConvert.ConvertToString(chartData1.AxisY.TitleFont));
                w.WriteElementString("TitleForeColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisY.TitleForeColor));
                w.WriteElementString("LabelStyleAngle", chartData1.AxisY.LabelStyleAngle.ToString());
                w.WriteElementString("LabelStyleEnabled", chartData1.AxisY.LabelStyleEnabled.GetHashCode().ToString());
                w.WriteElementString("LabelStyleFont", fConvert.ConvertToString(chartData1.AxisY.LabelStyleFont));
                w.WriteElementString("LabelStyleForeColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisY.LabelStyleForeColor));
                w.WriteElementString("LineColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisY.LineColor));

                w.WriteElementString("AxisYEnabled", chartData1.AxisY.Enabled.ToString());
                w.WriteElementString("MajorGridEnabled", chartData1.AxisY.MajorGridEnabled.GetHashCode().ToString());
                w.WriteElementString("MajorGridLineColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisY.MajorGridLineColor));
                w.WriteElementString("MajorGridLineDashStyle", chartData1.AxisY.MajorGridLineDashStyle.ToString());
                w.WriteElementString("MajorGridLineWidth", chartData1.AxisY.MajorGridLineWidth.ToString());
                w.WriteElementString("MinorGridEnabled", chartData1.AxisY.MinorGridEnabled.GetHashCode().ToString());
                w.WriteElementString("MinorGridLineColor", System.Drawing.ColorTranslator.ToHtml(chartData1.AxisY.MinorGridLineColor));
                w.WriteElementString("MinorGridLineDashStyle", chartData1.AxisY.MinorGridLineDashStyle.ToString());
                w.WriteElementString("MinorGridLineWidth", chartData1.AxisY.MinorGridLineWidth.ToString());
                w.WriteEndElement(); //  AxisY
                // PointsColor sits directly under BarChart, next to the axis elements, which is
                // where ReadChartChartAreasSection looks for it.
                w.WriteElementString("PointsColor", System.Drawing.ColorTranslator.ToHtml(chartData1.SeriesPointsColor));
                w.WriteEndElement(); //  BarChart

                // An empty PieChart element is written.
                w.WriteStartElement("PieChart");
                w.WriteEndElement(); //  PieChart

                w.WriteEndElement(); //  ChartAreas

                //  Series
                w.WriteStartElement("Series");
                // One Series element is written for each index below DataSeriesNo. On reading,
                // ReadChartSeriesSection counts these elements to rebuild DataSeriesNo.
                for (int i_pos = 0; i_pos < chartData1.DataSeriesNo; i_pos++)
                {
                    w.WriteStartElement("Series");
                    w.WriteElementString("ChartType", chartData1.SeriesChartType[i_pos].ToString());
                    w.WriteElementString("LabelFormat", chartData1.SeriesBarLabelFormat[i_pos]);
                    w.WriteElementString("LabelStyle", chartData1.SeriesBarLabelStyle[i_pos]);
                    w.WriteElementString("ToolTipFormat", chartData1.SeriesBarToolTipFormat[i_pos]);

                    w.WriteElementString("DrawingStyle", chartData1.SeriesDrawingStyle[i_pos]);
                    w.WriteElementString("LabelForeColor", System.Drawing.ColorTranslator.ToHtml(chartData1.SeriesLabelForeColor[i_pos]));
                    w.WriteElementString("LegendText", chartData1.LegendText[i_pos]);
                    w.WriteElementString("BorderWidth", chartData1.SeriesBorderWidth[i_pos].ToString());
                    w.WriteElementString("PointWidth", chartData1.SeriesPointWidth[i_pos]);

                    w.WriteElementString("PieDrawingStyle", chartData1.SeriesPieDrawingStyle[i_pos]);
                    w.WriteElementString("PieLabelFormat", chartData1.SeriesPieLabelFormat[i_pos]);
                    w.WriteElementString("PieLabelStyle", chartData1.SeriesPieLabelStyle[i_pos]);
                    w.WriteElementString("PieLineColor", chartData1.SeriesPieLineColor[i_pos]);
                    w.WriteElementString("PieToolTipFormat", chartData1.SeriesPieToolTipFormat[i_pos]);

                    w.WriteStartElement("Points");
                    for (int i = 0; i < chartData1.ymIndex[i_pos]; i++)
                    {
                        // Labels come from the shared array, so every series repeats the same
                        // AxisLabel values.
                        string cValue_Label = chartData1.labels[i];
                        double cValue = chartData1.ym[i_pos, i];
                        w.WriteStartElement("DataPoint");
                        w.WriteAttributeString("XValue", chartData1.xValue[i_pos, i].ToString());
                        w.WriteAttributeString("YValue", cValue.ToString());
                        w.WriteAttributeString("AxisLabel", cValue_Label);
                        // The Color attribute is written only for non-empty colors. A point
                        // without it is read back as blue.
                        if (!chartData1.SeriesBarColor[i_pos, i].IsEmpty)
                        {
                            w.WriteAttributeString("Color", System.Drawing.ColorTranslator.ToHtml(chartData1.SeriesBarColor[i_pos, i]));
                        }
                        w.WriteEndElement();  // DataPoint
                    }
                    w.WriteEndElement(); //  Points
                    w.WriteEndElement(); //  Series
                }
                w.WriteEndElement(); //  Series

                w.WriteEndElement(); //  Chart
                w.WriteEndDocument();
                w.Flush();
                // Close flushes and releases the file.
                w.Close();
            }
            catch (Exception ex)
            {
                // Errors are reported. The result becomes 1, and FileType and FileName stay as
                // they were.
                MessageBox.Show("Save chart error: " + ex.Message + Environment.NewLine + ex.TargetSite);
                retVal = 1;
            }
            // After a successful write, FileType "xml" and the new name make the next Save write
            // straight to this file.
            if (retVal == 0)
            {
                chartData1.FileType = "xml";
                chartData1.FileName = pFileName;
            }
            return retVal;
        }
        /// <summary>
        /// Allocates every chartData1 array at full capacity and fills the defaults. It must run
        /// before anything indexes those arrays. pType 0 is the baseline used before loading a
        /// file. pType 1 sets up a new chart: COLUMN with 12 zero-valued points, X values 1 to 12,
        /// and legend "Series1".
        /// </summary>
        public void LoadChartDefaultValue(int pType)
        {
            // Loop index reused by the fills below.
            int i = 0;
            try
            {
                //  Charts
                chartData1.charttype = (int)JPCChartType.COLUMN2D;
                chartData1.ChartTypeStr = GetChartTypeStr(chartData1.charttype);
                chartData1.DataSeriesNo = 1;
                chartData1.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.All;

                //  Titles
                chartData1.TitleAlignment = System.Drawing.ContentAlignment.TopCenter;
                chartData1.TitleFont = new System.Drawing.Font("Trebuchet MS", 12, System.Drawing.FontStyle.Bold);
                chartData1.TitleForeColor = System.Drawing.Color.Black;

                //  Chart
                chartData1.ChartBackColor = System.Drawing.Color.WhiteSmoke;
                chartData1.ChartBackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.None;
                chartData1.ChartBackSecondaryColor = System.Drawing.Color.Aqua;
                chartData1.ChartBackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
                chartData1.ChartBackImage = "";
                chartData1.ChartBackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.TopLeft;
                chartData1.ChartBackImageTransparentColor = System.Drawing.Color.Empty;
                chartData1.ChartBackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Tile;
                chartData1.ChartBorderSkinSkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
                chartData1.ChartBorderlineWidth = 2;
                chartData1.ChartBorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
                // Window size defaults. ReadChartGeneralSection may replace them with
                // MainWindowHeight and MainWindowWidth values from the file.
                chartData1.MainWindowHeight = 550;
                chartData1.MainWindowWidth = 950;
                // 638 by 414 matches the designer size of the chart control.
                chartData1.ChartWidth = 638;
                chartData1.ChartHeight = 414;

                chartData1.BarChartOrientation = GalteVex.BarChartOrientation.Vertical.ToString();
                chartData1.SeriesIsValueShownAsLabel = false;

                //  ChartArea
                chartData1.ChartAreaBackColor = System.Drawing.Color.LightYellow;
                chartData1.ChartAreaBackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.Center;
                chartData1.ChartAreaBackSecondaryColor = System.Drawing.Color.Gold;
                chartData1.ChartAreaBackImage = "";
                chartData1.ChartAreaBackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.TopLeft;
                chartData1.ChartAreaBackImageTransparentColor = System.Drawing.Color.Empty;
                chartData1.ChartAreaBackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Tile;
                chartData1.ChartAreaBorderColor = System.Drawing.Color.Black;
                chartData1.ChartAreaBorderWidth = 1;
                chartData1.Area3DStyleEnable3D = false;
                chartData1.Area3DStyleInclination = 15;
                chartData1.Area3DStyleIsClustered = true;
                chartData1.Area3DStyleIsRightAngleAxes = false;
                chartData1.Area3DStyleLightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
                chartData1.Area3DStylePerspective = 0;
                chartData1.Area3DStylePointDepth = 200;
                chartData1.Area3DStylePointGapDepth = 100;
                chartData1.Area3DStyleRotation = 10;
                chartData1.Area3DStyleWallWidth = 0;

                //  AxisX
                chartData1.AxisX.Enabled = AxisEnabled.True;
                chartData1.AxisX.Title = "";
                chartData1.AxisX.TitleFont = new System.Drawing.Font("Trebuchet MS", 10, System.Drawing.FontStyle.Bold);
                chartData1.AxisX.TitleForeColor = System.Drawing.Color.Black;
                chartData1.AxisX.LineColor = System.Drawing.Color.Gray;
                chartData1.AxisX.LabelStyleEnabled = true;
                chartData1.AxisX.LabelStyleFont = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
                chartData1.AxisX.LabelStyleForeColor = System.Drawing.Color.Black;
                chartData1.AxisX.LabelStyleAngle = 45;
                chartData1.AxisX.MajorGridEnabled = true;
                chartData1.AxisX.MajorGridLineColor = System.Drawing.Color.LightGray;
                chartData1.AxisX.MajorGridLineWidth = 1;
                chartData1.AxisX.MajorGridLineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                chartData1.AxisX.MinorGridEnabled = false;
                chartData1.AxisX.MinorGridLineColor = System.Drawing.Color.LightGray;
                chartData1.AxisX.MinorGridLineWidth = 1;
                chartData1.AxisX.MinorGridLineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;

                //  AxisY
                chartData1.AxisY.Enabled = AxisEnabled.True;
                chartData1.AxisY.Title = "";
                chartData1.AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", 10, System.Drawing.FontStyle.Bold);
                chartData1.AxisY.TitleForeColor = System.Drawing.Color.Black;
                chartData1.AxisY.LineColor = System.Drawing.Color.Gray;
                chartData1.AxisY.LabelStyleEnabled = true;
                chartData1.AxisY.LabelStyleFont = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
                chartData1.AxisY.LabelStyleForeColor = System.Drawing.Color.Black;
                chartData1.AxisY.LabelStyleAngle = 0;
                chartData1.AxisY.MajorGridEnabled = true;
                chartData1.AxisY.MajorGridLineColor = System.Drawing.Color.LightGray;
                chartData1.AxisY.MajorGridLineWidth = 1;
                chartData1.AxisY.MajorGridLineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                chartData1.AxisY.MinorGridEnabled = false;
                chartData1.AxisY.MinorGridLineColor = System.Drawing.Color.LightGray;
                chartData1.AxisY.MinorGridLineWidth = 1;
                chartData1.AxisY.MinorGridLineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;

                //  Series
                chartData1.SeriesIsValueShownAsLabel = false;
                chartData1.SeriesPointsColor = System.Drawing.Color.Red;

                //  Legend
                chartData1.LegendEnabled = false;

                // Each array is allocated fresh, which discards any data from a previous chart.
                chartData1.LegendText = new string[maxDataSeries];
                for (i = 0; i < chartData1.LegendText.Length; i++)
                {
                    chartData1.LegendText[i] = "";
                }

                chartData1.LegendDocking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
                chartData1.LegendTitle = "";

                //  Series data
                chartData1.y = new double[maxDataSeriesElement];
                chartData1.yIndex = 0;
                chartData1.labels = new string[maxDataSeriesElement];
                chartData1.ym = new double[maxDataSeries, maxDataSeriesElement];
                chartData1.xValue = new double[maxDataSeries, maxDataSeriesElement];
                chartData1.ymIndex = new int[maxDataSeries];
                chartData1.SeriesBarColor = new System.Drawing.Color[maxDataSeries, maxDataSeriesElement];

                chartData1.SeriesBarLabelFormat = new string[maxDataSeries];
                chartData1.SeriesBarLabelStyle = new string[maxDataSeries];
                chartData1.SeriesBarToolTipFormat = new string[maxDataSeries];

                chartData1.SeriesBorderWidth = new int[maxDataSeries];
                chartData1.SeriesChartType = new System.Windows.Forms.DataVisualization.Charting.SeriesChartType[maxDataSeries];
                chartData1.SeriesDrawingStyle = new string[maxDataSeries];
                chartData1.SeriesLabelForeColor = new System.Drawing.Color[maxDataSeries];
                chartData1.SeriesPointWidth = new string[maxDataSeries];

                chartData1.SeriesPieDrawingStyle = new string[maxDataSeries];
                chartData1.SeriesPieLabelFormat = new string[maxDataSeries];
                chartData1.SeriesPieLabelStyle = new string[maxDataSeries];
                chartData1.SeriesPieLineColor = new string[maxDataSeries];
                chartData1.SeriesPieToolTipFormat = new string[maxDataSeries];

                // Labels must become "" rather than staying null, because InitGridBar and
                // InitGridPie test for "" to show "-".
                for (i = 0; i < maxDataSeriesElement; i++)
                {
                    chartData1.y[i] = 0F;
                    chartData1.ym[0, i] = 0F;
                    chartData1.xValue[0, i] = 0F;
                    chartData1.labels[i] = "";
                }
                chartData1.SaveOptionType = 0;

                //  General settings
                chartSetting.skipHeader = false;
                // CSV format 0 (labels on the first line) is the default. The Settings tab shows
                // it as rbLabel0.
                chartSetting.CSVDataFormat = 0;

                // Every one of the 10 series gets a complete set of defaults, so series that a
                // file adds later never index an empty slot.
                for (i = 0; i < maxDataSeries; i++)
                {
                    chartData1.SeriesBarLabelFormat[i] = GalteVex.BarChartLabelFormat.Y_Values_All_0.ToString();
                    chartData1.SeriesBarLabelStyle[i] = GalteVex.BarChartLabelStyle.Inside.ToString();
                    chartData1.SeriesBarToolTipFormat[i] = GalteVex.BarChartLabelFormat.Y_Values_All_0.ToString();
                    chartData1.SeriesBorderWidth[i] = 1;
                    chartData1.SeriesDrawingStyle[i] = "Cylinder";
                    chartData1.SeriesLabelForeColor[i] = System.Drawing.Color.Red;
                    chartData1.SeriesChartType[i] = SeriesChartType.Column;

                    chartData1.SeriesPieDrawingStyle[i] = "Default";
                    chartData1.SeriesPieLabelFormat[i] = GalteVex.PieChartLabelFormat.Default.ToString();
                    chartData1.SeriesPieLabelStyle[i] = "Inside";
                    chartData1.SeriesPieLineColor[i] = "Blue";
                    chartData1.SeriesPieToolTipFormat[i] = GalteVex.PieChartLabelFormat.Percent.ToString();

                    chartData1.SeriesPointWidth[i] = "0.8";
                    // All 1000 point colors of each series start as SeriesPointsColor, which is
                    // red here.
                    for (int j = 0; j < maxDataSeriesElement; j++)
                    {
                        chartData1.SeriesBarColor[i, j] = chartData1.SeriesPointsColor;
                    }
                }

                // A new chart gets 12 zero-valued points with X values 1 to 12, default titles,
                // and "Series1" as its legend text.
                if (pType == 1)
                {
                    chartData1.charttype = (int)JPCChartType.COLUMN;
                    chartData1.ChartTypeStr = GetChartTypeStr(chartData1.charttype);
                    chartData1.title = "Chart Title";
                    //  AxisX
                    chartData1.AxisX.Title = "X Title";
                    chartData1.AxisX.LabelStyleAngle = 0;

                    //  AxisY
                    chartData1.AxisY.Title = "Y Title";

                    chartData1.yIndex = 12;
                    chartData1.ymIndex[0] = chartData1.yIndex;
                    chartData1.SeriesChartType[0] = SeriesChartType.Column;
                    for (i = 0; i < chartData1.yIndex; i++)
                    {
                        chartData1.y[i] = 0F;
                        chartData1.ym[0, i] = 0F;
                        // X values count from 1, so point i sits at i+1.
                        chartData1.xValue[0, i] = i + 1;
                        chartData1.labels[i] = "";
                        chartData1.SeriesBarColor[0, i] = chartData1.SeriesPointsColor;
                    }
                    chartData1.LegendText[0] = "Series1";
                }
            }
            catch (Exception ex)
            {
                // The message shows the exception's Source. Defaults set before the error remain.
                MessageBox.Show("Set chart variable default value error: " + ex.Message + Environment.NewLine + ex.Source);
            }
        }

        /// <summary>
        /// Loads a chart XML file into chartData1 and returns 0 on success or 1 after showing a
        /// message. A value of 1 for pSetDefault resets every field first, so settings the file
        /// omits take their defaults.
        /// </summary>
        private int LoadChartXML(int pSetDefault, string pXMLFile, int pChartNo)
        {
            string cTagval;

            if (pSetDefault == 1)
            {
                LoadChartDefaultValue(0);
            }

            // These are set before parsing, so they stay set even when the load fails.
            chartData1.FileType = "xml";
            chartData1.FileName = pXMLFile;

            try
            {
                // Create  a new XmlDocument object.
                XmlDocument settingsXML = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // loading.
                settingsXML.XmlResolver = null;
                // Load data into the object.
                settingsXML.Load(pXMLFile);

                // ReadNode returns "" when the element is absent, which fails this check.
                cTagval = ReadNode(settingsXML, "//Chart/General", GlobalVar.ProgXmlLabel);
                if (cTagval != GlobalVar.ProgXmlValue)
                {
                    MessageBox.Show("Invalid xml format file: " + pXMLFile);
                    return 1;
                }
                // A missing version element also rejects the file.
                cTagval = ReadNode(settingsXML, "//Chart/General", GlobalVar.VersionLabel);
                if (cTagval == "")
                {
                    MessageBox.Show("Invalid version xml file: " + pXMLFile);
                    return 1;
                }
                // Versions below 1 are refused.
                verno = GalteVexity.ConvertToDouble(cTagval);
                if (verno < 1)
                {
                    MessageBox.Show("Invalid version xml file: " + pXMLFile + Environment.NewLine +
                        "Version on xml file=" + verno.ToString() + Environment.NewLine +
                        "Version required is 1.50 or above");
                    return 1;
                }

                // General runs first and sets the chart type. ChartAreas reads Orientation, which
                // the conversion for old files needs. Series runs last and replaces DataSeriesNo
                // with the number of Series elements actually found.
                this.ReadChartGeneralSection(settingsXML);
                this.ReadChartLegendSection(settingsXML);
                this.ReadChartChartAreasSection(settingsXML);
                this.ReadChartSeriesSection(settingsXML);

                // Files of version 1.53 or older go through the conversion. For example, 1.5 is
                // converted and 1.54 is not.
                if (verno <= 1.53)
                {
                    ReadChartSeriesSection153();
                }
            }
            catch (Exception ex)
            {
                // Malformed XML or an unreadable value ends the load here with result 1.
                MessageBox.Show("Load chart error: " + ex.Message);
                return 1;
            }

            //  Check legend text is set
            if (chartData1.charttype == (int)JPCChartType.COLUMN2D)
            {
                if (chartData1.LegendText[0] == null || chartData1.LegendText[0] == "")
                {
                    chartData1.LegendText[0] = chartData1.AxisY.Title;
                }
            }
            else
            {
                if (chartData1.LegendText[0] == null || chartData1.LegendText[0] == "")
                {
                    chartData1.LegendText[0] = chartData1.AxisY.Title;
                }

                for (int ictr = 1; ictr < chartData1.DataSeriesNo; ictr++)
                {
                    int ictr2 = ictr + 1;
                    if (chartData1.LegendText[ictr] == null || chartData1.LegendText[ictr] == "")
                    {
                        chartData1.LegendText[ictr] = "Series" + ictr2.ToString();
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads the ChartArea, Chart3D, AxisX, AxisY and BarChart elements under ChartAreas.
        /// Elements that are absent leave the current values, and unknown names are ignored.
        /// </summary>
        public void ReadChartChartAreasSection(XmlDocument pDoc)
        {
            FontConverter fConvert = new FontConverter();
            XmlNodeList xnl;

            xnl = pDoc.SelectNodes("//Chart/ChartAreas/ChartArea");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "BackColor":
                            // ColorTranslator.FromHtml accepts names or hex values. A malformed
                            // value throws, and LoadChartXML reports it as a failed load.
                            chartData1.ChartAreaBackColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "BackSecondaryColor":
                            chartData1.ChartAreaBackSecondaryColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "BackGradientStyle":
                            chartData1.ChartAreaBackGradientStyle = LORVOFENChart.GetGradientStyle(node.InnerText);
                            break;

                        // A missing image file only produces a warning. The path is kept, and
                        // CheckImageFile in SetChartPropertiesAll decides whether it is applied.
                        case "BackImage":
                            chartData1.ChartAreaBackImage = node.InnerText;
                            if (chartData1.ChartAreaBackImage != "")
                            {
                                if (File.Exists(chartData1.ChartAreaBackImage) == false)
                                {
                                    MessageBox.Show("Chart area background image file does not exists." + Environment.NewLine +
                                        chartData1.ChartAreaBackImage);
                                }
                            }
                            break;

                        case "BackImageWrapMode":
                            chartData1.ChartAreaBackImageWrapMode = LORVOFENChart.GetChartImageWrapMode(node.InnerText);
                            break;

                        case "BorderColor":
                            chartData1.ChartAreaBorderColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "BorderWidth":
                            chartData1.ChartAreaBorderWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        default:
                            break;
                    }
                }
            }

            xnl = pDoc.SelectNodes("//Chart/ChartAreas/Chart3D");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "Enable3D":
                            // Only the exact text "1" means true, matching how SaveChartXML writes
                            // booleans. "True" therefore reads as false.
                            if (node.InnerText == "1")
                            {
                                chartData1.Area3DStyleEnable3D = true;
                            }
                            else
                            {
                                chartData1.Area3DStyleEnable3D = false;
                            }
                            break;

                        case "Inclination":
                            chartData1.Area3DStyleInclination = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "IsClustered":
                            if (node.InnerText == "1")
                            {
                                chartData1.Area3DStyleIsClustered = true;
                            }
                            else
                            {
                                chartData1.Area3DStyleIsClustered = false;
                            }
                            break;

                        case "RightAngleAxes":
                            if (node.InnerText == "1")
                            {
                                chartData1.Area3DStyleIsRightAngleAxes = true;
                            }
                            else
                            {
                                chartData1.Area3DStyleIsRightAngleAxes = false;
                            }
                            break;

                        case "LightStyle":
                            chartData1.Area3DStyleLightStyle = LORVOFENChart.GetLightStyle(node.InnerText);
                            break;

                        case "Perspective":
                            chartData1.Area3DStylePerspective = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "PointDepth":
                            chartData1.Area3DStylePointDepth = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "PointGapDepth":
                            chartData1.Area3DStylePointGapDepth = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "Rotation":
                            chartData1.Area3DStyleRotation = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "WallWidth":
                            chartData1.Area3DStyleWallWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;
                    }
                }
            }

            xnl = pDoc.SelectNodes("//Chart/ChartAreas/BarChart/AxisX");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "AxisXEnabled":
                            // The axis switch is compared without regard to case. Any other text
                            // disables the axis.
                            if (node.InnerText.ToLower() == GalteVex.BarChartAxisEnabled.True.ToString().ToLower())
                            {
                                chartData1.AxisX.Enabled = AxisEnabled.True;
                            }
                            else
                            {
                                chartData1.AxisX.Enabled = AxisEnabled.False;
                            }
                            break;

                        case "Title":
                            chartData1.AxisX.Title = node.InnerText;
                            break;

                        case "TitleFont":
                            chartData1.AxisX.TitleFont = fConvert.ConvertFromString(node.InnerText) as System.Drawing.Font;
                            break;

                        case "TitleForeColor":
                            chartData1.AxisX.TitleForeColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "LabelStyleEnabled":
                            if (node.InnerText == "1")
                            {
                                chartData1.AxisX.LabelStyleEnabled = true;
                            }
                            else
                            {
                                chartData1.AxisX.LabelStyleEnabled = false;
                            }
                            break;

                        case "LabelStyleFont":
                            chartData1.AxisX.LabelStyleFont = fConvert.ConvertFromString(node.InnerText) as System.Drawing.Font;
                            break;

                        case "LabelStyleForeColor":
                            chartData1.AxisX.LabelStyleForeColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "LabelStyleAngle":
                            chartData1.AxisX.LabelStyleAngle = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "LineColor":
                            chartData1.AxisX.LineColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "MajorGridEnabled":
                            if (node.InnerText == "1")
                            {
                                chartData1.AxisX.MajorGridEnabled = true;
                            }
                            else
                            {
                                chartData1.AxisX.MajorGridEnabled = false;
                            }
                            break;

                        case "MajorGridLineColor":
                            chartData1.AxisX.MajorGridLineColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "MajorGridLineDashStyle":
                            chartData1.AxisX.MajorGridLineDashStyle =
                                                LORVOFENChart.GetChartDashStyle(node.InnerText.Trim());
                            break;

                        case "MajorGridLineWidth":
                            chartData1.AxisX.MajorGridLineWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "MinorGridEnabled":
                            if (node.InnerText == "1")
                            {
                                chartData1.AxisX.MinorGridEnabled = true;
                            }
                            else
                            {
                                chartData1.AxisX.MinorGridEnabled = false;
                            }
                            break;

                        case "MinorGridLineColor":
                            chartData1.AxisX.MinorGridLineColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "MinorGridLineDashStyle":
                            chartData1.AxisX.MinorGridLineDashStyle =
                                                LORVOFENChart.GetChartDashStyle(node.InnerText.Trim());
                            break;

                        case "MinorGridLineWidth":
                            chartData1.AxisX.MinorGridLineWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;
                    }
                }
            }

            xnl = pDoc.SelectNodes("//Chart/ChartAreas/BarChart/AxisY");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "AxisYEnabled":
                            if (node.InnerText.ToLower() == GalteVex.BarChartAxisEnabled.True.ToString().ToLower())
                            {
                                chartData1.AxisY.Enabled = AxisEnabled.True;
                            }
                            else
                            {
                                chartData1.AxisY.Enabled = AxisEnabled.False;
                            }
                            break;

                        case "Title":
                            chartData1.AxisY.Title = node.InnerText;
                            break;

                        case "TitleFont":
                            chartData1.AxisY.TitleFont = fConvert.ConvertFromString(node.InnerText) as System.Drawing.Font;
                            break;

                        case "TitleForeColor":
                            chartData1.AxisY.TitleForeColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "LabelStyleEnabled":
                            if (node.InnerText == "1")
                            {
                                chartData1.AxisY.LabelStyleEnabled = true;
                            }
                            else
                            {
                                chartData1.AxisY.LabelStyleEnabled = false;
                            }
                            break;

                        case "LabelStyleFont":
                            chartData1.AxisY.LabelStyleFont = fConvert.ConvertFromString(node.InnerText) as System.Drawing.Font;
                            break;

                        case "LabelStyleForeColor":
                            chartData1.AxisY.LabelStyleForeColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "LabelStyleAngle":
                            chartData1.AxisY.LabelStyleAngle = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "LineColor":
                            chartData1.AxisY.LineColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "MajorGridEnabled":
                            if (node.InnerText == "1")
                            {
                                chartData1.AxisY.MajorGridEnabled = true;
                            }
                            else
                            {
                                chartData1.AxisY.MajorGridEnabled = false;
                            }
                            break;

                        case "MajorGridLineColor":
                            chartData1.AxisY.MajorGridLineColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "MajorGridLineDashStyle":
                            chartData1.AxisY.MajorGridLineDashStyle =
                                                LORVOFENChart.GetChartDashStyle(node.InnerText.Trim());
                            break;

                        case "MajorGridLineWidth":
                            chartData1.AxisY.MajorGridLineWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "MinorGridEnabled":
                            if (node.InnerText == "1")
                            {
                                chartData1.AxisY.MinorGridEnabled = true;
                            }
                            else
                            {
                                chartData1.AxisY.MinorGridEnabled = false;
                            }
                            break;

                        case "MinorGridLineColor":
                            chartData1.AxisY.MinorGridLineColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "MinorGridLineDashStyle":
                            chartData1.AxisY.MinorGridLineDashStyle =
                                                LORVOFENChart.GetChartDashStyle(node.InnerText.Trim());
                            break;

                        case "MinorGridLineWidth":
                            chartData1.AxisY.MinorGridLineWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;
                    }
                }
            }

            // Direct children of BarChart. AxisX and AxisY appear here too but match no case.
            // Orientation is read for the conversion of old files.
            xnl = pDoc.SelectNodes("//Chart/ChartAreas/BarChart");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "Orientation":
                            chartData1.BarChartOrientation = node.InnerText;
                            break;

                        case "PointsColor":
                            // This is the one color read inside its own try. A bad value keeps the
                            // current SeriesPointsColor and loading continues.
                            try
                            {
                                chartData1.SeriesPointsColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            }
                            catch
                            {
                                MessageBox.Show("Unable to interpret HTML color code. HTML color code to :" + node.InnerText.Trim() + Environment.NewLine +
                                    "Default color is used.");
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the General element and its Titles child into chartData1. Unknown elements are
        /// skipped, and absent ones keep their current values.
        /// </summary>
        public void ReadChartGeneralSection(XmlDocument pDoc)
        {
            FontConverter fConvert = new FontConverter();
            XmlNodeList xnl;

            xnl = pDoc.SelectNodes("//Chart/General");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "ChartType":
                            // Zero or a negative value falls back to COLUMN2D. The display name is
                            // then derived from the final code.
                            chartData1.charttype = GalteVexity.ConvertToInt(node.InnerText);
                            if (chartData1.charttype <= 0)
                            {
                                chartData1.charttype = (int)JPCChartType.COLUMN2D;
                            }
                            chartData1.ChartTypeStr = GetChartTypeStr(chartData1.charttype);
                            break;

                        case "DataSeriesCount":
                            // Values of 0 or less become 1. ReadChartSeriesSection later replaces
                            // this count with the number of Series elements found.
                            chartData1.DataSeriesNo = GalteVexity.ConvertToInt(node.InnerText);
                            if (chartData1.DataSeriesNo <= 0)
                            {
                                chartData1.DataSeriesNo = 1;
                            }
                            break;

                        case "AntiAliasing":
                            chartData1.AntiAliasing = LORVOFENChart.GetAntiAliasingStyles(node.InnerText);
                            break;

                        case "BackColor":
                            chartData1.ChartBackColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "BackHatchStyle":
                            chartData1.ChartBackHatchStyle = LORVOFENChart.GetChartHatchStyle(node.InnerText.Trim());
                            break;

                        case "BackSecondaryColor":
                            chartData1.ChartBackSecondaryColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "BackGradientStyle":
                            chartData1.ChartBackGradientStyle = LORVOFENChart.GetGradientStyle(node.InnerText);
                            break;

                        case "BackImage":
                            chartData1.ChartBackImage = node.InnerText;
                            if (chartData1.ChartBackImage != "")
                            {
                                if (File.Exists(chartData1.ChartBackImage) == false)
                                {
                                    MessageBox.Show("Chart background image file does not exists." + Environment.NewLine +
                                        chartData1.ChartBackImage);
                                }
                            }
                            break;

                        case "BackImageWrapMode":
                            chartData1.ChartBackImageWrapMode = LORVOFENChart.GetChartImageWrapMode(node.InnerText);
                            break;

                        case "BorderlineColor":
                            chartData1.ChartBorderlineColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;

                        case "BorderlineWidth":
                            chartData1.ChartBorderlineWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "BorderSkinSkinStyle":
                            chartData1.ChartBorderSkinSkinStyle = LORVOFENChart.GetBorderSkinStyle(node.InnerText);
                            break;

                        case "MainWindowHeight":
                            chartData1.MainWindowHeight = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "MainWindowWidth":
                            chartData1.MainWindowWidth = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "Height":
                            chartData1.ChartHeight = GalteVexity.ConvertToInt(node.InnerText);
                            // Heights of 50 or less become 400. For example, "40" gives 400.
                            if (chartData1.ChartHeight <= 50)
                            {
                                chartData1.ChartHeight = 400;
                            }
                            break;

                        case "Width":
                            chartData1.ChartWidth = GalteVexity.ConvertToInt(node.InnerText);
                            // Widths of 50 or less become 600.
                            if (chartData1.ChartWidth <= 50)
                            {
                                chartData1.ChartWidth = 600;
                            }
                            break;

                        case "id":
                            chartData1.id = GalteVexity.ConvertToInt(node.InnerText);
                            break;

                        case "seqno":
                            chartData1.seqno = GalteVexity.ConvertToInt(node.InnerText);
                            break;
                    }
                }
            }

            // Title settings are stored in the Titles child of General.
            xnl = pDoc.SelectNodes("//Chart/General/Titles");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "Title":
                            chartData1.title = node.InnerText;
                            break;

                        case "Alignment":
                            chartData1.TitleAlignment = LORVOFENChart.GetContentAlignment(node.InnerText);
                            break;

                        case "Docking":
                            chartData1.TitleDocking = LORVOFENChart.GetDocking(node.InnerText);
                            break;

                        case "Font":
                            chartData1.TitleFont = fConvert.ConvertFromString(node.InnerText) as System.Drawing.Font;
                            break;

                        case "ForeColor":
                            chartData1.TitleForeColor = System.Drawing.ColorTranslator.FromHtml(node.InnerText.Trim());
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the legend title, docking and on/off switch. Only an integer value of 1 turns the
        /// legend on, matching the 1/0 that SaveChartXML writes.
        /// </summary>
        public void ReadChartLegendSection(XmlDocument pDoc)
        {
            XmlNodeList xnl = pDoc.SelectNodes("//Chart/Legends");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    switch (node.Name)
                    {
                        case "Enabled":
                            if (GalteVexity.ConvertToInt(node.InnerText.Trim()) == 1)
                            {
                                chartData1.LegendEnabled = true;
                            }
                            else
                            {
                                chartData1.LegendEnabled = false;
                            }
                            break;

                        case "Title":
                            chartData1.LegendTitle = node.InnerText.Trim();
                            break;

                        case "Docking":
                            chartData1.LegendDocking = LORVOFENChart.GetDocking(node.InnerText);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every series' settings and points. Point counts, Y values and point colors of all
        /// 10 slots are first reset, with colors set to blue. If the file has no Series section,
        /// every ymIndex stays 0 and DataSeriesNo keeps the General value.
        /// </summary>
        public void ReadChartSeriesSection(XmlDocument pDoc)
        {
            int i_pos = 0;
            int i2;
            for (int i = 0; i < maxDataSeries; i++)
            {
                chartData1.ymIndex[i] = 0;
                for (int j = 0; j < maxDataSeriesElement; j++)
                {
                    chartData1.ym[i, j] = 0F;
                    chartData1.SeriesBarColor[i, j] = System.Drawing.Color.Blue;
                }
            }

            // Selects the outer Series list element. Its children are the individual Series
            // elements.
            XmlNodeList xnl = pDoc.SelectNodes("//Chart/Series");
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    XmlNodeList xnl3 = node.ChildNodes;
                    for (i2 = 0; i2 < xnl3.Count; i2++)
                    {
                        switch (xnl3[i2].Name)
                        {
                            case "ChartType":
                                // Each child element is matched by name. Unknown names are
                                // ignored, and Points hands its DataPoint list to
                                // ReadChartSeriesChildNode.
                                chartData1.SeriesChartType[i_pos] = LORVOFENChart.GetChartType(xnl3[i2].InnerText);
                                break;

                            case "LabelFormat":
                                chartData1.SeriesBarLabelFormat[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "LabelStyle":
                                chartData1.SeriesBarLabelStyle[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "ToolTipFormat":
                                chartData1.SeriesBarToolTipFormat[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "DrawingStyle":
                                chartData1.SeriesDrawingStyle[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "LabelForeColor":
                                chartData1.SeriesLabelForeColor[i_pos] = System.Drawing.ColorTranslator.FromHtml(xnl3[i2].InnerText.Trim());
                                break;

                            case "IsValueShownAsLabel":
                                if (GalteVexity.ConvertToInt(xnl3[i2].InnerText) == 1)
                                {
                                    chartData1.SeriesIsValueShownAsLabel = true;
                                }
                                else
                                {
                                    chartData1.SeriesIsValueShownAsLabel = false;
                                }
                                break;

                            case "LegendText":
                                chartData1.LegendText[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "BorderWidth":
                                chartData1.SeriesBorderWidth[i_pos] = GalteVexity.ConvertToInt(xnl3[i2].InnerText);
                                break;

                            case "PieDrawingStyle":
                                chartData1.SeriesPieDrawingStyle[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "PieLabelFormat":
                                chartData1.SeriesPieLabelFormat[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "PieLabelStyle":
                                chartData1.SeriesPieLabelStyle[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "PieLineColor":
                                chartData1.SeriesPieLineColor[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "PieToolTipFormat":
                                chartData1.SeriesPieToolTipFormat[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "PointWidth":
                                chartData1.SeriesPointWidth[i_pos] = xnl3[i2].InnerText;
                                break;

                            case "Points":
                                ReadChartSeriesChildNode(xnl3[i2], i_pos);
                                break;
                        }
                    }
                    // i_pos counts Series elements across all outer lists, so the next child fills
                    // the next slot.
                    i_pos++;
                }
                // The series count becomes the number of Series elements read. For example, two
                // Series children give 2, whatever DataSeriesCount said.
                chartData1.DataSeriesNo = i_pos;
            }
        }

        /// <summary>
        /// Reads the DataPoint elements of one series into slot pSeq. The counts are set as each
        /// point is seen, so a point with no attributes still counts, with zero values.
        /// </summary>
        public void ReadChartSeriesChildNode(XmlNode pNodeList, int pSeq)
        {
            int ctr = 0, ctrXValue = 0;
            // Slots of maxDataSeries or higher have no storage, so their points are skipped.
            if (pSeq >= maxDataSeries)
            {
                return;
            }
            foreach (XmlNode node in pNodeList)
            {
                switch (node.Name)
                {
                    case "DataPoint":
                        // Points beyond maxDataSeriesElement are skipped but do not stop the loop.
                        if (ctr >= maxDataSeriesElement) continue;
                        // Series 1 sets the shared point count yIndex. Every series sets its own
                        // ymIndex.
                        if (pSeq == 0)
                        {
                            chartData1.yIndex = ctr + 1;
                        }
                        chartData1.ymIndex[pSeq] = ctr + 1;
                        foreach (XmlAttribute attrNode in node.Attributes)
                        {
                            switch (attrNode.LocalName)
                            {
                                case "AxisLabel":
                                    // Only series 1 supplies the shared labels. AxisLabel values
                                    // in other series are ignored.
                                    if (pSeq == 0)
                                    {
                                        chartData1.labels[ctr] = attrNode.Value;
                                    }
                                    break;

                                case "XValue":
                                    chartData1.xValue[pSeq, ctr] = GalteVexity.ConvertToDouble(attrNode.Value);
                                    // One XValue attribute anywhere in the series turns off the
                                    // default numbering below.
                                    ctrXValue = 1;
                                    break;

                                case "YValue":
                                    if (pSeq == 0)
                                    {
                                        // Series 1 Y values also go into y, which pie series draw
                                        // from.
                                        chartData1.y[ctr] = GalteVexity.ConvertToDouble(attrNode.Value);
                                    }
                                    chartData1.ym[pSeq, ctr] = GalteVexity.ConvertToDouble(attrNode.Value);
                                    break;

                                case "Color":
                                    chartData1.SeriesBarColor[pSeq, ctr] = System.Drawing.ColorTranslator.FromHtml(attrNode.Value);
                                    break;
                            }
                        }
                        // A Color attribute that parses to an empty color is replaced with blue.
                        if (chartData1.SeriesBarColor[pSeq, ctr].IsEmpty)
                        {
                            chartData1.SeriesBarColor[pSeq, ctr] = System.Drawing.Color.Blue;
                        }

                        //  For 3D Bar Charts, if Points Color is missing. Set points Color to series first point color.
                        if (chartData1.charttype == (int)JPCChartType.COLUMN && pSeq == 0)
                        {
                            // Each point of series 1 overwrites SeriesPointsColor, so the color of
                            // the last point read is the one that stays.
                            chartData1.SeriesPointsColor = chartData1.SeriesBarColor[pSeq, ctr];
                        }
                        ctr++;
                        break;
                }
            }

            //  If no x-axis value, default to count
            if (ctrXValue == 0)
            {
                // Without X values, points are numbered from 1. For example, three points get X
                // values 1, 2 and 3. Points that lack XValue in a series where others have it keep
                // their earlier xValue.
                for (int i_pos = 0; i_pos < chartData1.ymIndex[pSeq]; i_pos++)
                {
                    chartData1.xValue[pSeq, i_pos] = i_pos + 1;
                }
            }
        }

        /// <summary>
        /// Converts files of version 1.53 or older to per-series chart types. COLUMN2D or COLUMN
        /// becomes Bar when the orientation is Horizontal, and Column otherwise. COLUMN with
        /// Horizontal also switches charttype to BAR. Pie and doughnut set only series 1. Line sets
        /// every series.
        /// </summary>
        public void ReadChartSeriesSection153()
        {
            // Only COLUMN2D, PIE, COLUMN, DOUGHTNUT and LINE are converted. Other chart types keep
            // the SeriesChartType values read from the file.
            switch (chartData1.charttype)
            {
                //  1-Column
                case (int)JPCChartType.COLUMN2D:
                    for (int i_pos = 0; i_pos < chartData1.DataSeriesNo; i_pos++)
                    {
                        if (chartData1.BarChartOrientation == GalteVex.BarChartOrientation.Horizontal.ToString())
                        {
                            chartData1.SeriesChartType[i_pos] = SeriesChartType.Bar;
                        }
                        else if (chartData1.BarChartOrientation == GalteVex.BarChartOrientation.Vertical.ToString())
                        {
                            chartData1.SeriesChartType[i_pos] = SeriesChartType.Column;
                        }
                        else
                        {
                            chartData1.SeriesChartType[i_pos] = SeriesChartType.Column;
                        }
                    }

                    break;

                //  2-Pie
                case (int)JPCChartType.PIE:
                    // Only the first series gets the Pie type.
                    chartData1.SeriesChartType[0] = SeriesChartType.Pie;
                    break;

                //  3-Column
                case (int)JPCChartType.COLUMN:
                    for (int i_pos = 0; i_pos < chartData1.DataSeriesNo; i_pos++)
                    {
                        if (chartData1.BarChartOrientation == GalteVex.BarChartOrientation.Horizontal.ToString())
                        {
                            chartData1.SeriesChartType[i_pos] = SeriesChartType.Bar;
                            // A horizontal COLUMN chart is also changed to BAR. Later calls such
                            // as InitDataGrid therefore see BAR.
                            chartData1.charttype = (int)JPCChartType.BAR;
                        }
                        else if (chartData1.BarChartOrientation == GalteVex.BarChartOrientation.Vertical.ToString())
                        {
                            chartData1.SeriesChartType[i_pos] = SeriesChartType.Column;
                        }
                        else
                        {
                            chartData1.SeriesChartType[i_pos] = SeriesChartType.Column;
                        }
                    }

                    break;

                //  4-Doughnut
                case (int)JPCChartType.DOUGHTNUT:
                    // Only the first series gets the Doughnut type.
                    chartData1.SeriesChartType[0] = SeriesChartType.Doughnut;
                    break;

                //  Line
                case (int)JPCChartType.LINE:
                    for (int i_pos = 0; i_pos < chartData1.DataSeriesNo; i_pos++)
                    {
                        // Every series in use becomes a line.
                        chartData1.SeriesChartType[i_pos] = SeriesChartType.Line;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the InnerText of the first child named pElement under each node matched by
        /// pNode, or "" if there is none. When several nodes match, a later match overwrites an
        /// earlier one.
        /// </summary>
        public string ReadNode(XmlDocument pDoc, string pNode, string pElement)
        {
            string cReturnVal = "";
            XmlNodeList xnl = pDoc.SelectNodes(pNode);
            foreach (XmlNode xn in xnl)
            {
                XmlNodeList xnl2 = xn.ChildNodes;
                foreach (XmlNode node in xnl2)
                {
                    if (node.Name == pElement)
                    {
                        cReturnVal = node.InnerText;
                        break;
                    }
                }
            }
            return cReturnVal;
        }

        /// <summary>
        /// Converts the Quick Edit text into grid cells, after rejecting empty text.
        /// </summary>
        private void menuItemConvertFromCSVData_Click(object sender, EventArgs e)
        {
            if (this.textBoxImpExp.Text == null || this.textBoxImpExp.Text == "")
            {
                MessageBox.Show("CSV data is empty");
                return;
            }
            SetCSVToDataGrid(0);
        }

        /// <summary>
        /// Routes by chart type using the same numeric codes that GetChartTypeStr lists. Pie types
        /// end up in the same parser as bar types, and other codes do nothing.
        /// </summary>
        public void SetCSVToDataGrid(int pType)
        {
            switch (chartData1.charttype)
            {
                //  Bar
                case 1:
                    SetCSVGridBar(pType);
                    break;

                //  Pie
                case 2:
                    SetCSVGridPie(pType);
                    break;

                //  Bar
                case 3:
                    SetCSVGridBar(pType);
                    break;

                //  Pie
                case 4:
                    SetCSVGridPie(pType);
                    break;

                //  Bar
                case 5:
                    SetCSVGridBar(pType);
                    break;

                //  Line
                case 10:
                    SetCSVGridBar(pType);
                    break;

                //  Area-Line
                case 50:
                    SetCSVGridBar(pType);
                    break;

                //  Back compatible
                case 6:
                case 7:
                case 8:
                case 9:
                    break;
            }
        }

        /// <summary>
        /// Parses textBoxImpExp as CSV and writes the values into existing grid cells. The grid
        /// must already have rows, and only ymIndex[0] rows and DataSeriesNo series columns are
        /// filled. chartData1 changes only later, when the grid validates or the Chart tab is
        /// entered.
        /// </summary>
        public void SetCSVGridBar(int pType)
        {
            int iRowPos = 0, iColPos = 0, icntRows = 0;
            // TextFieldParser splits comma-separated fields and honours quotes, so "a,b" in quotes
            // stays one field.
            TextFieldParser TextFileReader = new TextFieldParser(new StringReader(this.textBoxImpExp.Text));
            try
            {
                TextFileReader.HasFieldsEnclosedInQuotes = true;
                TextFileReader.SetDelimiters(",");
                string[] cline;

                icntRows = 0;
                iColPos = 1;
                iRowPos = 1;

                // Format 0: the first line holds labels, and each later line is one series. For
                // example, with 2 series and 3 points, "Jan,Feb,Mar", "5,6,7" and "8,9,10" fill
                // column 1 with labels, column 2 with 5, 6, 7 and column 3 with 8, 9, 10. Parsing
                // then stops.
                if (chartSetting.CSVDataFormat == 0)
                {
                    iColPos = 1;
                    while (!TextFileReader.EndOfData)
                    {
                        cline = TextFileReader.ReadFields();

                        // With skipHeader set, the first line is discarded and the labels come
                        // from the second line.
                        if (chartSetting.skipHeader == true && icntRows == 0)
                        {
                            icntRows++;
                        }
                        else if (chartSetting.skipHeader == true && icntRows == 1 ||
                            chartSetting.skipHeader == false && icntRows == 0)
                        {
                            iRowPos = 1;
                            foreach (string cWord in cline)
                            {
                                gridData[iRowPos, 1].Value = cWord;
                                iRowPos++;
                                // Fields beyond the grid's point count are dropped.
                                if (iRowPos > chartData1.ymIndex[0]) break;
                            }
                            icntRows++;
                        }
                        else
                        {
                            iRowPos = 1;
                            foreach (string cWord in cline)
                            {
                                // Numbers are converted with ConvertToDouble before being stored
                                // in the series column.
                                gridData[iRowPos, iColPos + 1].Value = GalteVexity.ConvertToDouble(cWord);
                                iRowPos++;
                                if (iRowPos > chartData1.ymIndex[0]) break;
                            }
                            iColPos++;
                            // Reading stops once every series column has been filled.
                            if (iColPos > chartData1.DataSeriesNo) break;
                            icntRows++;
                        }
                    }
                }
                else if (chartSetting.CSVDataFormat == 1)
                {
                    // Format 1: each line is one point, with the label first and then one value
                    // per series. For example, "Jan,5,8" fills row 1 with Jan, 5 and 8.
                    while (!TextFileReader.EndOfData)
                    {
                        cline = TextFileReader.ReadFields();
                        if (chartSetting.skipHeader == true && icntRows == 0)
                        {
                            icntRows++;
                        }
                        else
                        {
                            iColPos = 0;
                            foreach (string cWord in cline)
                            {
                                if (iColPos == 0)  //  First column is label text
                                {
                                    gridData[iRowPos, iColPos + 1].Value = cWord;
                                }
                                else
                                {
                                    gridData[iRowPos, iColPos + 1].Value = GalteVexity.ConvertToDouble(cWord);
                                }
                                iColPos++;
                                // Fields after the last series are dropped.
                                if (iColPos > chartData1.DataSeriesNo) break;
                            }
                            // Reading stops after ymIndex[0] rows.
                            if (iRowPos >= chartData1.ymIndex[0]) break;
                            icntRows++;
                            iRowPos++;
                        }
                    }
                }
                TextFileReader.Close();
            }
            catch (Exception ex)
            {
                // Errors are reported, and cells written before the error keep their new values.
                MessageBox.Show("Error in converting CSV data. " + ex.Message);
            }
        }

        /// <summary>
        /// Pie charts share the bar parser because both grids use the same columns.
        /// </summary>
        public void SetCSVGridPie(int pType)
        {
            SetCSVGridBar(pType);
        }
        /// <summary>
        /// Both radio buttons fire this handler. Switching fires it once for the button that clears
        /// and once for the one that is checked, and only a checked button changes the setting.
        /// </summary>
        private void rbLabel0_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLabel0.Checked)
            {
                chartSetting.CSVDataFormat = 0;
            }
            else if (rbLabel1.Checked)
            {
                chartSetting.CSVDataFormat = 1;
            }
        }

        /// <summary>
        /// Brings the radio buttons in line with chartSetting whenever the Settings tab is entered.
        /// </summary>
        private void tabSettingsPage_Enter(object sender, EventArgs e)
        {
            foreach (Control c in grpBoxSettingLabel.Controls)
            {
                if (c is RadioButton)
                {
                    RadioButton rb2 = c as RadioButton;
                    if (rb2.Checked)
                    {
                        // Every button is cleared first, so only the one matching CSVDataFormat
                        // ends up checked. Clearing fires the shared handler, but it changes
                        // nothing while no button is checked.
                        rb2.Checked = false;
                    }
                }
            }
            if (chartSetting.CSVDataFormat == 0)
            {
                rbLabel0.Checked = true;
            }
            else if (chartSetting.CSVDataFormat == 1)
            {
                rbLabel1.Checked = true;
            }
        }

        /// <summary>
        /// Stores the chosen format when leaving the tab. If neither button is checked, the setting
        /// is kept.
        /// </summary>
        private void tabSettingsPage_Leave(object sender, EventArgs e)
        {
            if (rbLabel0.Checked)
            {
                chartSetting.CSVDataFormat = 0;
            }
            else if (rbLabel1.Checked)
            {
                chartSetting.CSVDataFormat = 1;
            }
        }

        /// <summary>
        /// Writes the grid to textBoxImpExp in the chosen CSV layout, the reverse of SetCSVGridBar.
        /// ymIndex[0] rows and DataSeriesNo series columns are written, and blank labels become
        /// "-".
        /// </summary>
        private void menuItemConvertGridDataToCSV_Click(object sender, EventArgs e)
        {
            string cRow = "";
            this.textBoxImpExp.Text = "";
            if (chartSetting.CSVDataFormat == 0)
            {
                // Format 0 starts with one line of quoted labels. For example, labels Jan, Feb and
                // Mar give "Jan","Feb","Mar".
                for (int iCol = 0; iCol < chartData1.ymIndex[0]; iCol++)
                {
                    if (cRow == "")
                    {
                        if (gridData[iCol + 1, 1].Value.ToString() == null || gridData[iCol + 1, 1].Value.ToString() == "")
                        {
                            cRow = "\"-\"";
                        }
                        else
                        {
                            cRow = "\"" + gridData[iCol + 1, 1].Value.ToString() + "\"";
                        }
                    }
                    else
                    {
                        if (gridData[iCol + 1, 1].Value.ToString() == null || gridData[iCol + 1, 1].Value.ToString() == "")
                        {
                            cRow += ",\"-\"";
                        }
                        else
                        {
                            cRow = cRow + ",\"" + gridData[iCol + 1, 1].Value.ToString() + "\"";
                        }
                    }
                }
                this.textBoxImpExp.Text = cRow;

                // Each series then adds one line of unquoted values, such as 5,6,7 for series 1.
                for (int iRow = 1; iRow <= chartData1.DataSeriesNo; iRow++)
                {
                    cRow = "";
                    for (int iCol = 0; iCol < chartData1.ymIndex[0]; iCol++)
                    {
                        if (cRow == "")
                        {
                            cRow = gridData[iCol + 1, iRow + 1].Value.ToString();
                        }
                        else
                        {
                            cRow = cRow + "," + gridData[iCol + 1, iRow + 1].Value.ToString();
                        }
                    }
                    // Lines are joined with Environment.NewLine. The label line is always first.
                    this.textBoxImpExp.Text = this.textBoxImpExp.Text + Environment.NewLine + cRow;
                }
            }
            else if (chartSetting.CSVDataFormat == 1)
            {
                // Format 1 writes one line per point: the quoted label, then each series value.
                // For example, Jan with 5 and 8 gives "Jan",5,8.
                for (int iRow = 0; iRow < chartData1.ymIndex[0]; iRow++)
                {
                    cRow = "";
                    if (gridData[iRow + 1, 1].Value.ToString() == null || gridData[iRow + 1, 1].Value.ToString() == "")
                    {
                        cRow = "\"-\"";
                    }
                    else
                    {
                        cRow = "\"" + gridData[iRow + 1, 1].Value.ToString() + "\"";
                    }

                    for (int iCol = 1; iCol <= chartData1.DataSeriesNo; iCol++)
                    {
                        if (cRow == "")
                        {
                            cRow = gridData[iRow + 1, iCol + 1].Value.ToString();
                        }
                        else
                        {
                            cRow = cRow + "," + gridData[iRow + 1, iCol + 1].Value.ToString();
                        }
                    }
                    // The first point's line starts the text without a leading line break.
                    if (this.textBoxImpExp.Text == "")
                    {
                        this.textBoxImpExp.Text = cRow;
                    }
                    else
                    {
                        this.textBoxImpExp.Text = this.textBoxImpExp.Text + Environment.NewLine + cRow;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the Excel clipboard dialog modally. It uses the result only when the dialog
        /// reports retVal 0.
        /// </summary>
        private void menuItemEditPasteFromExcel_Click(object sender, EventArgs e)
        {
            FormExcelClipboard frmExcelClipboard = new FormExcelClipboard();
            frmExcelClipboard.ShowDialog();

            if (frmExcelClipboard.retVal == 0)
            {
                this.textBoxImpExp.Text = frmExcelClipboard.ExcelData;
                // The dialog's chosen CSV layout replaces the current setting, so the parser below
                // reads the text in that layout.
                chartSetting.CSVDataFormat = frmExcelClipboard.CSVDataFormat;
                // With cnvType 2, the text is converted into the grid at once. Otherwise it only
                // fills the Quick Edit tab.
                if (frmExcelClipboard.cnvType == 2)
                {
                    SetCSVToDataGrid(0);
                }
            }
        }
    }
}
