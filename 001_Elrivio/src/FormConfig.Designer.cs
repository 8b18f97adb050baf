namespace Elrivio
{
  partial class FormConfig
  {
    private XPropertyGrid xPropertyGrid;
    private XTableLayoutPanel xTableLayoutPanel;
    private XButton xButtonSave;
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
      this.xPropertyGrid = new XPropertyGrid();
      this.xTableLayoutPanel = new XTableLayoutPanel();
      this.xButtonSave = new XButton();
      this.xTableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // xPropertyGrid
      // 
      this.xPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xPropertyGrid.Location = new System.Drawing.Point(0, 3);
      this.xPropertyGrid.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.xPropertyGrid.Name = "xPropertyGrid";
      this.xPropertyGrid.Size = new System.Drawing.Size(350, 465);
      this.xPropertyGrid.TabIndex = 0;
      // 
      // xTableLayoutPanel
      // 
      this.xTableLayoutPanel.ColumnCount = 1;
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.Controls.Add(this.xButtonSave, 0, 1);
      this.xTableLayoutPanel.Controls.Add(this.xPropertyGrid, 0, 0);
      this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xTableLayoutPanel.Location = new System.Drawing.Point(6, 21);
      this.xTableLayoutPanel.Name = "xTableLayoutPanel";
      this.xTableLayoutPanel.RowCount = 2;
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.Size = new System.Drawing.Size(350, 491);
      this.xTableLayoutPanel.TabIndex = 0;
      // 
      // xButtonSave
      // 
      this.xButtonSave.Location = new System.Drawing.Point(0, 468);
      this.xButtonSave.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonSave.Name = "xButtonSave";
      this.xButtonSave.Size = new System.Drawing.Size(75, 23);
      this.xButtonSave.TabIndex = 1;
      this.xButtonSave.Text = "Save";
      this.xButtonSave.Tooltip = "Save changes and close window";
      this.xButtonSave.UseVisualStyleBackColor = true;
      this.xButtonSave.Click += new System.EventHandler(this.xButtonSave_Click);
      // 
      // FormConfig
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(362, 518);
      this.Controls.Add(this.xTableLayoutPanel);
      this.MinimumSize = new System.Drawing.Size(180, 200);
      this.Name = "FormConfig";
      this.Text = "Configuration";
      this.xTableLayoutPanel.ResumeLayout(false);
      this.xTableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
    }
  }
} // namespace Elrivio
