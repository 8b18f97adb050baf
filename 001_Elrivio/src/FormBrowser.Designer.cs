namespace Elrivio
{
  partial class FormBrowser
  {
    private System.Windows.Forms.Timer timerUpdate;
    private XListView xListViewResults;
    private XTableLayoutPanel xTableLayoutPanel;
    private XCheckBox xCheckBoxShow;
    private XButton xButtonDump;
    private XButton xButtonRefresh;
    private System.Windows.Forms.ColumnHeader columnHeaderDate;
    private System.Windows.Forms.ColumnHeader columnHeaderOperator;
    private System.Windows.Forms.ColumnHeader columnHeaderApplication;
    private System.Windows.Forms.ColumnHeader columnHeaderCrucibles;
    private System.Windows.Forms.ColumnHeader columnHeaderDuration;
    private System.Windows.Forms.ColumnHeader columnHeaderEnd;
    private XBusy xBusy;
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
      this.xListViewResults = new XListView();
      this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderOperator = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderApplication = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderCrucibles = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderDuration = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderEnd = new System.Windows.Forms.ColumnHeader();
      this.timerUpdate = new System.Windows.Forms.Timer(this.components);
      this.xTableLayoutPanel = new XTableLayoutPanel();
      this.xBusy = new XBusy();
      this.xButtonDump = new XButton();
      this.xCheckBoxShow = new XCheckBox();
      this.xButtonRefresh = new XButton();
      this.xTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xBusy)).BeginInit();
      this.SuspendLayout();
      // 
      // xListViewResults
      // 
      this.xListViewResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeaderDate,
        this.columnHeaderOperator,
        this.columnHeaderApplication,
        this.columnHeaderCrucibles,
        this.columnHeaderDuration,
        this.columnHeaderEnd});
      this.xTableLayoutPanel.SetColumnSpan(this.xListViewResults, 4);
      this.xListViewResults.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xListViewResults.Location = new System.Drawing.Point(0, 0);
      this.xListViewResults.Margin = new System.Windows.Forms.Padding(0);
      this.xListViewResults.MultiSelect = false;
      this.xListViewResults.Name = "xListViewResults";
      this.xListViewResults.Size = new System.Drawing.Size(391, 206);
      this.xListViewResults.TabIndex = 0;
      this.xListViewResults.UseCompatibleStateImageBehavior = false;
      this.xListViewResults.SelectedIndexChanged += new System.EventHandler(this.xListViewResults_SelectedIndexChanged);
      // 
      // columnHeaderDate
      // 
      this.columnHeaderDate.Tag = "Date";
      this.columnHeaderDate.Text = "Date";
      // 
      // columnHeaderOperator
      // 
      this.columnHeaderOperator.Tag = "Operator";
      this.columnHeaderOperator.Text = "Operator";
      // 
      // columnHeaderApplication
      // 
      this.columnHeaderApplication.Tag = "Application";
      this.columnHeaderApplication.Text = "Application";
      // 
      // columnHeaderCrucibles
      // 
      this.columnHeaderCrucibles.Tag = "Crucibles";
      this.columnHeaderCrucibles.Text = "Crucibles";
      // 
      // columnHeaderDuration
      // 
      this.columnHeaderDuration.Tag = "Duration";
      this.columnHeaderDuration.Text = "Duration";
      // 
      // columnHeaderEnd
      // 
      this.columnHeaderEnd.Tag = "#";
      this.columnHeaderEnd.Text = "";
      // 
      // timerUpdate
      // 
      this.timerUpdate.Interval = 1;
      this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
      // 
      // xTableLayoutPanel
      // 
      this.xTableLayoutPanel.ColumnCount = 4;
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanel.Controls.Add(this.xBusy, 1, 1);
      this.xTableLayoutPanel.Controls.Add(this.xButtonDump, 2, 1);
      this.xTableLayoutPanel.Controls.Add(this.xCheckBoxShow, 0, 1);
      this.xTableLayoutPanel.Controls.Add(this.xListViewResults, 0, 0);
      this.xTableLayoutPanel.Controls.Add(this.xButtonRefresh, 3, 1);
      this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
      this.xTableLayoutPanel.Name = "xTableLayoutPanel";
      this.xTableLayoutPanel.RowCount = 2;
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.Size = new System.Drawing.Size(391, 229);
      this.xTableLayoutPanel.TabIndex = 0;
      // 
      // xBusy
      // 
      this.xBusy.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.xBusy.Location = new System.Drawing.Point(215, 206);
      this.xBusy.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xBusy.Name = "xBusy";
      this.xBusy.Running = false;
      this.xBusy.Size = new System.Drawing.Size(23, 23);
      this.xBusy.TabIndex = 1;
      this.xBusy.TabStop = false;
      // 
      // xButtonDump
      // 
      this.xButtonDump.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.xButtonDump.Location = new System.Drawing.Point(241, 206);
      this.xButtonDump.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonDump.Name = "xButtonDump";
      this.xButtonDump.Size = new System.Drawing.Size(75, 23);
      this.xButtonDump.TabIndex = 2;
      this.xButtonDump.Text = "Dump";
      this.xButtonDump.Tooltip = "Dump current carousel as result";
      this.xButtonDump.UseVisualStyleBackColor = true;
      this.xButtonDump.Click += new System.EventHandler(this.xButtonDump_Click);
      // 
      // xCheckBoxShow
      // 
      this.xCheckBoxShow.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.xCheckBoxShow.AutoSize = true;
      this.xCheckBoxShow.Location = new System.Drawing.Point(0, 209);
      this.xCheckBoxShow.Margin = new System.Windows.Forms.Padding(0);
      this.xCheckBoxShow.Name = "xCheckBoxShow";
      this.xCheckBoxShow.Size = new System.Drawing.Size(53, 17);
      this.xCheckBoxShow.TabIndex = 1;
      this.xCheckBoxShow.Text = "Show";
      this.xCheckBoxShow.Tooltip = "Show selected analyse as current";
      this.xCheckBoxShow.UseVisualStyleBackColor = true;
      this.xCheckBoxShow.CheckedChanged += new System.EventHandler(this.xCheckBoxShow_CheckedChanged);
      // 
      // xButtonRefresh
      // 
      this.xButtonRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.xButtonRefresh.Location = new System.Drawing.Point(316, 206);
      this.xButtonRefresh.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonRefresh.Name = "xButtonRefresh";
      this.xButtonRefresh.Size = new System.Drawing.Size(75, 23);
      this.xButtonRefresh.TabIndex = 3;
      this.xButtonRefresh.Text = "Refresh";
      this.xButtonRefresh.Tooltip = "Refresh window";
      this.xButtonRefresh.UseVisualStyleBackColor = true;
      this.xButtonRefresh.Click += new System.EventHandler(this.xButtonRefresh_Click);
      // 
      // FormBrowser
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(397, 255);
      this.Controls.Add(this.xTableLayoutPanel);
      this.MinimumSize = new System.Drawing.Size(320, 200);
      this.Name = "FormBrowser";
      this.Text = "Browser";
      this.Shown += new System.EventHandler(this.FormBrowser_Shown);
      this.xTableLayoutPanel.ResumeLayout(false);
      this.xTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xBusy)).EndInit();
      this.ResumeLayout(false);
    }
  }
} // namespace Elrivio
