/*
 * Customizes the design-time collection editor for ChartDataSeries items. Each item is listed by
 * its SeriesName and cannot be removed. The editor form is centered and resized, and its Cancel,
 * Add and Remove buttons are hidden. Edits made in the form's property grid are passed on through
 * the static DataSeriesEditorValueChanged event, and closing the form raises
 * DataSeriesEditorClosed. A change to the "Series chart type" property also calls
 * ChangeSeriesChartType with the old and new values and then refreshes the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel.Design;

namespace TelriNo
{
    public class DataSeriesEditor : CollectionEditor
    {
        public DataSeriesEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Casts the item to ChartDataSeries, so any other item type throws InvalidCastException.
        /// The base class then formats the series name, and that name is the text shown in the
        /// list.
        /// </summary>
        protected override string GetDisplayText(object value)
        {
            ChartDataSeries curSeries = ((ChartDataSeries)(value));
            return base.GetDisplayText(curSeries.SeriesName);
        }

        /// <summary>
        /// Returning false refuses removal of any instance, whatever the item.
        /// </summary>
        protected override bool CanRemoveInstance(object value)
        {
            ChartDataSeries curSeries = ((ChartDataSeries)(value));
            return false;
        }

        protected override CollectionForm CreateCollectionForm()
        {
            // The base form is built first, then adjusted and returned from the end of this
            // method.
            CollectionEditor.CollectionForm collForm = base.CreateCollectionForm();
            Form frmCollection = collForm;
            frmCollection.StartPosition = FormStartPosition.CenterParent;
            frmCollection.Text = "Date Series Properties";
            frmCollection.Width = 600;
            frmCollection.Height = 450;
            PropertyGrid propGrid;

            // Get collection container:
            Type typeCollForm = frmCollection.GetType();
            // Reflection reads a non-public field named "propertyBrowser". If the form type has no
            // such field, or it holds null, the toolbar and help settings are skipped.
            FieldInfo propGridInfo = typeCollForm.GetField("propertyBrowser", BindingFlags.NonPublic | BindingFlags.Instance);
            if (propGridInfo != null)
            {
                propGrid = ((PropertyGrid)(propGridInfo.GetValue(frmCollection)));
                if ((propGrid != null))
                {
                    propGrid.ToolbarVisible = true;
                    propGrid.HelpVisible = true;
                }
            }

            // The handler is attached to each form this editor creates, so every close raises
            // DataSeriesEditorClosed.
            frmCollection.FormClosed += DataSeriesEditor_FormClosed;
            // In WinForms, the form's CancelButton is clicked when the user presses Escape.
            // Clearing it, along with hiding and disabling the button, removes that path as well
            // as the visible button.
            Button cancelButton = frmCollection.CancelButton as Button;
            cancelButton.Visible = false;
            cancelButton.Enabled = false;
            frmCollection.CancelButton = null;
            // .NET lays the form out in a main TableLayoutPanel, first of its controls, with the
            // property grid in it; Mono puts the same controls on the form itself. The grid is the
            // PropertyGrid among the layout's controls either way.
            TableLayoutPanel tlpMain = frmCollection.Controls[0] as TableLayoutPanel;
            Control layout = tlpMain != null ? (Control)tlpMain : frmCollection;
            // The grid is looked up again from the control tree. If none is found, property
            // changes are not forwarded.
            propGrid = layout.Controls.OfType<PropertyGrid>().FirstOrDefault();
            if (propGrid != null)
            {
                propGrid.PropertyValueChanged += DataSeriesEditor_PropertyValueChanged;
            }
            // The Add and Remove buttons are hidden: in .NET the first two buttons of the inner
            // panel (the is-checks skip any slot that isn't a button), in Mono the form's own.
            if (tlpMain == null)
            {
                // In this layout the buttons are matched by their text, "Add" or "Remove", and not
                // by their position.
                foreach (Button button in frmCollection.Controls.OfType<Button>())
                {
                    if (button.Text == "Add" || button.Text == "Remove")
                    {
                        button.Visible = false;
                    }
                }
            }
            else if ((tlpMain.Controls[1] is TableLayoutPanel))
            {
                TableLayoutPanel tlpToolStrip = (TableLayoutPanel)(tlpMain.Controls[1]);
                if ((tlpToolStrip.Controls[0] is Button))
                {
                    tlpToolStrip.Controls[0].Visible = false;
                }
                if ((tlpToolStrip.Controls[1] is Button))
                {
                    tlpToolStrip.Controls[1].Visible = false;
                }
            }
            return collForm;
        }

        private void DataSeriesEditor_AddClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The signature matches the PropertyGrid change arguments, so they pass through unchanged.
        /// </summary>
        public delegate void DataSeriesEditorValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);
        /// <summary>
        /// Static event, so it fires for every editor instance.
        /// </summary>
        public static event DataSeriesEditorValueChangedEventHandler DataSeriesEditorValueChanged;

        public delegate void DataSeriesEditorClosedEventHandler(object sender, FormClosedEventArgs e);
        public static event DataSeriesEditorClosedEventHandler DataSeriesEditorClosed;

        /// <summary>
        /// Subscribers are notified first, with the editor as sender. Only after that is the chart
        /// type case handled.
        /// </summary>
        private void DataSeriesEditor_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            if ((DataSeriesEditorValueChanged != null))
            {
                DataSeriesEditorValueChanged(this, e);
            }

            PropertyGrid propGrid = ((PropertyGrid)(sender));
            string label = e.ChangedItem.Label;
            if ((label == "Series chart type"))
            {
                // The old and new values are compared by their string forms. A change from one
                // chart type to a different one calls ChangeSeriesChartType with both names, while
                // re-selecting the same type does nothing.
                if ((e.OldValue.ToString() != e.ChangedItem.Value.ToString()))
                {
                    ChangeSeriesChartType(e.OldValue.ToString(), e.ChangedItem.Value.ToString());
                    // The grid is refreshed so it shows property values again after the chart type
                    // handling.
                    propGrid.Refresh();
                }
            }
        }

        /// <summary>
        /// Passes the form's close arguments on to subscribers, with this editor as sender.
        /// </summary>
        private void DataSeriesEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            if ((DataSeriesEditorClosed != null))
            {
                DataSeriesEditorClosed(this, e);
            }
        }

        /// <summary>
        /// Branches on the new chart type's string name. The old value is passed in as a separate
        /// argument.
        /// </summary>
        public void ChangeSeriesChartType(string pOldVal, string pChartType)
        {
            switch (pChartType)
            {
                case "Bar":
                    break;
            }
        }
    }
}
