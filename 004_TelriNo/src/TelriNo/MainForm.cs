/*
 * Hosts chart windows and two panels in one MDI container and keeps at most one chart joined.
 * MdiChildActivate and a chart's FormClosed both lead to JoinChart, which undoes the previous
 * chart's menu and tool bar merge, merges the new one and repoints both panels. Property panel and
 * editor edits reach activeChart through ApplyChartProperties, grid edits through
 * GridValueChanged. Panels are created on demand and rebuilt after being closed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace TelriNo
{
    /// <summary>
    /// The main window: an MDI container that shows each chart as a ChartMDI child, beside the
    /// Chart Properties and Chart List panels (DockContents shown as MDI children, since the
    /// dock panel's theme is not available). The active chart's own menu items and tool bar
    /// buttons are merged into this window's menu and tool bar, and the panels follow that chart.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The two merge targets: JoinChart merges the joined chart's own menu and tool bar into
        /// these and reverts them when it leaves.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStrip toolStrip;
        private ToolStripMenuItem menuItemFile;
        private ToolStripMenuItem menuItemFileNewChart;
        private ToolStripMenuItem menuItemFileOpenChart;
        private ToolStripMenuItem menuItemFileNewChartList;
        private ToolStripMenuItem menuItemFileOpenChartList;
        private ToolStripMenuItem menuItemFileExit;
        private ToolStripMenuItem menuItemEdit;
        private ToolStripMenuItem menuItemView;
        private ToolStripMenuItem menuItemViewChartProperties;
        private ToolStripMenuItem menuItemViewChartList;
        private ToolStripMenuItem menuItemWindow;

        /// <summary>
        /// Either panel may be null before first use or disposed after the user closes it;
        /// ShowChartProperties and ShowChartList test both and recreate it.
        /// </summary>
        public ChartProperty chartProperty;
        public ChartList chartList;
        /// <summary>The chart that the menus, tool bar and panels are joined to.</summary>
        public ChartMDI activeChart;
        /// <summary>
        /// Empty until OpenChart succeeds; ShowChart copies it into each chart and ShowChartList
        /// into a newly made list only.
        /// </summary>
        public string lastOpenFolder = "";

        public MainForm()
        {
            InitializeComponent();
            // Edits in the series and axis editors, opened from the properties panel, are applied
            // like the panel's own.
            DataSeriesEditor.DataSeriesEditorValueChanged += ChartPropertyValueChanged;
            ChartAxisEditor.ChartAxisEditorValueChanged += ChartPropertyValueChanged;
            // The editor events and the grid event are static, so without unsubscribing here they
            // would go on holding and calling this closed form.
            FormClosed += delegate
            {
                DataSeriesEditor.DataSeriesEditorValueChanged -= ChartPropertyValueChanged;
                ChartAxisEditor.ChartAxisEditorValueChanged -= ChartPropertyValueChanged;
                ChartMDI.SourceGridValueChangedEvent.GridOnValueChanged -= GridValueChanged;
            };
        }

        /// <summary>
        /// Edit has no items of its own, so it shows only what a chart merges in; the Window menu
        /// lists the MDI children.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.toolStrip = new ToolStrip();
            this.menuItemFile = new ToolStripMenuItem("&File");
            this.menuItemFileNewChart = new ToolStripMenuItem("New chart", null, this.menuItemFileNewChart_Click);
            this.menuItemFileOpenChart = new ToolStripMenuItem("Open chart", null, this.menuItemFileOpenChart_Click);
            this.menuItemFileNewChartList = new ToolStripMenuItem("New chart list", null, this.menuItemFileNewChartList_Click);
            this.menuItemFileOpenChartList = new ToolStripMenuItem("Open chart list", null, this.menuItemFileOpenChartList_Click);
            this.menuItemFileExit = new ToolStripMenuItem("Exit", null, this.menuItemFileExit_Click);
            this.menuItemEdit = new ToolStripMenuItem("&Edit");
            this.menuItemView = new ToolStripMenuItem("&View");
            this.menuItemViewChartProperties = new ToolStripMenuItem("Chart Properties", Properties.Resources.PROPERTY, this.menuItemViewChartProperties_Click);
            this.menuItemViewChartList = new ToolStripMenuItem("Chart List", null, this.menuItemViewChartList_Click);
            this.menuItemWindow = new ToolStripMenuItem("&Window");

            this.menuItemFileNewChart.Name = "menuItemFileNewChart";
            this.menuItemFileOpenChart.Name = "menuItemFileOpenChart";
            this.menuItemFileNewChartList.Name = "menuItemFileNewChartList";
            this.menuItemFileOpenChartList.Name = "menuItemFileOpenChartList";
            this.menuItemFileExit.Name = "menuItemFileExit";
            // The chart's File items go in at their MergeIndex 9 to 12, past these seven items, so
            // they land after Exit; JoinChart then moves Exit back to the end.
            this.menuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuItemFileNewChart, this.menuItemFileOpenChart, new ToolStripSeparator(),
                this.menuItemFileNewChartList, this.menuItemFileOpenChartList, new ToolStripSeparator(),
                this.menuItemFileExit });
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemView.DropDownItems.AddRange(new ToolStripItem[] { this.menuItemViewChartProperties, this.menuItemViewChartList });
            this.menuItemView.Name = "menuItemView";
            this.menuItemWindow.Name = "menuItemWindow";
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuItemFile, this.menuItemEdit, this.menuItemView, this.menuItemWindow });
            this.menuStrip.MdiWindowListItem = this.menuItemWindow;
            this.menuStrip.Name = "menuStrip";
            this.toolStrip.Name = "toolStrip";

            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "TelriNo";
            this.Load += new EventHandler(this.MainForm_Load);
            this.MdiChildActivate += new EventHandler(this.MainForm_MdiChildActivate);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The panels are made first so that when the command-line chart activates, JoinChart
            // finds them and points them at its data.
            ShowChartProperties();
            ShowChartList();

            // A chart named on the command line opens the way ChartMDI's progType 1 loads it.
            string[] args = Environment.GetCommandLineArgs();
            CommandLine.Utility.Arguments CommandLine = new CommandLine.Utility.Arguments(args);
            // Element 0 of GetCommandLineArgs is the program itself, so Length over 1 means at
            // least one real argument was given.
            if (args.Length > 1 && CommandLine["file"] != null)
            {
                ChartMDI chart = new ChartMDI();
                chart.progType = 1;
                chart.lsDatabaseName = CommandLine["file"];
                chart.lsDataSeriesFile = chart.lsDatabaseName;
                if (CommandLine["del"] != null)
                {
                    chart.deleteDBFile = 1;
                }
                chart.DockHandler.TabText = Path.GetFileName(chart.lsDatabaseName);
                chart.Text = chart.DockHandler.TabText;
                ShowChart(chart);
            }
        }

        public void ShowChart(ChartMDI pChart)
        {
            pChart.lastOpenFolder = lastOpenFolder;
            // A closed chart leaves the menus, tool bar and panels.
            pChart.FormClosed += delegate { if (activeChart == pChart) JoinChart(null); };
            // Set before Show so the chart opens inside this window; showing it activates it, and
            // MdiChildActivate then joins it.
            pChart.MdiParent = this;
            pChart.Show();
        }

        /// <summary>
        /// FormNewChart picks the kind of chart; SetChartData writes it into a chart's default
        /// data, which then draws and fills its grid.
        /// </summary>
        public ChartMDI NewChart(FormNewChart pFormNewChart)
        {
            ChartMDI chart = new ChartMDI();
            chart.LoadChartDefaultValue(1);
            // The dialog edits the chart's freshly defaulted data object, and whatever it leaves
            // in chartDataIn is taken back as the chart's data.
            pFormNewChart.chartDataIn = chart.chartData1;
            pFormNewChart.SetChartData();
            chart.chartData1 = pFormNewChart.chartDataIn;
            // Derived only after the dialog has set charttype, so the string and the title built
            // from it match the picked type.
            chart.chartData1.ChartTypeStr = chart.GetChartTypeStr(chart.chartData1.charttype);
            chart.SetChartProperties();
            chart.InitDataGrid(0);
            chart.Text = "New " + chart.chartData1.ChartTypeStr;
            chart.DockHandler.TabText = chart.Text;
            return chart;
        }

        private void menuItemFileNewChart_Click(object sender, EventArgs e)
        {
            using (FormNewChart formNewChart = new FormNewChart())
            {
                formNewChart.ShowDialog(this);
                ShowChart(NewChart(formNewChart));
            }
        }

        /// <summary>
        /// Returns the chart loaded from pFileName, or null when ChartMDI refused the file (it
        /// has shown its message).
        /// </summary>
        public ChartMDI OpenChart(string pFileName)
        {
            ChartMDI chart = new ChartMDI();
            chart.lsDatabaseName = pFileName;
            chart.lsDataSeriesFile = pFileName;
            // A nonzero result means the file was refused; the unshown form is disposed and
            // lastOpenFolder keeps its old value.
            if (chart.OpenChartXMLFile() != 0)
            {
                chart.Dispose();
                return null;
            }
            chart.SetChartProperties();
            chart.Text = Path.GetFileName(pFileName);
            chart.DockHandler.TabText = chart.Text;
            // Set before ShowChart, which copies it into the chart, so the new chart already knows
            // this file's folder.
            lastOpenFolder = Path.GetDirectoryName(pFileName);
            ShowChart(chart);
            return chart;
        }

        private void menuItemFileOpenChart_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Chart files (*.cht)|*.cht|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            // RestoreDirectory puts the process's current directory back after the dialog; the
            // dialog itself starts in the last folder a chart was opened from.
            openFileDialog1.InitialDirectory = lastOpenFolder;
            openFileDialog1.Title = "Open Chart";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OpenChart(openFileDialog1.FileName);
            }
        }

        private void menuItemFileNewChartList_Click(object sender, EventArgs e)
        {
            ShowChartList();
            chartList.NewChartList();
        }

        private void menuItemFileOpenChartList_Click(object sender, EventArgs e)
        {
            ShowChartList();
            chartList.OpenChartList();
        }

        private void menuItemFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuItemViewChartProperties_Click(object sender, EventArgs e)
        {
            ShowChartProperties();
        }

        private void menuItemViewChartList_Click(object sender, EventArgs e)
        {
            ShowChartList();
        }

        public void ShowChartProperties()
        {
            // A closed panel is disposed, so a new one is built, its grid handler hooked and, if a
            // chart is joined, its data set.
            if (chartProperty == null || chartProperty.IsDisposed)
            {
                chartProperty = new ChartProperty();
                chartProperty.chartPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.ChartPropertyValueChanged);
                if (activeChart != null)
                {
                    chartProperty.chartDataIn = activeChart.chartData1;
                }
                chartProperty.MdiParent = this;
                chartProperty.StartPosition = FormStartPosition.Manual;
                // Placed against the right edge with an 8-pixel gap: in a client area 1100 wide, a
                // panel 300 wide lands at x = 792.
                chartProperty.Location = new System.Drawing.Point(ClientSize.Width - chartProperty.Width - 8, 0);
            }
            chartProperty.Show();
            chartProperty.Activate();
        }

        public void ShowChartList()
        {
            if (chartList == null || chartList.IsDisposed)
            {
                chartList = new ChartList();
                chartList.lastOpenFolder = lastOpenFolder;
                // Set here because JoinChart only updates a list that already exists.
                chartList.currentChart = activeChart;
                chartList.btnOpenChart.Click += new EventHandler(this.chartList_btnOpenChart_Click);
                chartList.MdiParent = this;
                chartList.StartPosition = FormStartPosition.Manual;
                chartList.Location = new System.Drawing.Point(0, 360);
            }
            chartList.Show();
            chartList.Activate();
        }

        /// <summary>The chart list's Open button opens the selected chart file.</summary>
        private void chartList_btnOpenChart_Click(object sender, EventArgs e)
        {
            if (chartList.listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("No chart selected.");
                return;
            }
            OpenChart(chartList.listView1.SelectedItems[0].Text);
        }

        /// <summary>
        /// Joins the chart that became active: its menus and tool bar buttons, the panels and the
        /// grid's value events. A panel becoming active leaves the last chart joined.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            ChartMDI chart = ActiveMdiChild as ChartMDI;
            // Panels yield null here; rejoining the already joined chart would revert and remerge
            // the same items for nothing.
            if (chart == null || chart == activeChart)
            {
                return;
            }
            JoinChart(chart);
        }

        private void JoinChart(ChartMDI pChart)
        {
            // Reverted while activeChart still names the old chart, which is why this comes before
            // the assignment below.
            if (activeChart != null)
            {
                ToolStripManager.RevertMerge(menuStrip, activeChart.mainMenu);
                ToolStripManager.RevertMerge(toolStrip, activeChart.toolBar);
            }
            // Removed unconditionally and added again only below, so the handler is attached at
            // most once.
            ChartMDI.SourceGridValueChangedEvent.GridOnValueChanged -= GridValueChanged;
            activeChart = pChart;
            if (chartList != null && !chartList.IsDisposed)
            {
                chartList.currentChart = pChart;
            }
            // With no chart, nothing is merged, the grid handler stays off, and the properties
            // panel is left as it was.
            if (pChart == null)
            {
                return;
            }
            ToolStripManager.Merge(pChart.mainMenu, menuStrip);
            menuItemFile.DropDownItems.Remove(menuItemFileExit);
            menuItemFile.DropDownItems.Add(menuItemFileExit);
            ToolStripManager.Merge(pChart.toolBar, toolStrip);
            // Attached only while a chart is joined; GridValueChanged forwards each event to that
            // chart.
            ChartMDI.SourceGridValueChangedEvent.GridOnValueChanged += GridValueChanged;
            if (chartProperty != null && !chartProperty.IsDisposed)
            {
                chartProperty.chartDataIn = pChart.chartData1;
                chartProperty.InitChartGrid();
            }
        }

        /// <summary>An edit in the active chart's grid redraws that chart.</summary>
        private void GridValueChanged(object sender, EventArgs e)
        {
            if (activeChart != null && !activeChart.IsDisposed)
            {
                activeChart.SourceGridValueChanged(sender, e);
            }
        }

        /// <summary>
        /// An edit in the properties panel is applied to the active chart, which is redrawn and
        /// marked changed.
        /// </summary>
        private void ChartPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // One handler serves the panel's grid and both static editor events, since all three
            // are subscribed with this same signature.
            ApplyChartProperties();
        }

        public void ApplyChartProperties()
        {
            if (activeChart == null || activeChart.IsDisposed)
            {
                return;
            }
            // The panel's edited bar chart properties are copied into the chart before
            // SetChartProperties runs, so it applies the new values.
            activeChart.SetBarChartData1(chartProperty.barChartProp);
            activeChart.SetChartProperties();
            activeChart.valuechanged = true;
        }
    }
}
