using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;
using System.Net.Sockets;
using System.ComponentModel.Design.Serialization;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using GalteVex;

namespace TelriNo
{
    public partial class ChartProperty : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private IContainer components;

        public GalteVex.PropertyGridEx chartPropertyGrid;
         

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartProperty));
            this.chartPropertyGrid = new GalteVex.PropertyGridEx();
            this.SuspendLayout();
            // 
            // chartPropertyGrid
            // 
            this.chartPropertyGrid.DocCommentDescription.AutoEllipsis = true;
            this.chartPropertyGrid.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartPropertyGrid.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
            this.chartPropertyGrid.DocCommentDescription.Name = "";
            this.chartPropertyGrid.DocCommentDescription.Size = new System.Drawing.Size(424, 37);
            this.chartPropertyGrid.DocCommentDescription.TabIndex = 1;
            this.chartPropertyGrid.DocCommentImage = null;
            this.chartPropertyGrid.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartPropertyGrid.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.chartPropertyGrid.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
            this.chartPropertyGrid.DocCommentTitle.Name = "";
            this.chartPropertyGrid.DocCommentTitle.Size = new System.Drawing.Size(424, 15);
            this.chartPropertyGrid.DocCommentTitle.TabIndex = 0;
            this.chartPropertyGrid.DocCommentTitle.UseMnemonic = false;
            this.chartPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.chartPropertyGrid.Name = "chartPropertyGrid";
            this.chartPropertyGrid.Size = new System.Drawing.Size(430, 433);
            this.chartPropertyGrid.TabIndex = 0;
            this.chartPropertyGrid.ToolStrip.AccessibleName = "ToolBar";
            this.chartPropertyGrid.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.chartPropertyGrid.ToolStrip.AllowMerge = false;
            this.chartPropertyGrid.ToolStrip.AutoSize = false;
            this.chartPropertyGrid.ToolStrip.CanOverflow = false;
            this.chartPropertyGrid.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.chartPropertyGrid.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.chartPropertyGrid.ToolStrip.Location = new System.Drawing.Point(0, 1);
            this.chartPropertyGrid.ToolStrip.Name = "";
            this.chartPropertyGrid.ToolStrip.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.chartPropertyGrid.ToolStrip.Size = new System.Drawing.Size(430, 25);
            this.chartPropertyGrid.ToolStrip.TabIndex = 1;
            this.chartPropertyGrid.ToolStrip.TabStop = true;
            this.chartPropertyGrid.ToolStrip.Text = "PropertyGridToolBar";
            this.chartPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.chartPropertyGrid_PropertyValueChanged);
            // 
            // ChartProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 433);
            this.Controls.Add(this.chartPropertyGrid);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChartProperty";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.ShowIcon = false;
            this.Text = "Chart Properties";
            this.Load += new System.EventHandler(this.ChartPropertyMDI_Load);
            this.ResumeLayout(false);

        }
    }
}
