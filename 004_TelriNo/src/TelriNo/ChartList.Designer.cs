namespace TelriNo
{
  partial class ChartList
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartList));
      this.listView1 = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.btnAddChartFolder = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.btnAddChartFile = new System.Windows.Forms.Button();
      this.btnAddOpenChart = new System.Windows.Forms.Button();
      this.btnRemoveChartListItem = new System.Windows.Forms.Button();
      this.btnSaveChartListAs = new System.Windows.Forms.Button();
      this.btnOpenChart = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // listView1
      // 
      this.listView1.AllowColumnReorder = true;
      this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.listView1.AutoArrange = false;
      this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.listView1.FullRowSelect = true;
      this.listView1.HideSelection = false;
      this.listView1.Location = new System.Drawing.Point(0, 23);
      this.listView1.MultiSelect = false;
      this.listView1.Name = "listView1";
      this.listView1.Size = new System.Drawing.Size(337, 393);
      this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.listView1.TabIndex = 6;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Chart File Name";
      this.columnHeader1.Width = 800;
      // 
      // btnAddChartFolder
      // 
      this.btnAddChartFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChartFolder.Image")));
      this.btnAddChartFolder.Location = new System.Drawing.Point(0, 0);
      this.btnAddChartFolder.Name = "btnAddChartFolder";
      this.btnAddChartFolder.Size = new System.Drawing.Size(22, 22);
      this.btnAddChartFolder.TabIndex = 1;
      this.toolTip1.SetToolTip(this.btnAddChartFolder, "Add all chart files in folder to chart list");
      this.btnAddChartFolder.UseVisualStyleBackColor = true;
      this.btnAddChartFolder.Click += new System.EventHandler(this.btnAddChartFolder_Click);
      // 
      // btnAddChartFile
      // 
      this.btnAddChartFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChartFile.Image")));
      this.btnAddChartFile.Location = new System.Drawing.Point(24, 0);
      this.btnAddChartFile.Name = "btnAddChartFile";
      this.btnAddChartFile.Size = new System.Drawing.Size(22, 22);
      this.btnAddChartFile.TabIndex = 2;
      this.toolTip1.SetToolTip(this.btnAddChartFile, "Add  chart file to chart list");
      this.btnAddChartFile.UseVisualStyleBackColor = true;
      this.btnAddChartFile.Click += new System.EventHandler(this.btnAddChartFile_Click);
      // 
      // btnAddOpenChart
      // 
      this.btnAddOpenChart.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOpenChart.Image")));
      this.btnAddOpenChart.Location = new System.Drawing.Point(48, 0);
      this.btnAddOpenChart.Name = "btnAddOpenChart";
      this.btnAddOpenChart.Size = new System.Drawing.Size(22, 22);
      this.btnAddOpenChart.TabIndex = 3;
      this.toolTip1.SetToolTip(this.btnAddOpenChart, "Add open chart to chart list");
      this.btnAddOpenChart.UseVisualStyleBackColor = true;
      this.btnAddOpenChart.Click += new System.EventHandler(this.btnAddOpenChart_Click);
      // 
      // btnRemoveChartListItem
      // 
      this.btnRemoveChartListItem.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveChartListItem.Image")));
      this.btnRemoveChartListItem.Location = new System.Drawing.Point(72, 0);
      this.btnRemoveChartListItem.Name = "btnRemoveChartListItem";
      this.btnRemoveChartListItem.Size = new System.Drawing.Size(22, 22);
      this.btnRemoveChartListItem.TabIndex = 4;
      this.toolTip1.SetToolTip(this.btnRemoveChartListItem, "Remove chart list item");
      this.btnRemoveChartListItem.UseVisualStyleBackColor = true;
      this.btnRemoveChartListItem.Click += new System.EventHandler(this.btnRemoveChartListItem_Click);
      // 
      // btnSaveChartListAs
      // 
      this.btnSaveChartListAs.Image = global::TelriNo.Properties.Resources.save_as16x16;
      this.btnSaveChartListAs.Location = new System.Drawing.Point(96, 0);
      this.btnSaveChartListAs.Name = "btnSaveChartListAs";
      this.btnSaveChartListAs.Size = new System.Drawing.Size(22, 22);
      this.btnSaveChartListAs.TabIndex = 5;
      this.toolTip1.SetToolTip(this.btnSaveChartListAs, "Save chart list as");
      this.btnSaveChartListAs.UseVisualStyleBackColor = true;
      this.btnSaveChartListAs.Click += new System.EventHandler(this.btnSaveChartListAs_Click);
      // 
      // btnOpenChart
      // 
      this.btnOpenChart.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenChart.Image")));
      this.btnOpenChart.Location = new System.Drawing.Point(120, 0);
      this.btnOpenChart.Name = "btnOpenChart";
      this.btnOpenChart.Size = new System.Drawing.Size(22, 22);
      this.btnOpenChart.TabIndex = 6;
      this.toolTip1.SetToolTip(this.btnOpenChart, "Open selected chart ");
      this.btnOpenChart.UseVisualStyleBackColor = true;
      // 
      // ChartList
      // 
      this.ClientSize = new System.Drawing.Size(337, 422);
      this.ControlBox = false;
      this.Controls.Add(this.btnOpenChart);
      this.Controls.Add(this.btnSaveChartListAs);
      this.Controls.Add(this.btnRemoveChartListItem);
      this.Controls.Add(this.btnAddOpenChart);
      this.Controls.Add(this.btnAddChartFile);
      this.Controls.Add(this.btnAddChartFolder);
      this.Controls.Add(this.listView1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ChartList";
      this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
      this.TabText = "Chart List";
      this.Text = "Chart List";
      this.Shown += new System.EventHandler(this.ChartList_Shown);
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.Button btnAddChartFolder;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button btnAddChartFile;
    private System.Windows.Forms.Button btnAddOpenChart;
    private System.Windows.Forms.Button btnRemoveChartListItem;
    public System.Windows.Forms.ListView listView1;
    public System.Windows.Forms.Button btnOpenChart;
    public System.Windows.Forms.Button btnSaveChartListAs;
  }
}
