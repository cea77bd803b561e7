/*
 * Drives TelriNo's main window in this process. Each test gets a MainForm showing one column
 * chart, plus a DialogWatcher whose FileName and Answer the tests set and whose Messages and
 * Dialogs they read. A properties-panel edit is made by setting the chart's property object and
 * then raising the grid's PropertyValueChanged by reflection. Collection editors run through
 * EditorService, which stands in for the property grid's host and edits the dialog from a timer.
 * Chart-list tests reload saved .cht files into a second MainForm, and the last test covers print,
 * preview, page setup and clipboard copy.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TelriNo;
using Xunit;

namespace Tests
{
    /// <summary>004 TelriNo: the properties panel and its editors, the chart list, printing and copy.</summary>
    public sealed class TelriNoPanelsTests : IDisposable
    {
        private readonly string folder = Programs.NewFolder();
        private readonly DialogWatcher watcher = new DialogWatcher();
        private readonly MainForm main = new MainForm();
        private readonly ChartMDI chart;

        public TelriNoPanelsTests()
        {
            // The window must be shown before NewChart, and Pump lets queued messages run so the
            // new chart is active and bound to main.chartProperty before any test reads it.
            main.Show();
            chart = main.NewChart(new FormNewChart { chartType = (int)JPCChartType.COLUMN, chartStyle = 2 });
            main.ShowChart(chart);
            TelriNoTests.Pump();
        }

        public void Dispose()
        {
            main.Close();
            main.Dispose();
            watcher.Dispose();
        }

        /// <summary>The grid row a user changed, as the property grid reports it.</summary>
        private sealed class ChangedItem : GridItem
        {
            private readonly string label;
            private readonly object value;
            public ChangedItem(string label, object value) { this.label = label; this.value = value; }
            public override GridItemCollection GridItems => null;
            public override GridItemType GridItemType => GridItemType.Property;
            public override string Label => label;
            public override GridItem Parent => null;
            public override PropertyDescriptor PropertyDescriptor => null;
            public override object Value => value;
            public override bool Select() => true;
        }

        /// <summary>Raises a property grid's PropertyValueChanged as an edit in it does.</summary>
        private static void Edited(PropertyGrid grid, string label, object oldValue, object newValue)
        {
            // OnPropertyValueChanged is protected, so it is reached by reflection. It runs the
            // handlers on PropertyValueChanged with no real edit in the grid. The caller must
            // already have set the property, because the event carries only the label and the old
            // and new values.
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(new ChangedItem(label, newValue), oldValue) });
            TelriNoTests.Pump();
        }

        /// <summary>
        /// The property grid's side of a collection editor: it shows the editor's dialog, in which
        /// the test edits the first item and presses OK.
        /// </summary>
        private sealed class EditorService : ITypeDescriptorContext, System.Windows.Forms.Design.IWindowsFormsEditorService
        {
            /// <summary>
            /// Called with the editor's dialog once it is showing. Its exception is kept and thrown
            /// only after ShowDialog returns, because the tick runs inside the dialog's modal loop.
            /// </summary>
            public Action<Form> Edit;
            public IContainer Container => null;
            public object Instance { get; set; }
            public PropertyDescriptor PropertyDescriptor { get; set; }
            public bool OnComponentChanging() => true;
            public void OnComponentChanged() { }
            /// <summary>
            /// Only the editor service is offered; a collection editor asks its provider for
            /// IWindowsFormsEditorService to show its form, and gets this object back.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) ? this : null;
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            public DialogResult ShowDialog(Form dialog)
            {
                Exception failed = null;
                // This is the Windows Forms timer, so Tick runs on the UI thread inside the modal
                // loop that dialog.ShowDialog starts. The 200 ms delay gives the dialog time to
                // build its controls.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    timer.Stop();
                    try { Edit(dialog); }
                    catch (Exception e) { failed = e; }
                    // OK is pressed even when Edit failed, so that ShowDialog returns and the
                    // failure can be rethrown.
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                DialogResult result = dialog.ShowDialog();
                if (failed != null)
                    throw new Exception("Editing in the dialog failed", failed);
                return result;
            }
        }

        /// <summary>
        /// Opens a collection editor on owner.property, selects the first item in the dialog's list
        /// and raises an edit of label in the dialog's own property grid. As with Edited, the
        /// caller sets the item's value beforehand.
        /// </summary>
        private void EditInEditor(UITypeEditor editor, object owner, string property, string label, object oldValue, object newValue)
        {
            EditorService service = new EditorService { Instance = owner, PropertyDescriptor = TypeDescriptor.GetProperties(owner)[property] };
            service.Edit = dialog =>
            {
                // Fails if the editor dialog shows a visible Add or Remove button.
                Assert.DoesNotContain(dialog.Controls.OfType<Button>(), b => b.Visible && (b.Text == "Add" || b.Text == "Remove"));
                DialogWatcher.Find<ListBox>(dialog, l => true).SelectedIndex = 0;
                Edited(DialogWatcher.Find<PropertyGrid>(dialog, g => true), label, oldValue, newValue);
            };
            // The editor's dialog is answered by the test, not by the watcher.
            watcher.Answer = form => form.GetType().Name.Contains("CollectionForm");
            // The service serves both as the type-descriptor context and as the service provider;
            // EditValue shows its dialog through ShowDialog above.
            editor.EditValue(service, service, service.PropertyDescriptor.GetValue(owner));
            // Cleared so that later dialogs are handled by the watcher again.
            watcher.Answer = null;
        }

        [Fact]
        public void PropertiesPanelEditsRedrawTheChartAndAreSaved()
        {
            Assert.Same(chart.chartData1, main.chartProperty.chartDataIn);
            BarChartProp properties = main.chartProperty.barChartProp;
            Assert.Same(properties, main.chartProperty.chartPropertyGrid.SelectedObject);
            properties.Title = "Revenue";
            properties.TitleFont = new Font("DejaVu Sans", 14, FontStyle.Italic);
            properties.LegendEnabled = true;
            properties.ChartAreaBackColor = Color.Honeydew;
            properties.Axes[1].Title = "Euro";
            properties.Axes[1].MajorGridEnabled = false;
            // Several properties are set and only one Edited call with the Title label follows.
            // The assertions below show that all of them reached the chart.
            Edited(main.chartProperty.chartPropertyGrid, "Title", "Chart Title", "Revenue");
            properties.ChartTypeStr = "Line";
            Edited(main.chartProperty.chartPropertyGrid, "Chart type", "Column", "Line");

            Chart control = TelriNoTests.ChartOf(chart);
            Assert.Equal("Revenue", control.Titles[0].Text);
            Assert.True(control.Titles[0].Font.Italic);
            Assert.True(control.Legends[0].Enabled);
            Assert.Equal(Color.Honeydew, control.ChartAreas[0].BackColor);
            Assert.Equal("Euro", control.ChartAreas[0].AxisY.Title);
            Assert.False(control.ChartAreas[0].AxisY.MajorGrid.Enabled);
            Assert.Equal(SeriesChartType.Line, control.Series[0].ChartType);
            Assert.True(chart.valuechanged);

            string file = Path.Combine(folder, "revenue.cht");
            // SaveChartXML returns 0 here for a successful save.
            Assert.Equal(0, chart.SaveChartXML(file));
            chart.Close();
            ChartMDI again = main.OpenChart(file);
            Assert.Equal("Revenue", again.chartData1.title);
            Assert.Equal("Euro", again.chartData1.AxisY.Title);
            // The stored charttype read back after the type was changed to Line.
            Assert.Equal(10, again.chartData1.charttype);
        }

        [Fact]
        public void PointAndSeriesCountsFollowTheirEdits()
        {
            BarChartProp properties = main.chartProperty.barChartProp;
            properties.YIndex = 1;
            // The old value 12 is the default point count of a new chart; dropping to 1 and
            // growing to 3 must leave exactly three points.
            Edited(main.chartProperty.chartPropertyGrid, "Data points", 12, 1);
            properties.YIndex = 3;
            Edited(main.chartProperty.chartPropertyGrid, "Data points", 1, 3);
            Assert.Equal(3, TelriNoTests.ChartOf(chart).Series[0].Points.Count);

            ChartMDI bars = main.NewChart(new FormNewChart { chartType = (int)JPCChartType.BAR, chartStyle = 1 });
            main.ShowChart(bars);
            TelriNoTests.Pump();
            properties = main.chartProperty.barChartProp;
            // Each pair holds the old and new series count: 1 to 3, 3 to 1, then 1 to 2. The end
            // state has two series named Series1 and Series2, so shrinking and regrowing keeps the
            // names in order.
            foreach (int[] change in new[] { new[] { 1, 3 }, new[] { 3, 1 }, new[] { 1, 2 } })
            {
                properties.DataSeriesNo = change[1];
                Edited(main.chartProperty.chartPropertyGrid, "Number of data series", change[0], change[1]);
            }
            Assert.Equal(new[] { "Series1", "Series2" }, properties.DataSeries.Select(s => s.SeriesName));
            Assert.Equal(2, TelriNoTests.ChartOf(bars).Series.Count);
        }

        [Fact]
        public void SeriesAndAxisEditorsApplyTheirEdits()
        {
            BarChartProp properties = main.chartProperty.barChartProp;
            properties.DataSeries[0].SeriesPointsColor = Color.Navy;
            properties.DataSeries[0].SeriesBarLabelFormat = GalteVex.BarChartLabelFormat.Y_Percent_100.ToString();
            int raised = 0;
            // The event is static, so this handler stays subscribed after the test; raised counts
            // only what happens during this test.
            DataSeriesEditor.DataSeriesEditorValueChanged += (o, e) => raised++;
            EditInEditor(new DataSeriesEditor(properties.DataSeries.GetType()), properties, "DataSeries", "Bar/Line color", Color.Red, Color.Navy);
            properties.Axes[0].Title = "Month";
            EditInEditor(new ChartAxisEditor(properties.Axes.GetType()), properties, "Axes", "Axis title", "X Title", "Month");

            // Exactly one raise: the series editor fires the event once and the axis editor does
            // not fire it.
            Assert.Equal(1, raised);
            Chart control = TelriNoTests.ChartOf(chart);
            // Point 3 is checked so the colour is known to reach points past the first.
            Assert.Equal(Color.Navy, control.Series[0].Points[3].Color);
            // The Y_Percent_100 label format shows up as the chart's #PERCENT label keyword.
            Assert.Equal("#PERCENT", control.Series[0].Points[0].Label);
            Assert.Equal("Month", control.ChartAreas[0].AxisX.Title);
        }

        /// <summary>
        /// Buttons are looked up by control Name inside the chart list panel.
        /// </summary>
        private void ClickList(string button) =>
            DialogWatcher.Find<Button>(main.chartList, b => b.Name == button).PerformClick();

        [Fact]
        public void ChartListKeepsItsFilesAndOpensTheSelectedChart()
        {
            string first = Path.Combine(folder, "first.cht"), second = Path.Combine(folder, "second.cht");
            chart.chartData1.title = "First";
            chart.SaveChartXML(first);
            chart.chartData1.title = "Second";
            chart.SaveChartXML(second);
            string list = Path.Combine(folder, "charts.lst");

            ChartList chartList = main.chartList;
            Assert.Same(chart, chartList.currentChart);
            watcher.FileName = list;
            // NewChartList takes its file name from the watcher's answer to the save dialog and
            // returns 0 on success.
            Assert.Equal(0, chartList.NewChartList());
            watcher.FileName = first;
            ClickList("btnAddChartFile");
            // Nothing is selected, so Remove only shows a message and first.cht stays in the list.
            ClickList("btnRemoveChartListItem");
            Assert.Equal("No item selected", watcher.Messages.Last());
            // Giving the open chart a file name is what lets Add open chart accept it.
            chart.chartData1.FileName = second;
            ClickList("btnAddOpenChart");
            // A new chart has no file name, so it is refused with a message and the list keeps two
            // entries.
            ChartMDI unsaved = main.NewChart(new FormNewChart());
            main.ShowChart(unsaved);
            TelriNoTests.Pump();
            ClickList("btnAddOpenChart");
            Assert.Equal("New chart cannot add to list. Save the chart then add to list.", watcher.Messages.Last());
            Assert.Equal(new[] { first, second }, chartList.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));

            using (MainForm next = new MainForm())
            {
                next.Show();
                // Loading the list into a second main window shows it was written to charts.lst,
                // not only held in memory.
                Assert.Equal(0, next.chartList.LoadChartList(list));
                Assert.Equal(new[] { first, second }, next.chartList.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
                next.chartList.listView1.Items[1].Selected = true;
                // Opens the selected second entry, so the active chart must carry the title saved
                // in second.cht.
                next.chartList.btnOpenChart.PerformClick();
                Assert.Equal("Second", next.activeChart.chartData1.title);
                next.Close();
            }
        }

        [Theory]
        [InlineData("", "Blank chart list file name. Unable to load chart list")]
        [InlineData("missing.lst", "Chart list file does not exists.")]
        [InlineData("<ChartList><General><Program>Other.exe</Program><Version>1.54</Version></General></ChartList>", "Invalid chart list file")]
        [InlineData("<ChartList><General><Program>Chartz.exe</Program></General></ChartList>", "Invalid chart list file version")]
        public void ChartListFilesAreChecked(string content, string message)
        {
            // content has three roles: an empty string is passed as the file name, text starting
            // with "<" is written to list.lst, and anything else names a file in the folder that
            // is never created.
            string file = content;
            if (content.StartsWith("<"))
            {
                file = Path.Combine(folder, "list.lst");
                File.WriteAllText(file, content);
            }
            else if (content != "")
                file = Path.Combine(folder, content);
            // Every case returns 1 and leaves exactly one message.
            Assert.Equal(1, main.chartList.LoadChartList(file));
            Assert.StartsWith(message, watcher.Messages.Single());
        }

        [Fact]
        public void PrintPreviewPageSetupAndCopy()
        {
            // Printing is checked by a new file appearing in the PDF folder under the user
            // profile, compared against the files there before printing.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            string[] before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs) : new string[0];
            chart.menuItemPrint_Click(null, EventArgs.Empty);
            chart.menuItemPrintPreview_Click(null, EventArgs.Empty);
            chart.menuItemFilePageSetup_Click(null, EventArgs.Empty);
            // Print, print preview and page setup each record one dialog with the watcher.
            Assert.Equal(3, watcher.Dialogs.Count);
            Assert.Contains(watcher.Dialogs, d => d.StartsWith("PrintPreviewDialog"));
            // Polls up to 100 times at 200 ms, about 20 seconds, for the printed file.
            for (int i = 0; i < 100 && Directory.GetFiles(pdfs).Length == before.Length; i++)
                System.Threading.Thread.Sleep(200);
            Assert.NotEmpty(Directory.GetFiles(pdfs).Except(before));

            chart.menuItemCopy_Click(null, EventArgs.Empty);
            TelriNoTests.Pump();
            // A PIXMAP target means the copy put an image on the clipboard.
            Assert.Contains("PIXMAP", ClipboardTargets());
        }

        /// <summary>
        /// The formats that another program finds on the X clipboard (xclip, from Debian): this
        /// process answers from its own event loop, which runs meanwhile.
        /// </summary>
        private static string ClipboardTargets()
        {
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("xclip", "-selection clipboard -o -t TARGETS")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (System.Diagnostics.Process xclip = System.Diagnostics.Process.Start(start))
            {
                // Output is read asynchronously so the process can exit while this thread keeps
                // pumping events.
                System.Threading.Tasks.Task<string> output = xclip.StandardOutput.ReadToEndAsync();
                // WaitForExit(20) returns false while the process runs, so events are pumped in 20
                // ms steps until it ends.
                while (!xclip.WaitForExit(20))
                    Application.DoEvents();
                return output.Result;
            }
        }
    }
}
