namespace Elrivio
{
    public partial class FormController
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.xContextMenuStripLog = new XContextMenuStrip(this.components);
            this.enableLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoscrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
            this.xTableLayoutPanelButtons = new Elrivio.XTableLayoutPanel();
            this.xButtonFurnaceOpen = new Elrivio.XButton();
            this.xButtonFurnaceClose = new Elrivio.XButton();
            this.xButtonFurnaceCushioning = new Elrivio.XButton();
            this.xLabelVersion = new Elrivio.XLabel();
            this.xCheckBoxInAir = new Elrivio.XCheckBox();
            this.xCheckBoxInGas = new Elrivio.XCheckBox();
            this.xCheckBoxInCarousel = new Elrivio.XCheckBox();
            this.xCheckBoxInLids = new Elrivio.XCheckBox();
            this.xCheckBoxInFurnaceClosed = new Elrivio.XCheckBox();
            this.xCheckBoxInFurnaceOpened = new Elrivio.XCheckBox();
            this.xCheckBoxInMotorHome = new Elrivio.XCheckBox();
            this.xCheckBoxInMotorMove = new Elrivio.XCheckBox();
            this.xLabelCounter = new Elrivio.XLabel();
            this.xCheckBoxOutBeep = new Elrivio.XCheckBox();
            this.xCheckBoxOutFurnaceCover = new Elrivio.XCheckBox();
            this.xCheckBoxOutFurnaceCushioning = new Elrivio.XCheckBox();
            this.xCheckBoxOutCarousel = new Elrivio.XCheckBox();
            this.xCheckBoxOutLids = new Elrivio.XCheckBox();
            this.xCheckBoxOutFan = new Elrivio.XCheckBox();
            this.xCheckBoxOutOxygen = new Elrivio.XCheckBox();
            this.xCheckBoxOutNitrogen = new Elrivio.XCheckBox();
            this.xCheckBoxOutCooling = new Elrivio.XCheckBox();
            this.xCheckBoxOutPurge = new Elrivio.XCheckBox();
            this.xCheckBoxOutBlower = new Elrivio.XCheckBox();
            this.xLabelVersionValue = new Elrivio.XLabel();
            this.xLabelCounterValue = new Elrivio.XLabel();
            this.xContextMenuStripLog.SuspendLayout();
            this.xTableLayoutPanel.SuspendLayout();
            this.xTableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxLog
            // 
            this.xTableLayoutPanel.SetColumnSpan(this.listBoxLog, 3);
            this.listBoxLog.ContextMenuStrip = this.xContextMenuStripLog;
            this.listBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.IntegralHeight = false;
            this.listBoxLog.Location = new System.Drawing.Point(0, 244);
            this.listBoxLog.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(377, 109);
            this.listBoxLog.TabIndex = 20;
            // 
            // xContextMenuStripLog
            // 
            this.xContextMenuStripLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableLoggingToolStripMenuItem,
            this.autoscrollToolStripMenuItem,
            this.filterToolStripMenuItem,
            this.toolStripSeparator1,
            this.clearToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.xContextMenuStripLog.Name = "xContextMenuStripLog";
            this.xContextMenuStripLog.Size = new System.Drawing.Size(154, 120);
            // 
            // enableLoggingToolStripMenuItem
            // 
            this.enableLoggingToolStripMenuItem.Name = "enableLoggingToolStripMenuItem";
            this.enableLoggingToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.enableLoggingToolStripMenuItem.Text = "Enable logging";
            this.enableLoggingToolStripMenuItem.ToolTipText = "Enable/disable logging";
            this.enableLoggingToolStripMenuItem.Click += new System.EventHandler(this.enableLoggingToolStripMenuItem_Click);
            // 
            // autoscrollToolStripMenuItem
            // 
            this.autoscrollToolStripMenuItem.Name = "autoscrollToolStripMenuItem";
            this.autoscrollToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.autoscrollToolStripMenuItem.Text = "Auto-scroll";
            this.autoscrollToolStripMenuItem.ToolTipText = "Automatically scroll to the last item";
            this.autoscrollToolStripMenuItem.Click += new System.EventHandler(this.autoscrollToolStripMenuItem_Click);
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.filterToolStripMenuItem.Text = "Filter";
            this.filterToolStripMenuItem.ToolTipText = "Spam filter";
            this.filterToolStripMenuItem.Click += new System.EventHandler(this.filterToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.ToolTipText = "Erase log content";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveToolStripMenuItem.Text = "Save ...";
            this.saveToolStripMenuItem.ToolTipText = "Save log as a text";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.ColumnCount = 3;
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Controls.Add(this.xTableLayoutPanelButtons, 0, 13);
            this.xTableLayoutPanel.Controls.Add(this.listBoxLog, 0, 14);
            this.xTableLayoutPanel.Controls.Add(this.xLabelVersion, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInAir, 0, 2);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInGas, 0, 3);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInCarousel, 0, 4);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInLids, 0, 5);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInFurnaceClosed, 0, 6);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInFurnaceOpened, 0, 7);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInMotorHome, 0, 8);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxInMotorMove, 0, 9);
            this.xTableLayoutPanel.Controls.Add(this.xLabelCounter, 0, 1);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutBeep, 1, 2);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutFurnaceCover, 1, 3);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutFurnaceCushioning, 1, 4);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutCarousel, 1, 5);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutLids, 1, 6);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutFan, 1, 7);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutOxygen, 1, 8);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutNitrogen, 1, 9);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutCooling, 1, 10);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutPurge, 1, 11);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxOutBlower, 1, 12);
            this.xTableLayoutPanel.Controls.Add(this.xLabelVersionValue, 1, 0);
            this.xTableLayoutPanel.Controls.Add(this.xLabelCounterValue, 1, 1);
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
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Size = new System.Drawing.Size(377, 353);
            this.xTableLayoutPanel.TabIndex = 5;
            // 
            // xTableLayoutPanelButtons
            // 
            this.xTableLayoutPanelButtons.AutoSize = true;
            this.xTableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xTableLayoutPanelButtons.ColumnCount = 4;
            this.xTableLayoutPanel.SetColumnSpan(this.xTableLayoutPanelButtons, 3);
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.xTableLayoutPanelButtons.Controls.Add(this.xButtonFurnaceOpen, 0, 0);
            this.xTableLayoutPanelButtons.Controls.Add(this.xButtonFurnaceClose, 1, 0);
            this.xTableLayoutPanelButtons.Controls.Add(this.xButtonFurnaceCushioning, 2, 0);
            this.xTableLayoutPanelButtons.Location = new System.Drawing.Point(0, 218);
            this.xTableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.xTableLayoutPanelButtons.Name = "xTableLayoutPanelButtons";
            this.xTableLayoutPanelButtons.RowCount = 1;
            this.xTableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanelButtons.Size = new System.Drawing.Size(230, 23);
            this.xTableLayoutPanelButtons.TabIndex = 19;
            // 
            // xButtonFurnaceOpen
            // 
            this.xButtonFurnaceOpen.Location = new System.Drawing.Point(0, 0);
            this.xButtonFurnaceOpen.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonFurnaceOpen.Name = "xButtonFurnaceOpen";
            this.xButtonFurnaceOpen.Size = new System.Drawing.Size(75, 23);
            this.xButtonFurnaceOpen.TabIndex = 0;
            this.xButtonFurnaceOpen.Text = "Open";
            this.xButtonFurnaceOpen.Tooltip = "Open furnace";
            this.xButtonFurnaceOpen.UseVisualStyleBackColor = true;
            this.xButtonFurnaceOpen.Click += new System.EventHandler(this.xButtonFurnaceOpen_Click);
            // 
            // xButtonFurnaceClose
            // 
            this.xButtonFurnaceClose.Location = new System.Drawing.Point(75, 0);
            this.xButtonFurnaceClose.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonFurnaceClose.Name = "xButtonFurnaceClose";
            this.xButtonFurnaceClose.Size = new System.Drawing.Size(75, 23);
            this.xButtonFurnaceClose.TabIndex = 1;
            this.xButtonFurnaceClose.Text = "Close";
            this.xButtonFurnaceClose.Tooltip = "Close furnace";
            this.xButtonFurnaceClose.UseVisualStyleBackColor = true;
            this.xButtonFurnaceClose.Click += new System.EventHandler(this.xButtonFurnaceClose_Click);
            // 
            // xButtonFurnaceCushioning
            // 
            this.xButtonFurnaceCushioning.Location = new System.Drawing.Point(150, 0);
            this.xButtonFurnaceCushioning.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonFurnaceCushioning.Name = "xButtonFurnaceCushioning";
            this.xButtonFurnaceCushioning.Size = new System.Drawing.Size(75, 23);
            this.xButtonFurnaceCushioning.TabIndex = 2;
            this.xButtonFurnaceCushioning.Text = "Pulse";
            this.xButtonFurnaceCushioning.Tooltip = "Make cushioning pulse";
            this.xButtonFurnaceCushioning.UseVisualStyleBackColor = true;
            this.xButtonFurnaceCushioning.Click += new System.EventHandler(this.xButtonFurnaceCushioning_Click);
            // 
            // xLabelVersion
            // 
            this.xLabelVersion.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.xLabelVersion.Location = new System.Drawing.Point(62, 1);
            this.xLabelVersion.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelVersion.Name = "xLabelVersion";
            this.xLabelVersion.Size = new System.Drawing.Size(42, 13);
            this.xLabelVersion.TabIndex = 6;
            this.xLabelVersion.Text = "Version";
            this.xLabelVersion.Tooltip = "Communication version";
            // 
            // xCheckBoxInAir
            // 
            this.xCheckBoxInAir.AutoCheck = false;
            this.xCheckBoxInAir.AutoSize = true;
            this.xCheckBoxInAir.Location = new System.Drawing.Point(0, 31);
            this.xCheckBoxInAir.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInAir.Name = "xCheckBoxInAir";
            this.xCheckBoxInAir.Size = new System.Drawing.Size(98, 17);
            this.xCheckBoxInAir.TabIndex = 0;
            this.xCheckBoxInAir.Text = "Compressed air";
            this.xCheckBoxInAir.Tooltip = "Input: compressed air is ON";
            this.xCheckBoxInAir.UseVisualStyleBackColor = false;
            // 
            // xCheckBoxInGas
            // 
            this.xCheckBoxInGas.AutoCheck = false;
            this.xCheckBoxInGas.AutoSize = true;
            this.xCheckBoxInGas.Location = new System.Drawing.Point(0, 48);
            this.xCheckBoxInGas.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInGas.Name = "xCheckBoxInGas";
            this.xCheckBoxInGas.Size = new System.Drawing.Size(82, 17);
            this.xCheckBoxInGas.TabIndex = 1;
            this.xCheckBoxInGas.Text = "Purging gas";
            this.xCheckBoxInGas.Tooltip = "Input: purging gas is ON";
            this.xCheckBoxInGas.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxInCarousel
            // 
            this.xCheckBoxInCarousel.AutoCheck = false;
            this.xCheckBoxInCarousel.AutoSize = true;
            this.xCheckBoxInCarousel.Location = new System.Drawing.Point(0, 65);
            this.xCheckBoxInCarousel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInCarousel.Name = "xCheckBoxInCarousel";
            this.xCheckBoxInCarousel.Size = new System.Drawing.Size(82, 17);
            this.xCheckBoxInCarousel.TabIndex = 2;
            this.xCheckBoxInCarousel.Text = "Carousel up";
            this.xCheckBoxInCarousel.Tooltip = "Input: carousel is UP";
            this.xCheckBoxInCarousel.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxInLids
            // 
            this.xCheckBoxInLids.AutoCheck = false;
            this.xCheckBoxInLids.AutoSize = true;
            this.xCheckBoxInLids.Location = new System.Drawing.Point(0, 82);
            this.xCheckBoxInLids.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInLids.Name = "xCheckBoxInLids";
            this.xCheckBoxInLids.Size = new System.Drawing.Size(84, 17);
            this.xCheckBoxInLids.TabIndex = 3;
            this.xCheckBoxInLids.Text = "Lids opened";
            this.xCheckBoxInLids.Tooltip = "Input: lids carousel is UP";
            this.xCheckBoxInLids.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxInFurnaceClosed
            // 
            this.xCheckBoxInFurnaceClosed.AutoCheck = false;
            this.xCheckBoxInFurnaceClosed.AutoSize = true;
            this.xCheckBoxInFurnaceClosed.Location = new System.Drawing.Point(0, 99);
            this.xCheckBoxInFurnaceClosed.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInFurnaceClosed.Name = "xCheckBoxInFurnaceClosed";
            this.xCheckBoxInFurnaceClosed.Size = new System.Drawing.Size(99, 17);
            this.xCheckBoxInFurnaceClosed.TabIndex = 4;
            this.xCheckBoxInFurnaceClosed.Text = "Furnace closed";
            this.xCheckBoxInFurnaceClosed.Tooltip = "Input: furnace cover is DOWN";
            this.xCheckBoxInFurnaceClosed.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxInFurnaceOpened
            // 
            this.xCheckBoxInFurnaceOpened.AutoCheck = false;
            this.xCheckBoxInFurnaceOpened.AutoSize = true;
            this.xCheckBoxInFurnaceOpened.Location = new System.Drawing.Point(0, 116);
            this.xCheckBoxInFurnaceOpened.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInFurnaceOpened.Name = "xCheckBoxInFurnaceOpened";
            this.xCheckBoxInFurnaceOpened.Size = new System.Drawing.Size(104, 17);
            this.xCheckBoxInFurnaceOpened.TabIndex = 5;
            this.xCheckBoxInFurnaceOpened.Text = "Furnace opened";
            this.xCheckBoxInFurnaceOpened.Tooltip = "Input: furnace cover is UP";
            this.xCheckBoxInFurnaceOpened.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxInMotorHome
            // 
            this.xCheckBoxInMotorHome.AutoCheck = false;
            this.xCheckBoxInMotorHome.AutoSize = true;
            this.xCheckBoxInMotorHome.Location = new System.Drawing.Point(0, 133);
            this.xCheckBoxInMotorHome.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInMotorHome.Name = "xCheckBoxInMotorHome";
            this.xCheckBoxInMotorHome.Size = new System.Drawing.Size(82, 17);
            this.xCheckBoxInMotorHome.TabIndex = 6;
            this.xCheckBoxInMotorHome.Text = "Motor home";
            this.xCheckBoxInMotorHome.Tooltip = "Input: motor home sensor";
            this.xCheckBoxInMotorHome.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxInMotorMove
            // 
            this.xCheckBoxInMotorMove.AutoCheck = false;
            this.xCheckBoxInMotorMove.AutoSize = true;
            this.xCheckBoxInMotorMove.Location = new System.Drawing.Point(0, 150);
            this.xCheckBoxInMotorMove.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xCheckBoxInMotorMove.Name = "xCheckBoxInMotorMove";
            this.xCheckBoxInMotorMove.Size = new System.Drawing.Size(90, 17);
            this.xCheckBoxInMotorMove.TabIndex = 7;
            this.xCheckBoxInMotorMove.Text = "Motor moving";
            this.xCheckBoxInMotorMove.Tooltip = "Input: motor moving sensor";
            this.xCheckBoxInMotorMove.UseVisualStyleBackColor = true;
            // 
            // xLabelCounter
            // 
            this.xLabelCounter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.xLabelCounter.Location = new System.Drawing.Point(60, 15);
            this.xLabelCounter.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.xLabelCounter.Name = "xLabelCounter";
            this.xLabelCounter.Size = new System.Drawing.Size(44, 13);
            this.xLabelCounter.TabIndex = 6;
            this.xLabelCounter.Text = "Counter";
            this.xLabelCounter.Tooltip = "Communication counter";
            // 
            // xCheckBoxOutBeep
            // 
            this.xCheckBoxOutBeep.AutoCheck = false;
            this.xCheckBoxOutBeep.AutoSize = true;
            this.xCheckBoxOutBeep.Location = new System.Drawing.Point(107, 31);
            this.xCheckBoxOutBeep.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutBeep.Name = "xCheckBoxOutBeep";
            this.xCheckBoxOutBeep.Size = new System.Drawing.Size(60, 17);
            this.xCheckBoxOutBeep.TabIndex = 8;
            this.xCheckBoxOutBeep.Text = "Beeper";
            this.xCheckBoxOutBeep.Tooltip = "Output: turn beeper ON";
            this.xCheckBoxOutBeep.UseVisualStyleBackColor = true;
            this.xCheckBoxOutBeep.Click += new System.EventHandler(this.xCheckBoxOutBeep_Click);
            // 
            // xCheckBoxOutFurnaceCover
            // 
            this.xCheckBoxOutFurnaceCover.AutoCheck = false;
            this.xCheckBoxOutFurnaceCover.AutoSize = true;
            this.xCheckBoxOutFurnaceCover.Location = new System.Drawing.Point(107, 48);
            this.xCheckBoxOutFurnaceCover.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutFurnaceCover.Name = "xCheckBoxOutFurnaceCover";
            this.xCheckBoxOutFurnaceCover.Size = new System.Drawing.Size(91, 17);
            this.xCheckBoxOutFurnaceCover.TabIndex = 9;
            this.xCheckBoxOutFurnaceCover.Text = "Open furnace";
            this.xCheckBoxOutFurnaceCover.Tooltip = "Output: open furnace cover UP";
            this.xCheckBoxOutFurnaceCover.UseVisualStyleBackColor = true;
            this.xCheckBoxOutFurnaceCover.Click += new System.EventHandler(this.xCheckBoxOutFurnaceCover_Click);
            // 
            // xCheckBoxOutFurnaceCushioning
            // 
            this.xCheckBoxOutFurnaceCushioning.AutoCheck = false;
            this.xCheckBoxOutFurnaceCushioning.AutoSize = true;
            this.xCheckBoxOutFurnaceCushioning.Location = new System.Drawing.Point(107, 65);
            this.xCheckBoxOutFurnaceCushioning.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutFurnaceCushioning.Name = "xCheckBoxOutFurnaceCushioning";
            this.xCheckBoxOutFurnaceCushioning.Size = new System.Drawing.Size(78, 17);
            this.xCheckBoxOutFurnaceCushioning.TabIndex = 10;
            this.xCheckBoxOutFurnaceCushioning.Text = "Cushioning";
            this.xCheckBoxOutFurnaceCushioning.Tooltip = "Output: turn furnace cushiniong ON";
            this.xCheckBoxOutFurnaceCushioning.UseVisualStyleBackColor = true;
            this.xCheckBoxOutFurnaceCushioning.Click += new System.EventHandler(this.xCheckBoxOutFurnaceCushioning_Click);
            // 
            // xCheckBoxOutCarousel
            // 
            this.xCheckBoxOutCarousel.AutoCheck = false;
            this.xCheckBoxOutCarousel.AutoSize = true;
            this.xCheckBoxOutCarousel.Location = new System.Drawing.Point(107, 82);
            this.xCheckBoxOutCarousel.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutCarousel.Name = "xCheckBoxOutCarousel";
            this.xCheckBoxOutCarousel.Size = new System.Drawing.Size(96, 17);
            this.xCheckBoxOutCarousel.TabIndex = 11;
            this.xCheckBoxOutCarousel.Text = "Carousel down";
            this.xCheckBoxOutCarousel.Tooltip = "Output: move carousel DOWN";
            this.xCheckBoxOutCarousel.UseVisualStyleBackColor = true;
            this.xCheckBoxOutCarousel.Click += new System.EventHandler(this.xCheckBoxOutCarousel_Click);
            // 
            // xCheckBoxOutLids
            // 
            this.xCheckBoxOutLids.AutoCheck = false;
            this.xCheckBoxOutLids.AutoSize = true;
            this.xCheckBoxOutLids.Location = new System.Drawing.Point(107, 99);
            this.xCheckBoxOutLids.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutLids.Name = "xCheckBoxOutLids";
            this.xCheckBoxOutLids.Size = new System.Drawing.Size(70, 17);
            this.xCheckBoxOutLids.TabIndex = 12;
            this.xCheckBoxOutLids.Text = "Open lids";
            this.xCheckBoxOutLids.Tooltip = "Output: move lids carousel UP";
            this.xCheckBoxOutLids.UseVisualStyleBackColor = true;
            this.xCheckBoxOutLids.Click += new System.EventHandler(this.xCheckBoxOutLids_Click);
            // 
            // xCheckBoxOutFan
            // 
            this.xCheckBoxOutFan.AutoCheck = false;
            this.xCheckBoxOutFan.AutoSize = true;
            this.xCheckBoxOutFan.Location = new System.Drawing.Point(107, 116);
            this.xCheckBoxOutFan.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutFan.Name = "xCheckBoxOutFan";
            this.xCheckBoxOutFan.Size = new System.Drawing.Size(79, 17);
            this.xCheckBoxOutFan.TabIndex = 13;
            this.xCheckBoxOutFan.Text = "Cooling fan";
            this.xCheckBoxOutFan.Tooltip = "Output: move cooling fan UP";
            this.xCheckBoxOutFan.UseVisualStyleBackColor = true;
            this.xCheckBoxOutFan.Click += new System.EventHandler(this.xCheckBoxOutFan_Click);
            // 
            // xCheckBoxOutOxygen
            // 
            this.xCheckBoxOutOxygen.AutoCheck = false;
            this.xCheckBoxOutOxygen.AutoSize = true;
            this.xCheckBoxOutOxygen.Location = new System.Drawing.Point(107, 133);
            this.xCheckBoxOutOxygen.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutOxygen.Name = "xCheckBoxOutOxygen";
            this.xCheckBoxOutOxygen.Size = new System.Drawing.Size(62, 17);
            this.xCheckBoxOutOxygen.TabIndex = 14;
            this.xCheckBoxOutOxygen.Text = "Oxygen";
            this.xCheckBoxOutOxygen.Tooltip = "Output: turn oxygen ON";
            this.xCheckBoxOutOxygen.UseVisualStyleBackColor = true;
            this.xCheckBoxOutOxygen.Click += new System.EventHandler(this.xCheckBoxOutOxygen_Click);
            // 
            // xCheckBoxOutNitrogen
            // 
            this.xCheckBoxOutNitrogen.AutoCheck = false;
            this.xCheckBoxOutNitrogen.AutoSize = true;
            this.xCheckBoxOutNitrogen.Location = new System.Drawing.Point(107, 150);
            this.xCheckBoxOutNitrogen.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutNitrogen.Name = "xCheckBoxOutNitrogen";
            this.xCheckBoxOutNitrogen.Size = new System.Drawing.Size(66, 17);
            this.xCheckBoxOutNitrogen.TabIndex = 15;
            this.xCheckBoxOutNitrogen.Text = "Nitrogen";
            this.xCheckBoxOutNitrogen.Tooltip = "Output: turn nitrogen ON";
            this.xCheckBoxOutNitrogen.UseVisualStyleBackColor = true;
            this.xCheckBoxOutNitrogen.Click += new System.EventHandler(this.xCheckBoxOutNitrogen_Click);
            // 
            // xCheckBoxOutCooling
            // 
            this.xCheckBoxOutCooling.AutoCheck = false;
            this.xCheckBoxOutCooling.AutoSize = true;
            this.xCheckBoxOutCooling.Location = new System.Drawing.Point(107, 167);
            this.xCheckBoxOutCooling.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutCooling.Name = "xCheckBoxOutCooling";
            this.xCheckBoxOutCooling.Size = new System.Drawing.Size(61, 17);
            this.xCheckBoxOutCooling.TabIndex = 16;
            this.xCheckBoxOutCooling.Text = "Cooling";
            this.xCheckBoxOutCooling.Tooltip = "Output: turn cooling ON";
            this.xCheckBoxOutCooling.UseVisualStyleBackColor = true;
            this.xCheckBoxOutCooling.Click += new System.EventHandler(this.xCheckBoxOutCooling_Click);
            // 
            // xCheckBoxOutPurge
            // 
            this.xCheckBoxOutPurge.AutoCheck = false;
            this.xCheckBoxOutPurge.AutoSize = true;
            this.xCheckBoxOutPurge.Location = new System.Drawing.Point(107, 184);
            this.xCheckBoxOutPurge.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutPurge.Name = "xCheckBoxOutPurge";
            this.xCheckBoxOutPurge.Size = new System.Drawing.Size(77, 17);
            this.xCheckBoxOutPurge.TabIndex = 17;
            this.xCheckBoxOutPurge.Text = "Purge stop";
            this.xCheckBoxOutPurge.Tooltip = "Output: turn balance purging OFF";
            this.xCheckBoxOutPurge.UseVisualStyleBackColor = true;
            this.xCheckBoxOutPurge.Click += new System.EventHandler(this.xCheckBoxOutPurge_Click);
            // 
            // xCheckBoxOutBlower
            // 
            this.xCheckBoxOutBlower.AutoCheck = false;
            this.xCheckBoxOutBlower.AutoSize = true;
            this.xCheckBoxOutBlower.Location = new System.Drawing.Point(107, 201);
            this.xCheckBoxOutBlower.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxOutBlower.Name = "xCheckBoxOutBlower";
            this.xCheckBoxOutBlower.Size = new System.Drawing.Size(78, 17);
            this.xCheckBoxOutBlower.TabIndex = 18;
            this.xCheckBoxOutBlower.Text = "Blower fast";
            this.xCheckBoxOutBlower.Tooltip = "Output: turn external flower FAST";
            this.xCheckBoxOutBlower.UseVisualStyleBackColor = true;
            this.xCheckBoxOutBlower.Click += new System.EventHandler(this.xCheckBoxOutBlower_Click);
            // 
            // xLabelVersionValue
            // 
            this.xLabelVersionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelVersionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelVersionValue.Location = new System.Drawing.Point(107, 0);
            this.xLabelVersionValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelVersionValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelVersionValue.Name = "xLabelVersionValue";
            this.xLabelVersionValue.Size = new System.Drawing.Size(96, 15);
            this.xLabelVersionValue.TabIndex = 21;
            this.xLabelVersionValue.Text = "#";
            this.xLabelVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelCounterValue
            // 
            this.xLabelCounterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelCounterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelCounterValue.Location = new System.Drawing.Point(107, 15);
            this.xLabelCounterValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelCounterValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelCounterValue.Name = "xLabelCounterValue";
            this.xLabelCounterValue.Size = new System.Drawing.Size(96, 16);
            this.xLabelCounterValue.TabIndex = 22;
            this.xLabelCounterValue.Text = "#";
            this.xLabelCounterValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 379);
            this.Controls.Add(this.xTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(212, 242);
            this.Name = "FormController";
            this.Text = "Controller";
            this.xContextMenuStripLog.ResumeLayout(false);
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            this.xTableLayoutPanelButtons.ResumeLayout(false);
            this.xTableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ListBox listBoxLog;
        private XTableLayoutPanel xTableLayoutPanel;
        private XCheckBox xCheckBoxInAir;
        private XCheckBox xCheckBoxInGas;
        private XCheckBox xCheckBoxInCarousel;
        private XCheckBox xCheckBoxInLids;
        private XCheckBox xCheckBoxInFurnaceClosed;
        private XCheckBox xCheckBoxInFurnaceOpened;
        private XCheckBox xCheckBoxInMotorHome;
        private XCheckBox xCheckBoxInMotorMove;
        private XLabel xLabelVersion;
        private XLabel xLabelCounter;
        private XTableLayoutPanel xTableLayoutPanelButtons;
        private XButton xButtonFurnaceOpen;
        private XButton xButtonFurnaceClose;
        private XButton xButtonFurnaceCushioning;
        private XCheckBox xCheckBoxOutBeep;
        private XCheckBox xCheckBoxOutFurnaceCover;
        private XCheckBox xCheckBoxOutFurnaceCushioning;
        private XCheckBox xCheckBoxOutCarousel;
        private XCheckBox xCheckBoxOutLids;
        private XCheckBox xCheckBoxOutFan;
        private XCheckBox xCheckBoxOutOxygen;
        private XCheckBox xCheckBoxOutNitrogen;
        private XCheckBox xCheckBoxOutCooling;
        private XCheckBox xCheckBoxOutPurge;
        private XCheckBox xCheckBoxOutBlower;
        private XContextMenuStrip xContextMenuStripLog;
        private System.Windows.Forms.ToolStripMenuItem enableLoggingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoscrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private XLabel xLabelVersionValue;
        private XLabel xLabelCounterValue;
    }
}
