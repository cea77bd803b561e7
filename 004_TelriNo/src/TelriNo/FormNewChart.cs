/*
 * Works as a modal picker for a new chart. Each image button on the five tabs stores a chart type
 * and a style number in public fields and then closes the form. After it closes, the caller runs
 * SetChartData, which turns that pair into chart-control series types and pie drawing-style names
 * on the chartData object in chartDataIn, and marks the data as new. Single-series types change
 * series 0 only, while the combo type also fills a second, line series. If the form closes without
 * a button press, the field defaults stay in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using GalteVex;

namespace TelriNo
{
    /// <summary>
    /// Summary description for FormNewChart.
    /// </summary>
    public class FormNewChart : System.Windows.Forms.Form
    {        
        /// <summary>
        /// For pie and doughnut, 1 is default, 2 concave and 3 soft edge. For COLUMN2D and COLUMN,
        /// 1 means bar and any other value means column.
        /// </summary>
        public int chartStyle;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Five tab pages hold one to three image buttons each, and InitializeComponent attaches
        /// every button's Click handler.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageBar;
        private System.Windows.Forms.Button btn2DBarChart;
        private System.Windows.Forms.TabPage tabPagePie;
        private System.Windows.Forms.Button btn2DColumnChart;
        private System.Windows.Forms.Button btnPieChartSoftEdge;
        private System.Windows.Forms.Button btnPieChartConcave;
        private System.Windows.Forms.Button btnPieChart;
        private System.Windows.Forms.TabPage tabPageDoughnut;
        private System.Windows.Forms.Button btnDoughtnutChartSoftEdge;
        private System.Windows.Forms.Button btnDoughnutChartConcave;
        private System.Windows.Forms.Button btnDoughnutChart;
        private System.Windows.Forms.TabPage tabPageLine;
        private System.Windows.Forms.Button btnLineChart;
        private System.Windows.Forms.TabPage tabCombo;

        private System.Windows.Forms.Button btnComboChart;
        /// <summary>
        /// With this default and chartStyle at 0, SetChartData gives a column chart if no button
        /// has been pressed.
        /// </summary>
        public int chartType = (int)JPCChartType.COLUMN;
        /// <summary>
        /// SetChartData writes into whatever object this field refers to when it runs, so a caller
        /// can assign its own chartData here first to have the choice land there.
        /// </summary>
        public chartData chartDataIn = new chartData();


        public FormNewChart()
        {           

            // Without this call no button exists or is wired, so chartType and chartStyle would
            // keep their defaults.
            InitializeComponent();
        }
        /// <summary>
        /// Call after the dialog closes. It reads chartType and chartStyle, set by the button
        /// handlers, and writes into chartDataIn, touching series 0 only except for the combo type.
        /// </summary>
        public void SetChartData()
        {
            // Example: the concave pie button leaves chartType at PIE and chartStyle at 2, so the
            // PIE case stores Concave's name as the drawing style and sets series 0 to Pie.
            switch (chartType)
            {
                // No button on this form sets COLUMN2D, but it maps its style the same way as
                // COLUMN.
                case (int)JPCChartType.COLUMN2D: //bar/column
                    if (chartStyle == 1) // default bar
                    {
                        chartDataIn.SeriesChartType[0] = SeriesChartType.Bar;
                    }
                    else
                    {
                        chartDataIn.SeriesChartType[0] = SeriesChartType.Column;
                    }                    
                    break;
                case (int)JPCChartType.PIE://pie chart
                    // Style 1 sets no drawing style, so whatever SeriesPieDrawingStyle[0] already
                    // holds is kept.
                    if (chartStyle == 2)
                    {
                        // The drawing style is stored as the enum member's name string, not as the
                        // enum value.
                        chartDataIn.SeriesPieDrawingStyle[0] = GalteVex.PieChartDrawStyle.Concave.ToString();
                    } 
                    else if (chartStyle == 3)
                    {
                        chartDataIn.SeriesPieDrawingStyle[0] = GalteVex.PieChartDrawStyle.SoftEdge.ToString();
                    }
                    chartDataIn.SeriesChartType[0] = SeriesChartType.Pie;
                    break;
                case (int)JPCChartType.COLUMN: //column chart          
                    // The column button sets style 2, which leads to the Column branch; COLUMN
                    // with style 1 gives a bar chart.
                    if (chartStyle == 1) // default bar
                    {
                        chartDataIn.SeriesChartType[0] = SeriesChartType.Bar;
                    }
                    else 
                    {
                        chartDataIn.SeriesChartType[0] = SeriesChartType.Column;
                    }
                    break;
                case (int)JPCChartType.DOUGHTNUT: //doughnut chart          
                    // As for pie, style 1 leaves the existing drawing style in place.
                    if (chartStyle == 2)
                    {
                        chartDataIn.SeriesPieDrawingStyle[0] = GalteVex.PieChartDrawStyle.Concave.ToString();
                    }
                    else if (chartStyle == 3)
                    {
                        chartDataIn.SeriesPieDrawingStyle[0] = GalteVex.PieChartDrawStyle.SoftEdge.ToString();
                    }
                    chartDataIn.SeriesChartType[0] = SeriesChartType.Doughnut;
                    break;
                // BAR is what the bar button sets, and chartStyle is not read here.
                case (int)JPCChartType.BAR:
                    chartDataIn.SeriesChartType[0] = SeriesChartType.Bar;

                    break;
                case (int)JPCChartType.LINE:
                    chartDataIn.SeriesChartType[0] = SeriesChartType.Line;
                    break;
                // Combo: series 0 is drawn as columns and series 1 as a line with as many points
                // as yIndex. yIndex must be set beforehand, and every array must be sized for it.
                // With yIndex 0 the loop does nothing and series 1 stays empty.
                case (int)JPCChartType.COMBO_COLUMN_LINE:
                    chartDataIn.SeriesChartType[0] = SeriesChartType.Column;
                    // The series count becomes two to match the series 1 entries filled in below.
                    chartDataIn.DataSeriesNo = 2;

                    // Series 1 gets the same point count as yIndex.
                    chartDataIn.ymIndex[1] = chartDataIn.yIndex;
                    chartDataIn.SeriesChartType[1] = SeriesChartType.Line;
                    for (int i = 0; i < chartDataIn.yIndex; i++)
                    {
                        // The shared y and labels arrays are cleared up to yIndex as well, not
                        // only the series 1 entries.
                        chartDataIn.y[i] = 0;
                        chartDataIn.ym[1, i] = 0;
                        // X values are 1-based, so with yIndex 3 the line's points sit at 1, 2 and
                        // 3.
                        chartDataIn.xValue[1, i] = i + 1;
                        chartDataIn.labels[i] = "";
                        // Every point of series 1 takes the one SeriesPointsColor value.
                        chartDataIn.SeriesBarColor[1, i] = chartDataIn.SeriesPointsColor;
                    }
                    chartDataIn.LegendText[1] = "Series2";    
                        break;
                // These types, and any unknown value through default, change nothing before the
                // common fields are set below.
                case (int)JPCChartType.PIE_100:
                    break;
                case (int)JPCChartType.Scatter:
                    break;
                case (int)JPCChartType.BUBBLE:
                    break;
                case (int)JPCChartType.DOUGHTNUT_100:
                    break;

                default:
                    break;
            }
            // Stored after the switch so every type is recorded, including those with no settings
            // of their own.
            chartDataIn.charttype = chartType;
            // Each call marks the data as "new", whatever the chosen type.
            chartDataIn.FileType = "new";
        }
        private void btn2DBarChart_Click(object sender, EventArgs e)
        {
            chartType = (int)JPCChartType.BAR;
            chartStyle = 1;
            // Closing hands the choice back through chartType and chartStyle, and each button sets
            // both before closing.
            this.Close();

        }

        private void btn2DColumnChart_Click(object sender, EventArgs e)
        {
            chartType = (int)JPCChartType.COLUMN;
            // Style 2 is what makes the COLUMN case in SetChartData choose Column rather than Bar.
            chartStyle = 2;
            this.Close();

        }

        private void btnPieChart_Click(object sender, EventArgs e)
        {
            // Style 1 gives a pie with no drawing style of its own, keeping whatever series 0
            // already holds.
            chartType = (int)JPCChartType.PIE;
            chartStyle = 1;
            this.Close();
        }

        private void btnPieChartConcave_Click(object sender, EventArgs e)
        {
            chartType = (int)JPCChartType.PIE;
            chartStyle = 2;
            this.Close();
        }

        private void btnPieChartSoftEdge_Click(object sender, EventArgs e)
        {
            chartType = (int)JPCChartType.PIE;
            chartStyle = 3;
            this.Close();
        }

        private void btnDoughnutChart_Click(object sender, EventArgs e)
        {
            // The three doughnut buttons mirror the pie ones, with styles 1, 2 and 3.
            chartType = (int)JPCChartType.DOUGHTNUT;
            chartStyle = 1;
            this.Close();
        }

        private void btnDoughnutChartConcave_Click(object sender, EventArgs e)
        {
            chartType = (int)JPCChartType.DOUGHTNUT;
            chartStyle = 2;
            this.Close();

        }

        private void btnDoughtnutChartSoftEdge_Click(object sender, EventArgs e)
        {
            chartType = (int)JPCChartType.DOUGHTNUT;
            chartStyle = 3;
            this.Close();

        }

        private void btnLineChart_Click(object sender, EventArgs e)
        {
            chartType = (int)JPCChartType.LINE;
            // The LINE case in SetChartData does not read chartStyle, so this value has no effect
            // there.
            chartStyle= 1;
            this.Close();

        }



        private void btnComboChart_Click(object sender, EventArgs e)
        {
            // Choosing combo makes SetChartData read yIndex and write to series 1, so the chart
            // data must be sized for it before that call.
            chartType = (int)JPCChartType.COMBO_COLUMN_LINE;
            chartStyle = 1;
            this.Close();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// The components container is released only on explicit disposal, while the base call runs
        /// in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the tabs and their 200 by 180 buttons, loading each button image and the form
        /// icon from the form's resources by name. Layout is suspended while controls are added and
        /// resumed at the end. The form has no control box, so its buttons are the intended way to
        /// close it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelriNo.FormNewChart));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBar = new System.Windows.Forms.TabPage();
            this.btn2DColumnChart = new System.Windows.Forms.Button();
            this.btn2DBarChart = new System.Windows.Forms.Button();
            this.tabPagePie = new System.Windows.Forms.TabPage();
            this.btnPieChartSoftEdge = new System.Windows.Forms.Button();
            this.btnPieChartConcave = new System.Windows.Forms.Button();
            this.btnPieChart = new System.Windows.Forms.Button();
            this.tabPageDoughnut = new System.Windows.Forms.TabPage();
            this.btnDoughtnutChartSoftEdge = new System.Windows.Forms.Button();
            this.btnDoughnutChartConcave = new System.Windows.Forms.Button();
            this.btnDoughnutChart = new System.Windows.Forms.Button();
            this.tabPageLine = new System.Windows.Forms.TabPage();
            this.btnLineChart = new System.Windows.Forms.Button();
            this.tabCombo = new System.Windows.Forms.TabPage();
            this.btnComboChart = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageBar.SuspendLayout();
            this.tabPagePie.SuspendLayout();
            this.tabPageDoughnut.SuspendLayout();
            this.tabPageLine.SuspendLayout();
            this.tabCombo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageBar);
            this.tabControl1.Controls.Add(this.tabPagePie);
            this.tabControl1.Controls.Add(this.tabPageDoughnut);
            this.tabControl1.Controls.Add(this.tabPageLine);
            this.tabControl1.Controls.Add(this.tabCombo);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(621, 341);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageBar
            // 
            this.tabPageBar.Controls.Add(this.btn2DColumnChart);
            this.tabPageBar.Controls.Add(this.btn2DBarChart);
            this.tabPageBar.Location = new System.Drawing.Point(4, 27);
            this.tabPageBar.Name = "tabPageBar";
            this.tabPageBar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBar.Size = new System.Drawing.Size(613, 310);
            this.tabPageBar.TabIndex = 0;
            this.tabPageBar.Text = "Bar/Column Chart";
            this.tabPageBar.UseVisualStyleBackColor = true;
            // 
            // btn2DColumnChart
            // 
            this.btn2DColumnChart.Image = ((System.Drawing.Image)(resources.GetObject("btn2DColumnChart.Image")));
            this.btn2DColumnChart.Location = new System.Drawing.Point(203, 3);
            this.btn2DColumnChart.Name = "btn2DColumnChart";
            this.btn2DColumnChart.Size = new System.Drawing.Size(200, 180);
            this.btn2DColumnChart.TabIndex = 1;
            this.btn2DColumnChart.UseVisualStyleBackColor = true;
            this.btn2DColumnChart.Click += new System.EventHandler(this.btn2DColumnChart_Click);
            // 
            // btn2DBarChart
            // 
            this.btn2DBarChart.Image = ((System.Drawing.Image)(resources.GetObject("btn2DBarChart.Image")));
            this.btn2DBarChart.Location = new System.Drawing.Point(3, 3);
            this.btn2DBarChart.Name = "btn2DBarChart";
            this.btn2DBarChart.Size = new System.Drawing.Size(200, 180);
            this.btn2DBarChart.TabIndex = 0;
            this.btn2DBarChart.UseVisualStyleBackColor = true;
            this.btn2DBarChart.Click += new System.EventHandler(this.btn2DBarChart_Click);
            // 
            // tabPagePie
            // 
            this.tabPagePie.Controls.Add(this.btnPieChartSoftEdge);
            this.tabPagePie.Controls.Add(this.btnPieChartConcave);
            this.tabPagePie.Controls.Add(this.btnPieChart);
            this.tabPagePie.Location = new System.Drawing.Point(4, 27);
            this.tabPagePie.Name = "tabPagePie";
            this.tabPagePie.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePie.Size = new System.Drawing.Size(613, 310);
            this.tabPagePie.TabIndex = 1;
            this.tabPagePie.Text = "Pie Chart";
            this.tabPagePie.UseVisualStyleBackColor = true;
            // 
            // btnPieChartSoftEdge
            // 
            this.btnPieChartSoftEdge.Image = ((System.Drawing.Image)(resources.GetObject("btnPieChartSoftEdge.Image")));
            this.btnPieChartSoftEdge.Location = new System.Drawing.Point(403, 3);
            this.btnPieChartSoftEdge.Name = "btnPieChartSoftEdge";
            this.btnPieChartSoftEdge.Size = new System.Drawing.Size(200, 180);
            this.btnPieChartSoftEdge.TabIndex = 4;
            this.btnPieChartSoftEdge.UseVisualStyleBackColor = true;
            this.btnPieChartSoftEdge.Click += new System.EventHandler(this.btnPieChartSoftEdge_Click);
            // 
            // btnPieChartConcave
            // 
            this.btnPieChartConcave.Image = ((System.Drawing.Image)(resources.GetObject("btnPieChartConcave.Image")));
            this.btnPieChartConcave.Location = new System.Drawing.Point(203, 3);
            this.btnPieChartConcave.Name = "btnPieChartConcave";
            this.btnPieChartConcave.Size = new System.Drawing.Size(200, 180);
            this.btnPieChartConcave.TabIndex = 3;
            this.btnPieChartConcave.UseVisualStyleBackColor = true;
            this.btnPieChartConcave.Click += new System.EventHandler(this.btnPieChartConcave_Click);
            // 
            // btnPieChart
            // 
            this.btnPieChart.Image = ((System.Drawing.Image)(resources.GetObject("btnPieChart.Image")));
            this.btnPieChart.Location = new System.Drawing.Point(3, 3);
            this.btnPieChart.Name = "btnPieChart";
            this.btnPieChart.Size = new System.Drawing.Size(200, 180);
            this.btnPieChart.TabIndex = 2;
            this.btnPieChart.UseVisualStyleBackColor = true;
            this.btnPieChart.Click += new System.EventHandler(this.btnPieChart_Click);
            // 
            // tabPageDoughnut
            // 
            this.tabPageDoughnut.Controls.Add(this.btnDoughtnutChartSoftEdge);
            this.tabPageDoughnut.Controls.Add(this.btnDoughnutChartConcave);
            this.tabPageDoughnut.Controls.Add(this.btnDoughnutChart);
            this.tabPageDoughnut.Location = new System.Drawing.Point(4, 27);
            this.tabPageDoughnut.Name = "tabPageDoughnut";
            this.tabPageDoughnut.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDoughnut.Size = new System.Drawing.Size(613, 310);
            this.tabPageDoughnut.TabIndex = 2;
            this.tabPageDoughnut.Text = "Doughnut Chart";
            this.tabPageDoughnut.UseVisualStyleBackColor = true;
            // 
            // btnDoughtnutChartSoftEdge
            // 
            this.btnDoughtnutChartSoftEdge.Image = ((System.Drawing.Image)(resources.GetObject("btnDoughtnutChartSoftEdge.Image")));
            this.btnDoughtnutChartSoftEdge.Location = new System.Drawing.Point(403, 3);
            this.btnDoughtnutChartSoftEdge.Name = "btnDoughtnutChartSoftEdge";
            this.btnDoughtnutChartSoftEdge.Size = new System.Drawing.Size(200, 180);
            this.btnDoughtnutChartSoftEdge.TabIndex = 5;
            this.btnDoughtnutChartSoftEdge.UseVisualStyleBackColor = true;
            this.btnDoughtnutChartSoftEdge.Click += new System.EventHandler(this.btnDoughtnutChartSoftEdge_Click);
            // 
            // btnDoughnutChartConcave
            // 
            this.btnDoughnutChartConcave.Image = ((System.Drawing.Image)(resources.GetObject("btnDoughnutChartConcave.Image")));
            this.btnDoughnutChartConcave.Location = new System.Drawing.Point(203, 3);
            this.btnDoughnutChartConcave.Name = "btnDoughnutChartConcave";
            this.btnDoughnutChartConcave.Size = new System.Drawing.Size(200, 180);
            this.btnDoughnutChartConcave.TabIndex = 4;
            this.btnDoughnutChartConcave.UseVisualStyleBackColor = true;
            this.btnDoughnutChartConcave.Click += new System.EventHandler(this.btnDoughnutChartConcave_Click);
            // 
            // btnDoughnutChart
            // 
            this.btnDoughnutChart.Image = ((System.Drawing.Image)(resources.GetObject("btnDoughnutChart.Image")));
            this.btnDoughnutChart.Location = new System.Drawing.Point(3, 3);
            this.btnDoughnutChart.Name = "btnDoughnutChart";
            this.btnDoughnutChart.Size = new System.Drawing.Size(200, 180);
            this.btnDoughnutChart.TabIndex = 3;
            this.btnDoughnutChart.UseVisualStyleBackColor = true;
            this.btnDoughnutChart.Click += new System.EventHandler(this.btnDoughnutChart_Click);
            // 
            // tabPageLine
            // 
            this.tabPageLine.Controls.Add(this.btnLineChart);
            this.tabPageLine.Location = new System.Drawing.Point(4, 27);
            this.tabPageLine.Name = "tabPageLine";
            this.tabPageLine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLine.Size = new System.Drawing.Size(613, 310);
            this.tabPageLine.TabIndex = 3;
            this.tabPageLine.Text = "Line Chart";
            this.tabPageLine.UseVisualStyleBackColor = true;
            // 
            // btnLineChart
            // 
            this.btnLineChart.Image = ((System.Drawing.Image)(resources.GetObject("btnLineChart.Image")));
            this.btnLineChart.Location = new System.Drawing.Point(3, 3);
            this.btnLineChart.Name = "btnLineChart";
            this.btnLineChart.Size = new System.Drawing.Size(200, 180);
            this.btnLineChart.TabIndex = 3;
            this.btnLineChart.UseVisualStyleBackColor = true;
            this.btnLineChart.Click += new System.EventHandler(this.btnLineChart_Click);
            // 
            // tabCombo
            // 
            this.tabCombo.Controls.Add(this.btnComboChart);
            this.tabCombo.Location = new System.Drawing.Point(4, 27);
            this.tabCombo.Name = "tabCombo";
            this.tabCombo.Padding = new System.Windows.Forms.Padding(3);
            this.tabCombo.Size = new System.Drawing.Size(613, 310);
            this.tabCombo.TabIndex = 4;
            this.tabCombo.Text = "Combo Chart";
            this.tabCombo.UseVisualStyleBackColor = true;
            // 
            // btnComboChart
            // 
            this.btnComboChart.Image = ((System.Drawing.Image)(resources.GetObject("btnComboChart.Image")));
            this.btnComboChart.Location = new System.Drawing.Point(3, 3);
            this.btnComboChart.Name = "btnComboChart";
            this.btnComboChart.Size = new System.Drawing.Size(200, 180);
            this.btnComboChart.TabIndex = 1;
            this.btnComboChart.UseVisualStyleBackColor = true;
            this.btnComboChart.Click += new System.EventHandler(this.btnComboChart_Click);
            // 
            // FormNewChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 341);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select New Chart Type";
            this.tabControl1.ResumeLayout(false);
            this.tabPageBar.ResumeLayout(false);
            this.tabPagePie.ResumeLayout(false);
            this.tabPageDoughnut.ResumeLayout(false);
            this.tabPageLine.ResumeLayout(false);
            this.tabCombo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
