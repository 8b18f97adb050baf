namespace Elrivio
{
  partial class FormPID
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
      this.xListView = new Elrivio.XListView();
      this.columnHeaderRange = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderEnd = new System.Windows.Forms.ColumnHeader();
      this.xLabelTMin = new Elrivio.XLabel();
      this.xTextBoxTMin = new Elrivio.XTextBox();
      this.xLabelTMax = new Elrivio.XLabel();
      this.xTextBoxTMax = new Elrivio.XTextBox();
      this.xLabelP = new Elrivio.XLabel();
      this.xTextBoxP = new Elrivio.XTextBox();
      this.xLabelPMin = new Elrivio.XLabel();
      this.xLabelPMax = new Elrivio.XLabel();
      this.xLabelI = new Elrivio.XLabel();
      this.xLabelIMin = new Elrivio.XLabel();
      this.xLabelIMax = new Elrivio.XLabel();
      this.xLabelD = new Elrivio.XLabel();
      this.xLabelDMin = new Elrivio.XLabel();
      this.xLabelDMax = new Elrivio.XLabel();
      this.xLabelThreshold = new Elrivio.XLabel();
      this.xLabelSlope = new Elrivio.XLabel();
      this.xTextBoxPMin = new Elrivio.XTextBox();
      this.xTextBoxPMax = new Elrivio.XTextBox();
      this.xTextBoxI = new Elrivio.XTextBox();
      this.xTextBoxIMin = new Elrivio.XTextBox();
      this.xTextBoxIMax = new Elrivio.XTextBox();
      this.xTextBoxD = new Elrivio.XTextBox();
      this.xTextBoxDMin = new Elrivio.XTextBox();
      this.xTextBoxDMax = new Elrivio.XTextBox();
      this.xTextBoxThreshold = new Elrivio.XTextBox();
      this.xTextBoxSlope = new Elrivio.XTextBox();
      this.xTableLayoutPanelButtonsBottom = new Elrivio.XTableLayoutPanel();
      this.xButtonDelete = new Elrivio.XButton();
      this.xButtonAddReplace = new Elrivio.XButton();
      this.xButtonOk = new Elrivio.XButton();
      this.xButtonCancel = new Elrivio.XButton();
      this.xButtonImport = new Elrivio.XButton();
      this.xButtonExport = new Elrivio.XButton();
      this.xTableLayoutPanel.SuspendLayout();
      this.xTableLayoutPanelButtonsBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // xTableLayoutPanel
      // 
      this.xTableLayoutPanel.ColumnCount = 3;
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.xTableLayoutPanel.Controls.Add(this.xListView, 0, 0);
      this.xTableLayoutPanel.Controls.Add(this.xLabelTMin, 1, 0);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxTMin, 2, 0);
      this.xTableLayoutPanel.Controls.Add(this.xLabelTMax, 1, 1);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxTMax, 2, 1);
      this.xTableLayoutPanel.Controls.Add(this.xLabelP, 1, 2);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxP, 2, 2);
      this.xTableLayoutPanel.Controls.Add(this.xLabelPMin, 1, 3);
      this.xTableLayoutPanel.Controls.Add(this.xLabelPMax, 1, 4);
      this.xTableLayoutPanel.Controls.Add(this.xLabelI, 1, 5);
      this.xTableLayoutPanel.Controls.Add(this.xLabelIMin, 1, 6);
      this.xTableLayoutPanel.Controls.Add(this.xLabelIMax, 1, 7);
      this.xTableLayoutPanel.Controls.Add(this.xLabelD, 1, 8);
      this.xTableLayoutPanel.Controls.Add(this.xLabelDMin, 1, 9);
      this.xTableLayoutPanel.Controls.Add(this.xLabelDMax, 1, 10);
      this.xTableLayoutPanel.Controls.Add(this.xLabelThreshold, 1, 11);
      this.xTableLayoutPanel.Controls.Add(this.xLabelSlope, 1, 12);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxPMin, 2, 3);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxPMax, 2, 4);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxI, 2, 5);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxIMin, 2, 6);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxIMax, 2, 7);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxD, 2, 8);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxDMin, 2, 9);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxDMax, 2, 10);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxThreshold, 2, 11);
      this.xTableLayoutPanel.Controls.Add(this.xTextBoxSlope, 2, 12);
      this.xTableLayoutPanel.Controls.Add(this.xTableLayoutPanelButtonsBottom, 0, 14);
      this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
      this.xTableLayoutPanel.Name = "xTableLayoutPanel";
      this.xTableLayoutPanel.RowCount = 15;
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.xTableLayoutPanel.Size = new System.Drawing.Size(684, 397);
      this.xTableLayoutPanel.TabIndex = 1;
      // 
      // xListView
      // 
      this.xListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderRange,
            this.columnHeaderDescription,
            this.columnHeaderEnd});
      this.xListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xListView.Location = new System.Drawing.Point(0, 0);
      this.xListView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xListView.Name = "xListView";
      this.xTableLayoutPanel.SetRowSpan(this.xListView, 14);
      this.xListView.Size = new System.Drawing.Size(569, 374);
      this.xListView.TabIndex = 0;
      this.xListView.UseCompatibleStateImageBehavior = false;
      this.xListView.SelectedIndexChanged += new System.EventHandler(this.xListView_SelectedIndexChanged);
      this.xListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xListView_KeyDown);
      // 
      // columnHeaderRange
      // 
      this.columnHeaderRange.Tag = "Range";
      this.columnHeaderRange.Text = "Range";
      this.columnHeaderRange.Width = 46;
      // 
      // columnHeaderDescription
      // 
      this.columnHeaderDescription.Tag = "Description";
      this.columnHeaderDescription.Text = "Description";
      this.columnHeaderDescription.Width = 496;
      // 
      // columnHeaderEnd
      // 
      this.columnHeaderEnd.Tag = "#";
      this.columnHeaderEnd.Text = "";
      // 
      // xLabelTMin
      // 
      this.xLabelTMin.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelTMin.Location = new System.Drawing.Point(574, 3);
      this.xLabelTMin.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelTMin.Name = "xLabelTMin";
      this.xLabelTMin.Size = new System.Drawing.Size(30, 13);
      this.xLabelTMin.TabIndex = 1;
      this.xLabelTMin.Text = "Tmin";
      this.xLabelTMin.Tooltip = "Minimum temperature (°C)";
      // 
      // xTextBoxTMin
      // 
      this.xTextBoxTMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxTMin.Location = new System.Drawing.Point(609, 0);
      this.xTextBoxTMin.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxTMin.Name = "xTextBoxTMin";
      this.xTextBoxTMin.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxTMin.TabIndex = 0;
      this.xTextBoxTMin.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxTMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xLabelTMax
      // 
      this.xLabelTMax.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelTMax.Location = new System.Drawing.Point(572, 26);
      this.xLabelTMax.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelTMax.Name = "xLabelTMax";
      this.xLabelTMax.Size = new System.Drawing.Size(33, 13);
      this.xLabelTMax.TabIndex = 1;
      this.xLabelTMax.Text = "Tmax";
      this.xLabelTMax.Tooltip = "Maximum temperature (°C)";
      // 
      // xTextBoxTMax
      // 
      this.xTextBoxTMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxTMax.Location = new System.Drawing.Point(609, 20);
      this.xTextBoxTMax.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.xTextBoxTMax.Name = "xTextBoxTMax";
      this.xTextBoxTMax.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxTMax.TabIndex = 1;
      this.xTextBoxTMax.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxTMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xLabelP
      // 
      this.xLabelP.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelP.Location = new System.Drawing.Point(582, 48);
      this.xLabelP.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelP.Name = "xLabelP";
      this.xLabelP.Size = new System.Drawing.Size(14, 13);
      this.xLabelP.TabIndex = 1;
      this.xLabelP.Text = "P";
      this.xLabelP.Tooltip = "P factor";
      // 
      // xTextBoxP
      // 
      this.xTextBoxP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxP.Location = new System.Drawing.Point(609, 45);
      this.xTextBoxP.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxP.Name = "xTextBoxP";
      this.xTextBoxP.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxP.TabIndex = 2;
      this.xTextBoxP.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xLabelPMin
      // 
      this.xLabelPMin.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelPMin.Location = new System.Drawing.Point(574, 68);
      this.xLabelPMin.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelPMin.Name = "xLabelPMin";
      this.xLabelPMin.Size = new System.Drawing.Size(30, 13);
      this.xLabelPMin.TabIndex = 1;
      this.xLabelPMin.Text = "Pmin";
      this.xLabelPMin.Tooltip = "P factor minimum";
      // 
      // xLabelPMax
      // 
      this.xLabelPMax.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelPMax.Location = new System.Drawing.Point(572, 91);
      this.xLabelPMax.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelPMax.Name = "xLabelPMax";
      this.xLabelPMax.Size = new System.Drawing.Size(33, 13);
      this.xLabelPMax.TabIndex = 1;
      this.xLabelPMax.Text = "Pmax";
      this.xLabelPMax.Tooltip = "P factor maximum";
      // 
      // xLabelI
      // 
      this.xLabelI.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelI.Location = new System.Drawing.Point(584, 113);
      this.xLabelI.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelI.Name = "xLabelI";
      this.xLabelI.Size = new System.Drawing.Size(10, 13);
      this.xLabelI.TabIndex = 1;
      this.xLabelI.Text = "I";
      this.xLabelI.Tooltip = "I factor";
      // 
      // xLabelIMin
      // 
      this.xLabelIMin.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelIMin.Location = new System.Drawing.Point(576, 133);
      this.xLabelIMin.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelIMin.Name = "xLabelIMin";
      this.xLabelIMin.Size = new System.Drawing.Size(26, 13);
      this.xLabelIMin.TabIndex = 1;
      this.xLabelIMin.Text = "Imin";
      this.xLabelIMin.Tooltip = "I factor minimum";
      // 
      // xLabelIMax
      // 
      this.xLabelIMax.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelIMax.Location = new System.Drawing.Point(574, 156);
      this.xLabelIMax.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelIMax.Name = "xLabelIMax";
      this.xLabelIMax.Size = new System.Drawing.Size(29, 13);
      this.xLabelIMax.TabIndex = 1;
      this.xLabelIMax.Text = "Imax";
      this.xLabelIMax.Tooltip = "I factor maximum";
      // 
      // xLabelD
      // 
      this.xLabelD.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelD.Location = new System.Drawing.Point(581, 178);
      this.xLabelD.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelD.Name = "xLabelD";
      this.xLabelD.Size = new System.Drawing.Size(15, 13);
      this.xLabelD.TabIndex = 1;
      this.xLabelD.Text = "D";
      this.xLabelD.Tooltip = "D factor";
      // 
      // xLabelDMin
      // 
      this.xLabelDMin.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelDMin.Location = new System.Drawing.Point(573, 198);
      this.xLabelDMin.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelDMin.Name = "xLabelDMin";
      this.xLabelDMin.Size = new System.Drawing.Size(31, 13);
      this.xLabelDMin.TabIndex = 1;
      this.xLabelDMin.Text = "Dmin";
      this.xLabelDMin.Tooltip = "D factor minimum";
      // 
      // xLabelDMax
      // 
      this.xLabelDMax.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelDMax.Location = new System.Drawing.Point(572, 221);
      this.xLabelDMax.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelDMax.Name = "xLabelDMax";
      this.xLabelDMax.Size = new System.Drawing.Size(34, 13);
      this.xLabelDMax.TabIndex = 1;
      this.xLabelDMax.Text = "Dmax";
      this.xLabelDMax.Tooltip = "D factor maximum";
      // 
      // xLabelThreshold
      // 
      this.xLabelThreshold.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelThreshold.Location = new System.Drawing.Point(578, 243);
      this.xLabelThreshold.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelThreshold.Name = "xLabelThreshold";
      this.xLabelThreshold.Size = new System.Drawing.Size(21, 13);
      this.xLabelThreshold.TabIndex = 1;
      this.xLabelThreshold.Text = "TT";
      this.xLabelThreshold.Tooltip = "Threshold temperature (°C)";
      // 
      // xLabelSlope
      // 
      this.xLabelSlope.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.xLabelSlope.Location = new System.Drawing.Point(582, 266);
      this.xLabelSlope.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.xLabelSlope.Name = "xLabelSlope";
      this.xLabelSlope.Size = new System.Drawing.Size(14, 13);
      this.xLabelSlope.TabIndex = 1;
      this.xLabelSlope.Text = "S";
      this.xLabelSlope.Tooltip = "Slope (°C/min)";
      // 
      // xTextBoxPMin
      // 
      this.xTextBoxPMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxPMin.Location = new System.Drawing.Point(609, 65);
      this.xTextBoxPMin.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxPMin.Name = "xTextBoxPMin";
      this.xTextBoxPMin.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxPMin.TabIndex = 3;
      this.xTextBoxPMin.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxPMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxPMax
      // 
      this.xTextBoxPMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxPMax.Location = new System.Drawing.Point(609, 85);
      this.xTextBoxPMax.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.xTextBoxPMax.Name = "xTextBoxPMax";
      this.xTextBoxPMax.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxPMax.TabIndex = 4;
      this.xTextBoxPMax.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxPMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxI
      // 
      this.xTextBoxI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxI.Location = new System.Drawing.Point(609, 110);
      this.xTextBoxI.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxI.Name = "xTextBoxI";
      this.xTextBoxI.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxI.TabIndex = 5;
      this.xTextBoxI.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxIMin
      // 
      this.xTextBoxIMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxIMin.Location = new System.Drawing.Point(609, 130);
      this.xTextBoxIMin.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxIMin.Name = "xTextBoxIMin";
      this.xTextBoxIMin.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxIMin.TabIndex = 6;
      this.xTextBoxIMin.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxIMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxIMax
      // 
      this.xTextBoxIMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxIMax.Location = new System.Drawing.Point(609, 150);
      this.xTextBoxIMax.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.xTextBoxIMax.Name = "xTextBoxIMax";
      this.xTextBoxIMax.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxIMax.TabIndex = 7;
      this.xTextBoxIMax.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxIMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxD
      // 
      this.xTextBoxD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxD.Location = new System.Drawing.Point(609, 175);
      this.xTextBoxD.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxD.Name = "xTextBoxD";
      this.xTextBoxD.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxD.TabIndex = 8;
      this.xTextBoxD.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxDMin
      // 
      this.xTextBoxDMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxDMin.Location = new System.Drawing.Point(609, 195);
      this.xTextBoxDMin.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxDMin.Name = "xTextBoxDMin";
      this.xTextBoxDMin.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxDMin.TabIndex = 9;
      this.xTextBoxDMin.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxDMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxDMax
      // 
      this.xTextBoxDMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxDMax.Location = new System.Drawing.Point(609, 215);
      this.xTextBoxDMax.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.xTextBoxDMax.Name = "xTextBoxDMax";
      this.xTextBoxDMax.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxDMax.TabIndex = 10;
      this.xTextBoxDMax.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxDMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxThreshold
      // 
      this.xTextBoxThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxThreshold.Location = new System.Drawing.Point(609, 240);
      this.xTextBoxThreshold.Margin = new System.Windows.Forms.Padding(0);
      this.xTextBoxThreshold.Name = "xTextBoxThreshold";
      this.xTextBoxThreshold.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxThreshold.TabIndex = 11;
      this.xTextBoxThreshold.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxThreshold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
      // 
      // xTextBoxSlope
      // 
      this.xTextBoxSlope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.xTextBoxSlope.Location = new System.Drawing.Point(609, 260);
      this.xTextBoxSlope.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.xTextBoxSlope.Name = "xTextBoxSlope";
      this.xTextBoxSlope.Size = new System.Drawing.Size(75, 20);
      this.xTextBoxSlope.TabIndex = 12;
      this.xTextBoxSlope.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      this.xTextBoxSlope.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBoxSlope_KeyDown);
      // 
      // xTableLayoutPanelButtonsBottom
      // 
      this.xTableLayoutPanelButtonsBottom.AutoSize = true;
      this.xTableLayoutPanelButtonsBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.xTableLayoutPanelButtonsBottom.ColumnCount = 7;
      this.xTableLayoutPanel.SetColumnSpan(this.xTableLayoutPanelButtonsBottom, 3);
      this.xTableLayoutPanelButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanelButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanelButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanelButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanelButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanelButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.xTableLayoutPanelButtonsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.xTableLayoutPanelButtonsBottom.Controls.Add(this.xButtonDelete, 3, 0);
      this.xTableLayoutPanelButtonsBottom.Controls.Add(this.xButtonAddReplace, 2, 0);
      this.xTableLayoutPanelButtonsBottom.Controls.Add(this.xButtonOk, 0, 0);
      this.xTableLayoutPanelButtonsBottom.Controls.Add(this.xButtonCancel, 1, 0);
      this.xTableLayoutPanelButtonsBottom.Controls.Add(this.xButtonImport, 4, 0);
      this.xTableLayoutPanelButtonsBottom.Controls.Add(this.xButtonExport, 5, 0);
      this.xTableLayoutPanelButtonsBottom.Location = new System.Drawing.Point(0, 374);
      this.xTableLayoutPanelButtonsBottom.Margin = new System.Windows.Forms.Padding(0);
      this.xTableLayoutPanelButtonsBottom.Name = "xTableLayoutPanelButtonsBottom";
      this.xTableLayoutPanelButtonsBottom.RowCount = 1;
      this.xTableLayoutPanelButtonsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.xTableLayoutPanelButtonsBottom.Size = new System.Drawing.Size(470, 23);
      this.xTableLayoutPanelButtonsBottom.TabIndex = 14;
      // 
      // xButtonDelete
      // 
      this.xButtonDelete.Location = new System.Drawing.Point(225, 0);
      this.xButtonDelete.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonDelete.Name = "xButtonDelete";
      this.xButtonDelete.Size = new System.Drawing.Size(75, 23);
      this.xButtonDelete.TabIndex = 3;
      this.xButtonDelete.Text = "Delete";
      this.xButtonDelete.Tooltip = "Delete selected ranges";
      this.xButtonDelete.UseVisualStyleBackColor = true;
      this.xButtonDelete.Click += new System.EventHandler(this.xButtonDelete_Click);
      // 
      // xButtonAddReplace
      // 
      this.xButtonAddReplace.Location = new System.Drawing.Point(150, 0);
      this.xButtonAddReplace.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonAddReplace.Name = "xButtonAddReplace";
      this.xButtonAddReplace.Size = new System.Drawing.Size(75, 23);
      this.xButtonAddReplace.TabIndex = 2;
      this.xButtonAddReplace.Text = "Add";
      this.xButtonAddReplace.Tooltip = "Add/replace range";
      this.xButtonAddReplace.UseVisualStyleBackColor = true;
      this.xButtonAddReplace.Click += new System.EventHandler(this.xButtonAddReplace_Click);
      // 
      // xButtonOk
      // 
      this.xButtonOk.Location = new System.Drawing.Point(0, 0);
      this.xButtonOk.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonOk.Name = "xButtonOk";
      this.xButtonOk.Size = new System.Drawing.Size(75, 23);
      this.xButtonOk.TabIndex = 0;
      this.xButtonOk.Text = "Ok";
      this.xButtonOk.Tooltip = "Apply changes";
      this.xButtonOk.UseVisualStyleBackColor = true;
      this.xButtonOk.Click += new System.EventHandler(this.xButtonOk_Click);
      // 
      // xButtonCancel
      // 
      this.xButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.xButtonCancel.Location = new System.Drawing.Point(75, 0);
      this.xButtonCancel.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonCancel.Name = "xButtonCancel";
      this.xButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.xButtonCancel.TabIndex = 1;
      this.xButtonCancel.Text = "Cancel";
      this.xButtonCancel.Tooltip = "Discard changes";
      this.xButtonCancel.UseVisualStyleBackColor = true;
      // 
      // xButtonImport
      // 
      this.xButtonImport.Location = new System.Drawing.Point(300, 0);
      this.xButtonImport.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonImport.Name = "xButtonImport";
      this.xButtonImport.Size = new System.Drawing.Size(75, 23);
      this.xButtonImport.TabIndex = 4;
      this.xButtonImport.Text = "Import ...";
      this.xButtonImport.Tooltip = "Import list";
      this.xButtonImport.UseVisualStyleBackColor = true;
      this.xButtonImport.Click += new System.EventHandler(this.xButtonImport_Click);
      // 
      // xButtonExport
      // 
      this.xButtonExport.Location = new System.Drawing.Point(375, 0);
      this.xButtonExport.Margin = new System.Windows.Forms.Padding(0);
      this.xButtonExport.Name = "xButtonExport";
      this.xButtonExport.Size = new System.Drawing.Size(75, 23);
      this.xButtonExport.TabIndex = 5;
      this.xButtonExport.Text = "Export ...";
      this.xButtonExport.Tooltip = "Export list";
      this.xButtonExport.UseVisualStyleBackColor = true;
      this.xButtonExport.Click += new System.EventHandler(this.xButtonExport_Click);
      // 
      // FormPID
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.xButtonCancel;
      this.ClientSize = new System.Drawing.Size(690, 423);
      this.Controls.Add(this.xTableLayoutPanel);
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(500, 340);
      this.Name = "FormPID";
      this.Text = "PID";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPID_FormClosed);
      this.LocationChanged += new System.EventHandler(this.FormPID_LocationChanged);
      this.SizeChanged += new System.EventHandler(this.FormPID_SizeChanged);
      this.xTableLayoutPanel.ResumeLayout(false);
      this.xTableLayoutPanel.PerformLayout();
      this.xTableLayoutPanelButtonsBottom.ResumeLayout(false);
      this.xTableLayoutPanelButtonsBottom.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private XTableLayoutPanel xTableLayoutPanel;
    private XListView xListView;
    private System.Windows.Forms.ColumnHeader columnHeaderRange;
    private XLabel xLabelTMin;
    private XTextBox xTextBoxTMin;
    private XLabel xLabelTMax;
    private XTextBox xTextBoxTMax;
    private XLabel xLabelP;
    private XTextBox xTextBoxP;
    private XLabel xLabelPMin;
    private XLabel xLabelPMax;
    private XLabel xLabelI;
    private XLabel xLabelIMin;
    private XLabel xLabelIMax;
    private XLabel xLabelD;
    private XLabel xLabelDMin;
    private XLabel xLabelDMax;
    private XLabel xLabelThreshold;
    private XLabel xLabelSlope;
    private XTextBox xTextBoxPMin;
    private XTextBox xTextBoxPMax;
    private XTextBox xTextBoxI;
    private XTextBox xTextBoxIMin;
    private XTextBox xTextBoxIMax;
    private XTextBox xTextBoxD;
    private XTextBox xTextBoxDMin;
    private XTextBox xTextBoxDMax;
    private XTextBox xTextBoxThreshold;
    private XTextBox xTextBoxSlope;
    private XTableLayoutPanel xTableLayoutPanelButtonsBottom;
    private XButton xButtonAddReplace;
    private XButton xButtonDelete;
    private XButton xButtonCancel;
    private XButton xButtonOk;
    private System.Windows.Forms.ColumnHeader columnHeaderDescription;
    private XButton xButtonImport;
    private XButton xButtonExport;
    private System.Windows.Forms.ColumnHeader columnHeaderEnd;
  }
}
