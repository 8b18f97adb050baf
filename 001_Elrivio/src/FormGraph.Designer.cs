using System.ComponentModel;
using System.Windows.Forms;

namespace Elrivio
{
    partial class FormGraph
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraph));
            this.xGraph = new Elrivio.XGraph();
            this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
            this.xCheckBoxTemperature = new Elrivio.XCheckBox();
            this.xCheckBoxDerivative = new Elrivio.XCheckBox();
            this.xCheckBoxStages = new Elrivio.XCheckBox();
            this.xCheckBoxWeights = new Elrivio.XCheckBox();
            this.xCheckBoxLoss = new Elrivio.XCheckBox();
            this.xCheckBoxHeater = new Elrivio.XCheckBox();
            this.xTableLayoutPanelButtons = new Elrivio.XTableLayoutPanel();
            this.xButtonSave = new Elrivio.XButton();
            this.xButtonReport = new Elrivio.XButton();
            this.xContextMenuStripReport = new Elrivio.XContextMenuStrip(this.components);
            this.toolStripMenuItemGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGraphValues = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.xGraph)).BeginInit();
            this.xTableLayoutPanel.SuspendLayout();
            this.xTableLayoutPanelButtons.SuspendLayout();
            this.xContextMenuStripReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // xGraph
            // 
            this.xGraph.DefaultZoom = ((System.Drawing.PointF)(resources.GetObject("xGraph.DefaultZoom")));
            this.xGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGraph.Figures = null;
            this.xGraph.GridX = null;
            this.xGraph.GridY = null;
            this.xGraph.Location = new System.Drawing.Point(0, 0);
            this.xGraph.Margin = new System.Windows.Forms.Padding(0);
            this.xGraph.Name = "xGraph";
            this.xTableLayoutPanel.SetRowSpan(this.xGraph, 7);
            this.xGraph.Size = new System.Drawing.Size(224, 361);
            this.xGraph.TabIndex = 3;
            this.xGraph.TabStop = false;
            this.xGraph.Tips = null;
            this.xGraph.Zoom = ((System.Drawing.PointF)(resources.GetObject("xGraph.Zoom")));
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.ColumnCount = 2;
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxTemperature, 1, 0);
            this.xTableLayoutPanel.Controls.Add(this.xGraph, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxDerivative, 1, 1);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxStages, 1, 2);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxWeights, 1, 3);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxLoss, 1, 4);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxHeater, 1, 5);
            this.xTableLayoutPanel.Controls.Add(this.xTableLayoutPanelButtons, 0, 7);
            this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
            this.xTableLayoutPanel.Name = "xTableLayoutPanel";
            this.xTableLayoutPanel.RowCount = 8;
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.Size = new System.Drawing.Size(313, 384);
            this.xTableLayoutPanel.TabIndex = 0;
            // 
            // xCheckBoxTemperature
            // 
            this.xCheckBoxTemperature.AutoSize = true;
            this.xCheckBoxTemperature.Location = new System.Drawing.Point(227, 0);
            this.xCheckBoxTemperature.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xCheckBoxTemperature.Name = "xCheckBoxTemperature";
            this.xCheckBoxTemperature.Size = new System.Drawing.Size(86, 17);
            this.xCheckBoxTemperature.TabIndex = 0;
            this.xCheckBoxTemperature.Text = "Temperature";
            this.xCheckBoxTemperature.Tooltip = "Display temperature graph";
            this.xCheckBoxTemperature.UseVisualStyleBackColor = true;
            this.xCheckBoxTemperature.Click += new System.EventHandler(this.xCheckBox_Click);
            // 
            // xCheckBoxDerivative
            // 
            this.xCheckBoxDerivative.AutoSize = true;
            this.xCheckBoxDerivative.Location = new System.Drawing.Point(227, 17);
            this.xCheckBoxDerivative.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xCheckBoxDerivative.Name = "xCheckBoxDerivative";
            this.xCheckBoxDerivative.Size = new System.Drawing.Size(74, 17);
            this.xCheckBoxDerivative.TabIndex = 1;
            this.xCheckBoxDerivative.Text = "Derivative";
            this.xCheckBoxDerivative.Tooltip = "Display first derivative graph";
            this.xCheckBoxDerivative.UseVisualStyleBackColor = true;
            this.xCheckBoxDerivative.Click += new System.EventHandler(this.xCheckBox_Click);
            // 
            // xCheckBoxStages
            // 
            this.xCheckBoxStages.AutoSize = true;
            this.xCheckBoxStages.Location = new System.Drawing.Point(227, 34);
            this.xCheckBoxStages.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xCheckBoxStages.Name = "xCheckBoxStages";
            this.xCheckBoxStages.Size = new System.Drawing.Size(59, 17);
            this.xCheckBoxStages.TabIndex = 2;
            this.xCheckBoxStages.Text = "Stages";
            this.xCheckBoxStages.Tooltip = "Display stages";
            this.xCheckBoxStages.UseVisualStyleBackColor = true;
            this.xCheckBoxStages.Click += new System.EventHandler(this.xCheckBox_Click);
            // 
            // xCheckBoxWeights
            // 
            this.xCheckBoxWeights.AutoSize = true;
            this.xCheckBoxWeights.Location = new System.Drawing.Point(227, 51);
            this.xCheckBoxWeights.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xCheckBoxWeights.Name = "xCheckBoxWeights";
            this.xCheckBoxWeights.Size = new System.Drawing.Size(65, 17);
            this.xCheckBoxWeights.TabIndex = 3;
            this.xCheckBoxWeights.Text = "Weights";
            this.xCheckBoxWeights.Tooltip = "Display weights";
            this.xCheckBoxWeights.UseVisualStyleBackColor = true;
            this.xCheckBoxWeights.Click += new System.EventHandler(this.xCheckBox_Click);
            // 
            // xCheckBoxLoss
            // 
            this.xCheckBoxLoss.AutoSize = true;
            this.xCheckBoxLoss.Location = new System.Drawing.Point(227, 74);
            this.xCheckBoxLoss.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.xCheckBoxLoss.Name = "xCheckBoxLoss";
            this.xCheckBoxLoss.Size = new System.Drawing.Size(48, 17);
            this.xCheckBoxLoss.TabIndex = 4;
            this.xCheckBoxLoss.Text = "Loss";
            this.xCheckBoxLoss.Tooltip = "Toggle between weight loss (checked) and absolute wieght (unchecked)";
            this.xCheckBoxLoss.UseVisualStyleBackColor = true;
            this.xCheckBoxLoss.Click += new System.EventHandler(this.xCheckBox_Click);
            // 
            // xCheckBoxHeater
            // 
            this.xCheckBoxHeater.AutoSize = true;
            this.xCheckBoxHeater.Location = new System.Drawing.Point(227, 91);
            this.xCheckBoxHeater.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xCheckBoxHeater.Name = "xCheckBoxHeater";
            this.xCheckBoxHeater.Size = new System.Drawing.Size(58, 17);
            this.xCheckBoxHeater.TabIndex = 5;
            this.xCheckBoxHeater.Text = "Heater";
            this.xCheckBoxHeater.Tooltip = "Toggle between heater (checked) and crucible (unchecked) temperature graph";
            this.xCheckBoxHeater.UseVisualStyleBackColor = true;
            this.xCheckBoxHeater.Click += new System.EventHandler(this.xCheckBox_Click);
            // 
            // xTableLayoutPanelButtons
            // 
            this.xTableLayoutPanelButtons.AutoSize = true;
            this.xTableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xTableLayoutPanelButtons.ColumnCount = 3;
            this.xTableLayoutPanel.SetColumnSpan(this.xTableLayoutPanelButtons, 2);
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.xTableLayoutPanelButtons.Controls.Add(this.xButtonSave, 0, 0);
            this.xTableLayoutPanelButtons.Controls.Add(this.xButtonReport, 1, 0);
            this.xTableLayoutPanelButtons.Location = new System.Drawing.Point(0, 361);
            this.xTableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.xTableLayoutPanelButtons.Name = "xTableLayoutPanelButtons";
            this.xTableLayoutPanelButtons.RowCount = 1;
            this.xTableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanelButtons.Size = new System.Drawing.Size(155, 23);
            this.xTableLayoutPanelButtons.TabIndex = 6;
            // 
            // xButtonSave
            // 
            this.xButtonSave.Location = new System.Drawing.Point(0, 0);
            this.xButtonSave.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonSave.Name = "xButtonSave";
            this.xButtonSave.Size = new System.Drawing.Size(75, 23);
            this.xButtonSave.TabIndex = 0;
            this.xButtonSave.Text = "Save";
            this.xButtonSave.Tooltip = "Save graph";
            this.xButtonSave.UseVisualStyleBackColor = true;
            this.xButtonSave.Click += new System.EventHandler(this.xButtonSave_Click);
            // 
            // xButtonReport
            // 
            this.xButtonReport.Location = new System.Drawing.Point(75, 0);
            this.xButtonReport.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonReport.Name = "xButtonReport";
            this.xButtonReport.Size = new System.Drawing.Size(75, 23);
            this.xButtonReport.TabIndex = 1;
            this.xButtonReport.Text = "Report ...";
            this.xButtonReport.Tooltip = "Generate report";
            this.xButtonReport.UseVisualStyleBackColor = true;
            this.xButtonReport.Click += new System.EventHandler(this.xButtonReport_Click);
            // 
            // xContextMenuStripReport
            // 
            this.xContextMenuStripReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGraph,
            this.toolStripMenuItemGraphValues});
            this.xContextMenuStripReport.Name = "xContextMenuStripReport";
            this.xContextMenuStripReport.Size = new System.Drawing.Size(166, 48);
            // 
            // toolStripMenuItemGraph
            // 
            this.toolStripMenuItemGraph.Name = "toolStripMenuItemGraph";
            this.toolStripMenuItemGraph.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemGraph.Text = "Graph";
            this.toolStripMenuItemGraph.ToolTipText = "Generate report containing only graph";
            this.toolStripMenuItemGraph.Click += new System.EventHandler(this.toolStripMenuItemGraph_Click);
            // 
            // toolStripMenuItemGraphValues
            // 
            this.toolStripMenuItemGraphValues.Name = "toolStripMenuItemGraphValues";
            this.toolStripMenuItemGraphValues.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemGraphValues.Text = "Graph and values";
            this.toolStripMenuItemGraphValues.ToolTipText = "Generate report containing graph and values";
            this.toolStripMenuItemGraphValues.Click += new System.EventHandler(this.toolStripMenuItemGraphValues_Click);
            // 
            // FormGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 410);
            this.Controls.Add(this.xTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(200, 275);
            this.Name = "FormGraph";
            this.Text = "Graph";
            ((System.ComponentModel.ISupportInitialize)(this.xGraph)).EndInit();
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            this.xTableLayoutPanelButtons.ResumeLayout(false);
            this.xTableLayoutPanelButtons.PerformLayout();
            this.xContextMenuStripReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private XGraph xGraph;
        private XTableLayoutPanel xTableLayoutPanel;
        private XCheckBox xCheckBoxTemperature;
        private XCheckBox xCheckBoxDerivative;
        private XCheckBox xCheckBoxStages;
        private XCheckBox xCheckBoxWeights;
        private XCheckBox xCheckBoxLoss;
        private XCheckBox xCheckBoxHeater;
        private XButton xButtonSave;
        private XTableLayoutPanel xTableLayoutPanelButtons;
        private XButton xButtonReport;
        private XContextMenuStrip xContextMenuStripReport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGraph;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGraphValues;
    }
}
