/*
 * Tests TelriNo's main window in this process; each test gets a fresh folder, a DialogWatcher and
 * a shown MainForm. NewChart builds a chart from FormNewChart settings and shows it, and Pump
 * drains queued window messages after each step that needs them. Type and Click drive the data
 * grid and menus the way a user does. The tests cover each chart kind, merging the active chart's
 * menus and toolbar into the main window, grid and CSV edits, pasting, saving and reopening .cht
 * and image files, refusing bad files, and a command-line run. The assembly attribute stops tests
 * from running in parallel, so the window tests in both classes never run at once.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TelriNo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>004 TelriNo: the main window, ChartMDI and FormNewChart as the program joins them.</summary>
    public sealed class TelriNoTests : IDisposable
    {
        private readonly string folder = Programs.NewFolder();
        private readonly DialogWatcher watcher = new DialogWatcher();
        private readonly MainForm main = new MainForm();

        public TelriNoTests()
        {
            main.Show();
            Pump();
        }

        public void Dispose()
        {
            main.Close();
            main.Dispose();
            watcher.Dispose();
        }

        /// <summary>
        /// Five rounds of DoEvents with 10 ms sleeps give posted messages such as activation and
        /// redraw a chance to run. It is a fixed count, not a wait for any condition.
        /// </summary>
        internal static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Returns the first Chart control found inside the chart window.
        /// </summary>
        internal static Chart ChartOf(ChartMDI chart) => DialogWatcher.Find<Chart>(chart, c => true);

        private ChartMDI NewChart(JPCChartType chartType, int chartStyle)
        {
            // FormNewChart is never shown; its fields carry the chosen type and style into
            // main.NewChart.
            ChartMDI chart = main.NewChart(new FormNewChart { chartType = (int)chartType, chartStyle = chartStyle });
            main.ShowChart(chart);
            Pump();
            return chart;
        }

        /// <summary>Types into a cell of the chart's Data tab as a user does.</summary>
        private static void Type(ChartMDI chart, int row, int column, string text)
        {
            // Index 1 is the Data tab; selecting it first puts the grid on screen, ready to take
            // an edit.
            DialogWatcher.Find<TabControl>(chart, t => true).SelectedIndex = 1;
            DataGridView view = DialogWatcher.Find<DataGridView>(chart.gridData, v => true);
            // Grid row 0 holds headers, column 1 labels and column 2 the first series. For
            // example, row 1, column 2 maps to ym[0, 0], and row 2, column 1 maps to labels[1].
            view.CurrentCell = view[column, row];
            view.BeginEdit(true);
            view.EditingControl.Text = text;
            view.EndEdit();
            Pump();
        }

        /// <summary>The main window's menu items of that name, in every submenu.</summary>
        private ToolStripItem[] MenuItems(string name) =>
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Where(i => i.Name == name).ToArray();

        /// <summary>
        /// Single fails when menu merging has left the item twice or not at all.
        /// </summary>
        private void Click(string menuItem) => MenuItems(menuItem).Single().PerformClick();

        [Theory]
        [InlineData(JPCChartType.BAR, 1, SeriesChartType.Bar, null)]
        [InlineData(JPCChartType.COLUMN, 2, SeriesChartType.Column, null)]
        [InlineData(JPCChartType.PIE, 1, SeriesChartType.Pie, "Default")]
        [InlineData(JPCChartType.PIE, 2, SeriesChartType.Pie, "Concave")]
        [InlineData(JPCChartType.PIE, 3, SeriesChartType.Pie, "SoftEdge")]
        [InlineData(JPCChartType.DOUGHTNUT, 1, SeriesChartType.Doughnut, "Default")]
        [InlineData(JPCChartType.DOUGHTNUT, 2, SeriesChartType.Doughnut, "Concave")]
        [InlineData(JPCChartType.DOUGHTNUT, 3, SeriesChartType.Doughnut, "SoftEdge")]
        [InlineData(JPCChartType.LINE, 1, SeriesChartType.Line, null)]
        [InlineData(JPCChartType.COMBO_COLUMN_LINE, 1, SeriesChartType.Column, null)]
        public void NewChartOfEachKindDrawsItsDefaultDataAndGrid(JPCChartType chartType, int chartStyle, SeriesChartType seriesType, string pieStyle)
        {
            ChartMDI chart = NewChart(chartType, chartStyle);
            Chart control = ChartOf(chart);
            Assert.Equal((int)chartType, chart.chartData1.charttype);
            Assert.Equal(seriesType, control.Series[0].ChartType);
            // Twelve default points; the grid has 13 rows, a header row plus one row for each
            // point.
            Assert.Equal(12, control.Series[0].Points.Count);
            Assert.Equal("Chart Title", control.Titles[0].Text);
            if (pieStyle != null)
                Assert.Equal(pieStyle, control.Series[0]["PieDrawingStyle"]);
            if (chartType == JPCChartType.COMBO_COLUMN_LINE)
                Assert.Equal(SeriesChartType.Line, control.Series[1].ChartType);
            Assert.Equal(13, chart.gridData.RowsCount);
            Assert.Equal("X Label", chart.gridData[0, 1].Value);
            Assert.Same(chart, main.activeChart);
        }

        [Fact]
        public void TheActiveChartsMenusAndButtonsJoinTheMainWindow()
        {
            ChartMDI first = NewChart(JPCChartType.COLUMN, 2);
            ChartMDI second = NewChart(JPCChartType.LINE, 1);
            // With two charts open, the menu holds only the active chart's Save item, once.
            Assert.Same(second.menuItemFileSave, Assert.Single(MenuItems("menuItemFileSave")));
            Assert.Contains(second.toolBarBtnPrint, main.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()));
            first.Activate();
            Pump();
            Assert.Same(first, main.activeChart);
            Assert.Same(first.menuItemFileSave, Assert.Single(MenuItems("menuItemFileSave")));
            Assert.Same(first.chartData1, main.chartProperty.chartDataIn);
            ToolStripItemCollection file = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First().DropDownItems;
            // The merged File menu must end with these six items in this order.
            Assert.Equal(new[] { "Save", "Save as", "Chart Page Setup", "Print Preview", "Print", "Exit" },
                file.Cast<ToolStripItem>().Skip(file.Count - 6).Select(i => i.Text));
            Assert.Single(MenuItems("menuItemFileExit"));
        }

        [Fact]
        public void GridEditsRedrawTheChart()
        {
            ChartMDI chart = NewChart(JPCChartType.COLUMN, 2);
            Type(chart, 1, 2, "7.5");
            Type(chart, 2, 1, "Feb");
            Assert.Equal(7.5, chart.chartData1.ym[0, 0]);
            Assert.Equal("Feb", chart.chartData1.labels[1]);
            Series series = ChartOf(chart).Series[0];
            Assert.Equal(7.5, series.Points[0].YValues[0]);
            Assert.Equal("Feb", series.Points[1].AxisLabel);
        }

        [Theory]
        [InlineData(0, "\"Jan\",\"Feb\",\"Mar\"\n4,5,6", "\"Jan\",\"Feb\",\"Mar\",\"-\"", "4,5,6,0")]
        [InlineData(1, "\"Jan\",4\n\"Feb\",5\n\"Mar\",6", "\"Jan\",4", "\"Feb\",5")]
        public void QuickEditConvertsTheGridToCsvAndBack(int format, string csv, string line1, string line2)
        {
            ChartMDI chart = NewChart(JPCChartType.COLUMN, 2);
            // Format 0 puts labels on the first line and values on the second. Format 1 puts one
            // label,value pair on each line. Both formats give the same grid.
            chart.chartSetting.CSVDataFormat = format;
            TextBox quickEdit = DialogWatcher.Find<TextBox>(chart, t => t.Multiline);
            quickEdit.Text = csv;
            Click("menuItemConvertCSVData");
            Assert.Equal("Feb", chart.gridData[2, 1].Value);
            Assert.Equal(6.0, chart.gridData[3, 2].Value);
            Click("menuItemConvertGridDataToCSV");
            string[] lines = quickEdit.Text.Replace("\r", "").Split('\n');
            // StartsWith allows more text on each line. In format 0 the line back from the grid
            // also carries a "-" label and a 0 value after the three typed columns.
            Assert.StartsWith(line1, lines[0]);
            Assert.StartsWith(line2, lines[1]);
            quickEdit.Text = "";
            Click("menuItemConvertCSVData");
            // Converting an empty quick-edit box only shows a message.
            Assert.Equal("CSV data is empty", watcher.Messages.Last());
        }

        [Fact]
        public void PasteFromExcelConvertsTheClipboardCells()
        {
            ChartMDI chart = NewChart(JPCChartType.COLUMN, 2);
            // Tab-separated cells with CRLF rows.
            Clipboard.SetText("Jan\tFeb\r\n10\t20\r\n");
            // Answer returns true for the form it handled: in the paste dialog it presses
            // btnPasteConvert, and it returns false for every other form.
            watcher.Answer = form =>
            {
                if (!(form is FormExcelClipboard)) return false;
                DialogWatcher.Find<Button>(form, b => b.Name == "btnPasteConvert").PerformClick();
                return true;
            };
            Click("menuItemEditPasteFromExcel");
            TextBox quickEdit = DialogWatcher.Find<TextBox>(chart, t => t.Multiline);
            // Environment.NewLine is normalised to CRLF so the comparison does not depend on the
            // platform.
            Assert.Equal("\"Jan\",\"Feb\"\r\n10,20\r\n", quickEdit.Text.Replace(Environment.NewLine, "\r\n"));
            Assert.Equal("Jan", chart.gridData[1, 1].Value);
            Assert.Equal(20.0, chart.gridData[2, 2].Value);
        }

        private string SaveAs(ChartMDI chart, string name)
        {
            watcher.FileName = Path.Combine(folder, name);
            chart.menuItemFileSaveAs_Click(null, EventArgs.Empty);
            // Returns the name the test gave the watcher, which the save dialog received.
            return watcher.FileName;
        }

        [Fact]
        public void ChartSavedAsChtOpensAgainAndSaveOverwritesIt()
        {
            ChartMDI chart = NewChart(JPCChartType.COLUMN, 2);
            Type(chart, 1, 2, "42");
            chart.chartData1.title = "Sales";
            string file = SaveAs(chart, "sales.cht");
            // saveAsRetVal is 0 for the .cht save and 1 for .txt, which is not taken as a chart or
            // image file.
            Assert.Equal(0, chart.saveAsRetVal);
            SaveAs(chart, "sales.txt");
            Assert.Equal(1, chart.saveAsRetVal);
            chart.Close();

            ChartMDI again = main.OpenChart(file);
            Assert.Equal("Sales", again.chartData1.title);
            Assert.Equal(42, again.chartData1.ym[0, 0]);
            // The stored charttype for the column chart created above.
            Assert.Equal(3, again.chartData1.charttype);
            Assert.Equal(42.0, again.gridData[1, 2].Value);

            again.chartData1.title = "Sales 2";
            again.menuItemFileSave_Click(null, EventArgs.Empty);
            Assert.Contains("Sales 2", File.ReadAllText(file));
        }

        [Theory]
        [InlineData("chart.png", "Png")]
        [InlineData("chart.bmp", "Bmp")]
        [InlineData("chart.jpg", "Jpeg")]
        [InlineData("chart.gif", "Gif")]
        [InlineData("chart.tif", "Tiff")]
        public void SaveAsImageWritesTheChart(string name, string format)
        {
            ChartMDI chart = NewChart(JPCChartType.COLUMN, 2);
            string file = SaveAs(chart, name);
            using (Image image = Image.FromFile(file))
            {
                // ImageFormatConverter gives the format name of the file's raw data, so the
                // extension is checked against what was actually written.
                Assert.Equal(format, new ImageFormatConverter().ConvertToString(image.RawFormat));
                Assert.Equal(ChartOf(chart).Size, image.Size);
            }
        }

        [Fact]
        public void OldChartFilesHaveTheirSeriesTypesConverted()
        {
            ChartMDI chart = NewChart(JPCChartType.COLUMN, 2);
            string file = SaveAs(chart, "old.cht");
            // Rewrites the saved file's version text and ChartType element before reopening, and
            // the series then loads as Line.
            string xml = File.ReadAllText(file).Replace("<Version>1.54</Version>", "<Version>1.53</Version>")
                                               .Replace("<ChartType>3</ChartType>", "<ChartType>10</ChartType>");
            File.WriteAllText(file, xml);
            ChartMDI old = main.OpenChart(file);
            Assert.Equal(SeriesChartType.Line, old.chartData1.SeriesChartType[0]);
            Assert.Equal(SeriesChartType.Line, ChartOf(old).Series[0].ChartType);
        }

        [Fact]
        public void PieChartFilesWithTwoSeriesDrawBoth()
        {
            ChartMDI chart = NewChart(JPCChartType.PIE, 1);
            string file = SaveAs(chart, "pies.cht");
            string xml = File.ReadAllText(file);
            // start is the second "<Series>" tag and end is just past the first "</Series>". The
            // copied text runs from that inner opening tag through its closing tag, and inserting
            // it straight after duplicates that series element.
            int start = xml.IndexOf("<Series>", xml.IndexOf("<Series>") + 1), end = xml.IndexOf("</Series>") + "</Series>".Length;
            File.WriteAllText(file, xml.Insert(end, xml.Substring(start, end - start)));
            ChartMDI pies = main.OpenChart(file);
            Assert.Empty(watcher.Messages);
            Assert.Equal(SeriesChartType.Pie, ChartOf(pies).Series[1].ChartType);
            Assert.Equal(12, ChartOf(pies).Series[1].Points.Count);
        }

        [Theory]
        [InlineData("<Chart><General><Program>Other.exe</Program><Version>1.54</Version></General></Chart>", "Invalid xml format file")]
        [InlineData("<Chart><General><Program>Chartz.exe</Program></General></Chart>", "Invalid version xml file")]
        [InlineData("<Chart><General><Program>Chartz.exe</Program><Version>0.9</Version></General></Chart>", "Invalid version xml file")]
        [InlineData("not xml at all", "Load chart error")]
        public void FilesThatAreNotChartsAreRefused(string content, string message)
        {
            string file = Path.Combine(folder, "bad.cht");
            File.WriteAllText(file, content);
            // A refused file gives null and exactly one message.
            Assert.Null(main.OpenChart(file));
            Assert.StartsWith(message, watcher.Messages.Single());
        }

        [Fact]
        public void ChartOnTheCommandLineOpensAndDelRemovesItsFile()
        {
            ChartMDI chart = NewChart(JPCChartType.LINE, 1);
            chart.chartData1.title = "From the command line";
            string file = SaveAs(chart, "cmd.cht");
            // Starts the real executable in the folder, naming the saved chart by its relative
            // name.
            RunResult run = Programs.Run("TelriNo.exe", folder, new System.Collections.Generic.Dictionary<string, string> { { "RUNNER_CLOSE", "2000" } },
                                         "/file", "cmd.cht", "/del");
            Assert.Empty(run.Messages);
            Assert.Contains("Form: cmd.cht", run.Output);
            // /del removes the chart file after the program has opened it.
            Assert.False(File.Exists(file));
        }
    }
}
