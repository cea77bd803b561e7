/*
 * Describes one chart axis as a set of properties for a property grid, and tailors the designer's
 * collection editor that edits a list of them. ChartAxisPropGrid groups title, label, line and
 * grid settings into categories, with grid defaults set in the field initializers. ChartAxisEditor
 * builds the base collection form, then hides its cancel button and the add and remove buttons and
 * refuses removal, so the user only edits the axes already in the list. Edits and closing are
 * forwarded through two static events, so each subscriber hears from every editor instance.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Design;
using System.Linq;

namespace TelriNo
{
    #region Class ChartAxisPropGrid
    /// <summary>
    /// Store axis properties
    /// </summary>
    public class ChartAxisPropGrid
    {
        /// <summary>
        /// Kept as a string rather than a bool; the grid edits it through the converter type named
        /// on Enabled.
        /// </summary>
        private string enabled;
        private string title;
        /// <summary>
        /// Fonts left uninitialized start as null and colors as Color.Empty, so the consumer of
        /// these values must handle both.
        /// </summary>
        private System.Drawing.Font titleFont;
        private System.Drawing.Color titleForeColor;
        /// <summary>
        /// Starts at 0; no range is enforced here, so any int the grid accepts is stored.
        /// </summary>
        private int labelStyleAngle;
        private System.Drawing.Font labelStyleFont;
        private System.Drawing.Color labelStyleForeColor;
        private System.Drawing.Color lineColor;
        /// <summary>
        /// Defaults to 1 and is hidden from the grid, so only code sets it.
        /// </summary>
        private int chartType = 1;
        private bool labelStyleEnabled = true;
        /// <summary>
        /// Grid defaults: major lines on, minor lines off, both LightGray, solid and 1 wide.
        /// </summary>
        private bool majorGridEnabled = true;
        private System.Drawing.Color majorGridLineColor = System.Drawing.Color.LightGray;
        private System.Windows.Forms.DataVisualization.Charting.ChartDashStyle majorGridLineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
        private int majorGridLineWidth = 1;
        private bool minorGridEnabled = false;
        private System.Drawing.Color minorGridLineColor = System.Drawing.Color.LightGray;
        private System.Windows.Forms.DataVisualization.Charting.ChartDashStyle minorGridLineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
        private int minorGridLineWidth = 1;
        /// <summary>
        /// A public field rather than a property, so the property grid does not list it; the editor
        /// uses it as each item's label in the collection list.
        /// </summary>
        public string AxisName;

        /// <summary>
        /// Browsable(false) removes ChartType from the grid while leaving it readable and writable
        /// from code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int ChartType
        {
            get { return this.chartType; }
            set { this.chartType = value; }
        }


        /// <summary>
        /// Category groups the entry under "Axis", DisplayName is the grid's label, and Description
        /// is the help text shown because the editor turns HelpVisible on.
        /// </summary>
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.Description("Axis enabled")]
        [System.ComponentModel.DisplayName("Axis enabled")]
        [System.ComponentModel.TypeConverter(typeof(GalteVex.BarChartAxisEnabledConverter))]
        public string Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis title")]
        [System.ComponentModel.Description("Axis title")]
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }
        /// <summary>
        /// The font reference is stored as given, and the converter attribute routes grid editing
        /// of it through the named converter type.
        /// </summary>
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis title font")]
        [System.ComponentModel.Description("Axis title font")]
        [System.ComponentModel.TypeConverter(typeof(GalteVex.FilteredFontConverter))]
        public System.Drawing.Font TitleFont
        {
            get
            {
                return this.titleFont;
            }
            set
            {
                this.titleFont = value;
            }
        }
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis title color")]
        [System.ComponentModel.Description("Axis title color")]
        public System.Drawing.Color TitleForeColor
        {
            get
            {
                return this.titleForeColor;
            }
            set
            {
                this.titleForeColor = value;
            }
        }
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis label angle")]
        [System.ComponentModel.Description("Axis label angle")]
        public int LabelStyleAngle
        {
            get
            {
                return this.labelStyleAngle;
            }
            set
            {
                this.labelStyleAngle = value;
            }
        }
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis label enabled")]
        [System.ComponentModel.Description("Enable or disable axis label")]
        public bool LabelStyleEnabled
        {
            get
            {
                return this.labelStyleEnabled;
            }
            set
            {
                this.labelStyleEnabled = value;
            }
        }
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis label font")]
        [System.ComponentModel.Description("Axis label font")]
        [System.ComponentModel.TypeConverter(typeof(GalteVex.FilteredFontConverter))]
        public System.Drawing.Font LabelStyleFont
        {
            get
            {
                return this.labelStyleFont;
            }
            set
            {
                this.labelStyleFont = value;
            }
        }
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis label color")]
        [System.ComponentModel.Description("Axis label color")]
        public System.Drawing.Color LabelStyleForeColor
        {
            get
            {
                return this.labelStyleForeColor;
            }
            set
            {
                this.labelStyleForeColor = value;
            }
        }
        [System.ComponentModel.Category("Axis")]
        [System.ComponentModel.DisplayName("Axis line color")]
        [System.ComponentModel.Description("Axis line color")]
        public System.Drawing.Color LineColor
        {
            get
            {
                return this.lineColor;
            }
            set
            {
                this.lineColor = value;
            }
        }
        /// <summary>
        /// Grid-line properties fall under a separate "Grid line" category, so the grid lists them
        /// apart from the axis settings.
        /// </summary>
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Major grid line enabled")]
        [System.ComponentModel.Description("Enable or disable axis major grid line")]
        public bool MajorGridEnabled
        {
            get
            {
                return this.majorGridEnabled;
            }
            set
            {
                this.majorGridEnabled = value;
            }
        }
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Major grid line color")]
        [System.ComponentModel.Description("Axis major grid line color")]
        public System.Drawing.Color MajorGridLineColor
        {
            get
            {
                return majorGridLineColor;
            }
            set
            {
                majorGridLineColor = value;
            }
        }
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Major grid line style")]
        [System.ComponentModel.Description("Axis major grid line style")]
        public System.Windows.Forms.DataVisualization.Charting.ChartDashStyle MajorGridLineDashStyle
        {
            get
            {
                return majorGridLineDashStyle;
            }
            set
            {
                majorGridLineDashStyle = value;
            }
        }
        /// <summary>
        /// Width is stored without validation, so zero or negative values reach the consumer
        /// unchanged.
        /// </summary>
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Major grid line width")]
        [System.ComponentModel.Description("Axis major grid line width")]
        public int MajorGridLineWidth
        {
            get
            {
                return majorGridLineWidth;
            }
            set
            {
                majorGridLineWidth = value;
            }
        }
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Minor grid line enabled")]
        [System.ComponentModel.Description("Enable or disable axis minor grid line")]
        public bool MinorGridEnabled
        {
            get
            {
                return minorGridEnabled;
            }
            set
            {
                minorGridEnabled = value;
            }
        }
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Minor grid line color")]
        [System.ComponentModel.Description("Axis minor grid line color")]
        public System.Drawing.Color MinorGridLineColor
        {
            get
            {
                return minorGridLineColor;
            }
            set
            {
                minorGridLineColor = value;
            }
        }
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Minor grid line style")]
        [System.ComponentModel.Description("Axis minor grid line style")]
        public System.Windows.Forms.DataVisualization.Charting.ChartDashStyle MinorGridLineDashStyle
        {
            get
            {
                return minorGridLineDashStyle;
            }
            set
            {
                minorGridLineDashStyle = value;
            }
        }
        [System.ComponentModel.Category("Grid line")]
        [System.ComponentModel.DisplayName("Minor grid line width")]
        [System.ComponentModel.Description("Axis minor grid line width")]
        public int MinorGridLineWidth
        {
            get
            {
                return minorGridLineWidth;
            }
            set
            {
                minorGridLineWidth = value;
            }
        }
    }
    #endregion

    #region Class ChartAxisEditor
    /// <summary>
    /// Edits a collection of ChartAxisPropGrid items, with a form that allows changing values but
    /// not adding or removing items.
    /// </summary>
    public class ChartAxisEditor : System.ComponentModel.Design.CollectionEditor
    {
        /// <summary>
        /// Both events are static, so one subscription receives notifications from every editor
        /// instance until it is removed.
        /// </summary>
        public delegate void ChartAxisEditorValueChangedEventHandler(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e);
        public static event ChartAxisEditorValueChangedEventHandler ChartAxisEditorValueChanged = null;

        public delegate void ChartAxisEditorClosedEventHandler(object sender, System.Windows.Forms.FormClosedEventArgs e);
        public static event ChartAxisEditorClosedEventHandler ChartAxisEditorClosed = null;

        /// <summary>
        /// The type is the collection type handed on to the base editor.
        /// </summary>
        public ChartAxisEditor(Type type)
            : base(type)
        {

        }

        /// <summary>
        /// Passing the axis name string to the base gives each list entry the axis's name instead
        /// of the type name.
        /// </summary>
        protected override string GetDisplayText(object value)
        {
            ChartAxisPropGrid myobject = (ChartAxisPropGrid)value;

            return base.GetDisplayText(myobject.AxisName);

        }
        /// <summary>
        /// Returning false for every item keeps the base editor from removing any axis; the cast
        /// requires each item to be a ChartAxisPropGrid.
        /// </summary>
        protected override bool CanRemoveInstance(object value)
        {
            ChartAxisPropGrid myobject = (ChartAxisPropGrid)value;
            return false;
        }
        /// <summary>
        /// Takes the base form and changes it in place: size, title, grid options, event hooks and
        /// hidden buttons, then returns that same form.
        /// </summary>
        protected override CollectionForm CreateCollectionForm()
        {
            Form myform;
            CollectionForm mycollectionform;

            mycollectionform = base.CreateCollectionForm();
            myform = mycollectionform;
            // CenterParent centers the dialog over the window that opens it.
            myform.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            myform.Text = "Axis Properties";
            myform.Width = 600;
            myform.Height = 450;

            System.Windows.Forms.PropertyGrid myPropertyGrid;

            //First we use .NET reflection to get at the underlying PropertyGrid
            System.Type t = myform.GetType();

            // The field is private to the framework's form, so reflection is the only way to reach
            // it; if the name is not found both null checks skip the grid settings.
            System.Reflection.FieldInfo field = t.GetField("propertyBrowser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (field != null)
            {
                myPropertyGrid = (System.Windows.Forms.PropertyGrid)field.GetValue(myform);
                if (myPropertyGrid != null)
                {
                    //Now that we have a PropertyGrid object we can set the different visual options of it.
                    myPropertyGrid.ToolbarVisible = true;
                    // ToolbarVisible shows the sort and category buttons, and HelpVisible shows
                    // the Description text of the selected property.
                    myPropertyGrid.HelpVisible = true;
                }
            }

            // Hooked on every new form, so closing any editor window raises the static
            // ChartAxisEditorClosed event.
            myform.FormClosed +=new System.Windows.Forms.FormClosedEventHandler(ChartAxisEditor_FormClosed);

            // The cast requires the base form's CancelButton to be a Button.
            Button cancelButton = (Button)myform.CancelButton;
            cancelButton.Visible = false;
            cancelButton.Enabled = false;

            // Clearing CancelButton stops the Esc key from triggering the hidden button.
            myform.CancelButton = null;

            System.Windows.Forms.TableLayoutPanel myTableLayoutPanel;
            // .NET lays the form out in a TableLayoutPanel, first of its controls, with the
            // property grid in it; Mono puts the same controls on the form itself. The grid is the
            // PropertyGrid among the layout's controls either way; without one no change events
            // are raised.
            myTableLayoutPanel = myform.Controls[0] as TableLayoutPanel;
            Control myLayout = myTableLayoutPanel != null ? (Control)myTableLayoutPanel : myform;
            // This lookup replaces the reference found by reflection, and only its result gets the
            // change handler.
            myPropertyGrid = myLayout.Controls.OfType<System.Windows.Forms.PropertyGrid>().FirstOrDefault();
            if (myPropertyGrid != null)
            {
                // Each value edited in the grid is relayed through the static
                // ChartAxisEditorValueChanged event.
                myPropertyGrid.PropertyValueChanged +=new PropertyValueChangedEventHandler(ChartAxisEditor_PropertyValueChanged);
            }

            // Mono's Add and Remove buttons are the form's own.
            if (myTableLayoutPanel == null)
            {
                foreach (Button button in myform.Controls.OfType<Button>())
                {
                    // Matching is on the exact button text, so buttons with any other caption stay
                    // visible.
                    if (button.Text == "Add" || button.Text == "Remove")
                    {
                        button.Visible = false;
                    }
                }
            }
            // In .NET the type checks guard the index lookups against a different layout, but the
            // indexes themselves still throw if the panels hold fewer children than expected.
            else if (myTableLayoutPanel.Controls[1] is TableLayoutPanel)
            {
                // The inner panel is the second child of the outer layout; its first two children
                // are hidden only when they are Buttons.
                TableLayoutPanel leftTableLayoutPanel = (TableLayoutPanel)myTableLayoutPanel.Controls[1];
                if (leftTableLayoutPanel.Controls[0] is Button)
                {
                    leftTableLayoutPanel.Controls[0].Visible = false;
                }

                if (leftTableLayoutPanel.Controls[1] is Button)
                {
                    leftTableLayoutPanel.Controls[1].Visible = false;
                }
            }

            // The caller receives the base form with all the changes above applied.
            return mycollectionform;

        }
        private void ChartAxisEditor_AddClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Passes the grid's event arguments on unchanged, with the editor rather than the grid as
        /// sender.
        /// </summary>
        private void ChartAxisEditor_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            if (ChartAxisEditor.ChartAxisEditorValueChanged != null)
            {
                ChartAxisEditor.ChartAxisEditorValueChanged(this, e);
            }

        }
        /// <summary>
        /// Passes the form's close arguments, including the close reason, on unchanged, with the
        /// editor as sender.
        /// </summary>
        private void ChartAxisEditor_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (ChartAxisEditor.ChartAxisEditorClosed != null)
            {
                ChartAxisEditor.ChartAxisEditorClosed(this, e);
            }
        }

    }
    #endregion


}
