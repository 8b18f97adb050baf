namespace Elrivio
{
  partial class FormAlarm
  {
    private XTableLayoutPanel xTableLayoutPanel;
    private System.Windows.Forms.PictureBox pictureBox;
    private XLabel xLabel;
    private System.Windows.Forms.Timer timer;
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
      this.xTableLayoutPanel = new XTableLayoutPanel();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.xLabel = new XLabel();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.xTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // xTableLayoutPanel
      // 
      this.xTableLayoutPanel.ColumnCount = 1;
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.Controls.Add(this.pictureBox, 0, 0);
      this.xTableLayoutPanel.Controls.Add(this.xLabel, 0, 1);
      this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
      this.xTableLayoutPanel.Name = "xTableLayoutPanel";
      this.xTableLayoutPanel.RowCount = 2;
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.Size = new System.Drawing.Size(432, 410);
      this.xTableLayoutPanel.TabIndex = 0;
      // 
      // pictureBox
      // 
      this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictureBox.Location = new System.Drawing.Point(0, 0);
      this.pictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(432, 394);
      this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox.TabIndex = 0;
      this.pictureBox.TabStop = false;
      // 
      // xLabel
      // 
      this.xLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.xLabel.Location = new System.Drawing.Point(209, 397);
      this.xLabel.Name = "xLabel";
      this.xLabel.Size = new System.Drawing.Size(14, 13);
      this.xLabel.TabIndex = 1;
      this.xLabel.Text = "#";
      // 
      // timer
      // 
      this.timer.Enabled = true;
      this.timer.Interval = 400;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // FormAlarm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(438, 436);
      this.Controls.Add(this.xTableLayoutPanel);
      this.Name = "FormAlarm";
      this.Sizeable = false;
      this.Text = "Alarm";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAlarm_FormClosed);
      this.xTableLayoutPanel.ResumeLayout(false);
      this.xTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
    }
  }
} // namespace Elrivio
