namespace Elrivio
{
    partial class FormHeater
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHeater));
            this.xTableLayoutPanel = new XTableLayoutPanel();
            this.xLabelTemperature = new XLabel();
            this.xLabelSetpoint = new XLabel();
            this.xLabelSetpointValue = new XLabel();
            this.xLabelPower = new XLabel();
            this.xLabelSpeed = new XLabel();
            this.xLabelSlope = new XLabel();
            this.xLabelPowerValue = new XLabel();
            this.xLabelSpeedValue = new XLabel();
            this.xLabelSlopeValue = new XLabel();
            this.xLabelTref = new XLabel();
            this.xLabelTrefValue = new XLabel();
            this.xLabelFtc = new XLabel();
            this.xLabelFtcValue = new XLabel();
            this.xLabelCtc = new XLabel();
            this.xLabelCtcValue = new XLabel();
            this.xLabelMode = new XLabel();
            this.xLabelModeValue = new XLabel();
            this.xLabelP = new XLabel();
            this.xLabelPValue = new XLabel();
            this.xLabelI = new XLabel();
            this.xLabelD = new XLabel();
            this.xLabelIValue = new XLabel();
            this.xLabelDValue = new XLabel();
            this.xGraph = new XGraph();
            this.xButtonSave = new XButton();
            this.xButtonClear = new XButton();
            this.xTextBoxSetpoint = new XTextBox();
            this.xButtonSetpoint = new XButton();
            this.xCheckBoxManual = new XCheckBox();
            this.xTextBoxSpeed = new XTextBox();
            this.xButtonSpeed = new XButton();
            this.xTextBoxPower = new XTextBox();
            this.xButtonPower = new XButton();
            this.xTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.ColumnCount = 5;
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Controls.Add(this.xLabelTemperature, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSetpoint, 0, 1);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSetpointValue, 1, 1);
            this.xTableLayoutPanel.Controls.Add(this.xLabelPower, 0, 2);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSpeed, 0, 3);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSlope, 0, 4);
            this.xTableLayoutPanel.Controls.Add(this.xLabelPowerValue, 1, 2);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSpeedValue, 1, 3);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSlopeValue, 1, 4);
            this.xTableLayoutPanel.Controls.Add(this.xLabelTref, 0, 5);
            this.xTableLayoutPanel.Controls.Add(this.xLabelTrefValue, 1, 5);
            this.xTableLayoutPanel.Controls.Add(this.xLabelFtc, 0, 6);
            this.xTableLayoutPanel.Controls.Add(this.xLabelFtcValue, 1, 6);
            this.xTableLayoutPanel.Controls.Add(this.xLabelCtc, 0, 7);
            this.xTableLayoutPanel.Controls.Add(this.xLabelCtcValue, 1, 7);
            this.xTableLayoutPanel.Controls.Add(this.xLabelMode, 0, 8);
            this.xTableLayoutPanel.Controls.Add(this.xLabelModeValue, 1, 8);
            this.xTableLayoutPanel.Controls.Add(this.xLabelP, 0, 9);
            this.xTableLayoutPanel.Controls.Add(this.xLabelPValue, 1, 9);
            this.xTableLayoutPanel.Controls.Add(this.xLabelI, 0, 10);
            this.xTableLayoutPanel.Controls.Add(this.xLabelD, 0, 11);
            this.xTableLayoutPanel.Controls.Add(this.xLabelIValue, 1, 10);
            this.xTableLayoutPanel.Controls.Add(this.xLabelDValue, 1, 11);
            this.xTableLayoutPanel.Controls.Add(this.xGraph, 2, 0);
            this.xTableLayoutPanel.Controls.Add(this.xButtonSave, 3, 17);
            this.xTableLayoutPanel.Controls.Add(this.xButtonClear, 2, 17);
            this.xTableLayoutPanel.Controls.Add(this.xTextBoxSetpoint, 0, 12);
            this.xTableLayoutPanel.Controls.Add(this.xButtonSetpoint, 1, 12);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxManual, 0, 14);
            this.xTableLayoutPanel.Controls.Add(this.xTextBoxSpeed, 0, 13);
            this.xTableLayoutPanel.Controls.Add(this.xButtonSpeed, 1, 13);
            this.xTableLayoutPanel.Controls.Add(this.xTextBoxPower, 0, 15);
            this.xTableLayoutPanel.Controls.Add(this.xButtonPower, 1, 15);
            this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
            this.xTableLayoutPanel.Name = "xTableLayoutPanel";
            this.xTableLayoutPanel.RowCount = 18;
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
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.xTableLayoutPanel.Size = new System.Drawing.Size(363, 328);
            this.xTableLayoutPanel.TabIndex = 0;
            // 
            // xLabelTemperature
            // 
            this.xLabelTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelTemperature, 2);
            this.xLabelTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelTemperature.Location = new System.Drawing.Point(0, 0);
            this.xLabelTemperature.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.xLabelTemperature.MinimumSize = new System.Drawing.Size(120, 2);
            this.xLabelTemperature.Name = "xLabelTemperature";
            this.xLabelTemperature.Size = new System.Drawing.Size(144, 15);
            this.xLabelTemperature.TabIndex = 6;
            this.xLabelTemperature.Text = "#";
            this.xLabelTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelSetpoint
            // 
            this.xLabelSetpoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelSetpoint.Location = new System.Drawing.Point(0, 19);
            this.xLabelSetpoint.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelSetpoint.Name = "xLabelSetpoint";
            this.xLabelSetpoint.Size = new System.Drawing.Size(46, 13);
            this.xLabelSetpoint.TabIndex = 7;
            this.xLabelSetpoint.Text = "Setpoint";
            this.xLabelSetpoint.Tooltip = "Actual setpoint temperature (°C)";
            // 
            // xLabelSetpointValue
            // 
            this.xLabelSetpointValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelSetpointValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelSetpointValue.Location = new System.Drawing.Point(69, 18);
            this.xLabelSetpointValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelSetpointValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelSetpointValue.Name = "xLabelSetpointValue";
            this.xLabelSetpointValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelSetpointValue.TabIndex = 8;
            this.xLabelSetpointValue.Text = "#";
            this.xLabelSetpointValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelPower
            // 
            this.xLabelPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelPower.Location = new System.Drawing.Point(0, 34);
            this.xLabelPower.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelPower.Name = "xLabelPower";
            this.xLabelPower.Size = new System.Drawing.Size(37, 13);
            this.xLabelPower.TabIndex = 7;
            this.xLabelPower.Text = "Power";
            this.xLabelPower.Tooltip = "Actual power";
            // 
            // xLabelSpeed
            // 
            this.xLabelSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelSpeed.Location = new System.Drawing.Point(0, 49);
            this.xLabelSpeed.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelSpeed.Name = "xLabelSpeed";
            this.xLabelSpeed.Size = new System.Drawing.Size(38, 13);
            this.xLabelSpeed.TabIndex = 7;
            this.xLabelSpeed.Text = "Speed";
            this.xLabelSpeed.Tooltip = "Actual speed";
            // 
            // xLabelSlope
            // 
            this.xLabelSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelSlope.Location = new System.Drawing.Point(0, 64);
            this.xLabelSlope.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelSlope.Name = "xLabelSlope";
            this.xLabelSlope.Size = new System.Drawing.Size(34, 13);
            this.xLabelSlope.TabIndex = 7;
            this.xLabelSlope.Text = "Slope";
            this.xLabelSlope.Tooltip = "Slope (°C/min)";
            // 
            // xLabelPowerValue
            // 
            this.xLabelPowerValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelPowerValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelPowerValue.Location = new System.Drawing.Point(69, 33);
            this.xLabelPowerValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelPowerValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelPowerValue.Name = "xLabelPowerValue";
            this.xLabelPowerValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelPowerValue.TabIndex = 8;
            this.xLabelPowerValue.Text = "#";
            this.xLabelPowerValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelSpeedValue
            // 
            this.xLabelSpeedValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelSpeedValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelSpeedValue.Location = new System.Drawing.Point(69, 48);
            this.xLabelSpeedValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelSpeedValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelSpeedValue.Name = "xLabelSpeedValue";
            this.xLabelSpeedValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelSpeedValue.TabIndex = 8;
            this.xLabelSpeedValue.Text = "#";
            this.xLabelSpeedValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelSlopeValue
            // 
            this.xLabelSlopeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelSlopeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelSlopeValue.Location = new System.Drawing.Point(69, 63);
            this.xLabelSlopeValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelSlopeValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelSlopeValue.Name = "xLabelSlopeValue";
            this.xLabelSlopeValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelSlopeValue.TabIndex = 8;
            this.xLabelSlopeValue.Text = "#";
            this.xLabelSlopeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelTref
            // 
            this.xLabelTref.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelTref.Location = new System.Drawing.Point(0, 85);
            this.xLabelTref.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
            this.xLabelTref.Name = "xLabelTref";
            this.xLabelTref.Size = new System.Drawing.Size(29, 13);
            this.xLabelTref.TabIndex = 7;
            this.xLabelTref.Text = "T ref";
            this.xLabelTref.Tooltip = "Thermoreference temperature (°C)";
            // 
            // xLabelTrefValue
            // 
            this.xLabelTrefValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelTrefValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelTrefValue.Location = new System.Drawing.Point(69, 84);
            this.xLabelTrefValue.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.xLabelTrefValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelTrefValue.Name = "xLabelTrefValue";
            this.xLabelTrefValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelTrefValue.TabIndex = 8;
            this.xLabelTrefValue.Text = "#";
            this.xLabelTrefValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelFtc
            // 
            this.xLabelFtc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelFtc.Location = new System.Drawing.Point(0, 100);
            this.xLabelFtc.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelFtc.Name = "xLabelFtc";
            this.xLabelFtc.Size = new System.Drawing.Size(25, 13);
            this.xLabelFtc.TabIndex = 7;
            this.xLabelFtc.Text = "F tc";
            this.xLabelFtc.Tooltip = "Furnace thermocouple temperature (°C)";
            // 
            // xLabelFtcValue
            // 
            this.xLabelFtcValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelFtcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelFtcValue.Location = new System.Drawing.Point(69, 99);
            this.xLabelFtcValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelFtcValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelFtcValue.Name = "xLabelFtcValue";
            this.xLabelFtcValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelFtcValue.TabIndex = 8;
            this.xLabelFtcValue.Text = "#";
            this.xLabelFtcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelCtc
            // 
            this.xLabelCtc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelCtc.Location = new System.Drawing.Point(0, 115);
            this.xLabelCtc.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelCtc.Name = "xLabelCtc";
            this.xLabelCtc.Size = new System.Drawing.Size(26, 13);
            this.xLabelCtc.TabIndex = 7;
            this.xLabelCtc.Text = "C tc";
            this.xLabelCtc.Tooltip = "Coil thermocouple temperature (°C)";
            // 
            // xLabelCtcValue
            // 
            this.xLabelCtcValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelCtcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelCtcValue.Location = new System.Drawing.Point(69, 114);
            this.xLabelCtcValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelCtcValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelCtcValue.Name = "xLabelCtcValue";
            this.xLabelCtcValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelCtcValue.TabIndex = 8;
            this.xLabelCtcValue.Text = "#";
            this.xLabelCtcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelMode
            // 
            this.xLabelMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelMode.Location = new System.Drawing.Point(0, 136);
            this.xLabelMode.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
            this.xLabelMode.Name = "xLabelMode";
            this.xLabelMode.Size = new System.Drawing.Size(34, 13);
            this.xLabelMode.TabIndex = 7;
            this.xLabelMode.Text = "Mode";
            this.xLabelMode.Tooltip = "Heater mode";
            // 
            // xLabelModeValue
            // 
            this.xLabelModeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelModeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelModeValue.Location = new System.Drawing.Point(69, 135);
            this.xLabelModeValue.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.xLabelModeValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelModeValue.Name = "xLabelModeValue";
            this.xLabelModeValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelModeValue.TabIndex = 8;
            this.xLabelModeValue.Text = "#";
            this.xLabelModeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelP
            // 
            this.xLabelP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelP.Location = new System.Drawing.Point(0, 151);
            this.xLabelP.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelP.Name = "xLabelP";
            this.xLabelP.Size = new System.Drawing.Size(14, 13);
            this.xLabelP.TabIndex = 7;
            this.xLabelP.Text = "P";
            this.xLabelP.Tooltip = "PID P value";
            // 
            // xLabelPValue
            // 
            this.xLabelPValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelPValue.Location = new System.Drawing.Point(69, 150);
            this.xLabelPValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelPValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelPValue.Name = "xLabelPValue";
            this.xLabelPValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelPValue.TabIndex = 8;
            this.xLabelPValue.Text = "#";
            this.xLabelPValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelI
            // 
            this.xLabelI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelI.Location = new System.Drawing.Point(0, 166);
            this.xLabelI.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelI.Name = "xLabelI";
            this.xLabelI.Size = new System.Drawing.Size(10, 13);
            this.xLabelI.TabIndex = 7;
            this.xLabelI.Text = "I";
            this.xLabelI.Tooltip = "PID I value";
            // 
            // xLabelD
            // 
            this.xLabelD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelD.Location = new System.Drawing.Point(0, 181);
            this.xLabelD.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelD.Name = "xLabelD";
            this.xLabelD.Size = new System.Drawing.Size(15, 13);
            this.xLabelD.TabIndex = 7;
            this.xLabelD.Text = "D";
            this.xLabelD.Tooltip = "PID D value";
            // 
            // xLabelIValue
            // 
            this.xLabelIValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelIValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelIValue.Location = new System.Drawing.Point(69, 165);
            this.xLabelIValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelIValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelIValue.Name = "xLabelIValue";
            this.xLabelIValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelIValue.TabIndex = 8;
            this.xLabelIValue.Text = "#";
            this.xLabelIValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelDValue
            // 
            this.xLabelDValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelDValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelDValue.Location = new System.Drawing.Point(69, 180);
            this.xLabelDValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelDValue.MinimumSize = new System.Drawing.Size(50, 2);
            this.xLabelDValue.Name = "xLabelDValue";
            this.xLabelDValue.Size = new System.Drawing.Size(75, 15);
            this.xLabelDValue.TabIndex = 8;
            this.xLabelDValue.Text = "#";
            this.xLabelDValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xGraph
            // 
            this.xTableLayoutPanel.SetColumnSpan(this.xGraph, 3);
            this.xGraph.DefaultZoom = ((System.Drawing.PointF)(resources.GetObject("xGraph.DefaultZoom")));
            this.xGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGraph.Figures = null;
            this.xGraph.GridX = null;
            this.xGraph.GridY = null;
            this.xGraph.Location = new System.Drawing.Point(147, 0);
            this.xGraph.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xGraph.Name = "xGraph";
            this.xTableLayoutPanel.SetRowSpan(this.xGraph, 17);
            this.xGraph.Size = new System.Drawing.Size(216, 305);
            this.xGraph.TabIndex = 9;
            this.xGraph.TabStop = false;
            this.xGraph.Tips = null;
            this.xGraph.Zoom = ((System.Drawing.PointF)(resources.GetObject("xGraph.Zoom")));
            // 
            // xButtonSave
            // 
            this.xButtonSave.Location = new System.Drawing.Point(222, 305);
            this.xButtonSave.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonSave.Name = "xButtonSave";
            this.xButtonSave.Size = new System.Drawing.Size(75, 23);
            this.xButtonSave.TabIndex = 8;
            this.xButtonSave.Text = "Save";
            this.xButtonSave.Tooltip = "Save graph";
            this.xButtonSave.UseVisualStyleBackColor = true;
            this.xButtonSave.Click += new System.EventHandler(this.xButtonSave_Click);
            // 
            // xButtonClear
            // 
            this.xButtonClear.Location = new System.Drawing.Point(147, 305);
            this.xButtonClear.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xButtonClear.Name = "xButtonClear";
            this.xButtonClear.Size = new System.Drawing.Size(75, 23);
            this.xButtonClear.TabIndex = 7;
            this.xButtonClear.Text = "Clear";
            this.xButtonClear.Tooltip = "Clear graph";
            this.xButtonClear.UseVisualStyleBackColor = true;
            this.xButtonClear.Click += new System.EventHandler(this.xButtonClear_Click);
            // 
            // xTextBoxSetpoint
            // 
            this.xTextBoxSetpoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextBoxSetpoint.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xTextBoxSetpoint.Location = new System.Drawing.Point(0, 196);
            this.xTextBoxSetpoint.Margin = new System.Windows.Forms.Padding(0);
            this.xTextBoxSetpoint.MinimumSize = new System.Drawing.Size(50, 4);
            this.xTextBoxSetpoint.Name = "xTextBoxSetpoint";
            this.xTextBoxSetpoint.Size = new System.Drawing.Size(69, 20);
            this.xTextBoxSetpoint.TabIndex = 1;
            // 
            // xButtonSetpoint
            // 
            this.xButtonSetpoint.Location = new System.Drawing.Point(69, 195);
            this.xButtonSetpoint.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonSetpoint.Name = "xButtonSetpoint";
            this.xButtonSetpoint.Size = new System.Drawing.Size(75, 23);
            this.xButtonSetpoint.TabIndex = 2;
            this.xButtonSetpoint.Text = "Setpoint";
            this.xButtonSetpoint.Tooltip = "Set setpoint";
            this.xButtonSetpoint.UseVisualStyleBackColor = true;
            this.xButtonSetpoint.Click += new System.EventHandler(this.xButtonSetpoint_Click);
            // 
            // xCheckBoxManual
            // 
            this.xCheckBoxManual.AutoSize = true;
            this.xTableLayoutPanel.SetColumnSpan(this.xCheckBoxManual, 2);
            this.xCheckBoxManual.Location = new System.Drawing.Point(0, 241);
            this.xCheckBoxManual.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxManual.Name = "xCheckBoxManual";
            this.xCheckBoxManual.Size = new System.Drawing.Size(61, 17);
            this.xCheckBoxManual.TabIndex = 0;
            this.xCheckBoxManual.Text = "Manual";
            this.xCheckBoxManual.Tooltip = "Enable manual heater control";
            this.xCheckBoxManual.UseVisualStyleBackColor = true;
            this.xCheckBoxManual.Click += new System.EventHandler(this.xCheckBoxManual_Click);
            // 
            // xTextBoxSpeed
            // 
            this.xTextBoxSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextBoxSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xTextBoxSpeed.Location = new System.Drawing.Point(0, 219);
            this.xTextBoxSpeed.Margin = new System.Windows.Forms.Padding(0);
            this.xTextBoxSpeed.MinimumSize = new System.Drawing.Size(50, 4);
            this.xTextBoxSpeed.Name = "xTextBoxSpeed";
            this.xTextBoxSpeed.Size = new System.Drawing.Size(69, 20);
            this.xTextBoxSpeed.TabIndex = 5;
            // 
            // xButtonSpeed
            // 
            this.xButtonSpeed.Location = new System.Drawing.Point(69, 218);
            this.xButtonSpeed.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonSpeed.Name = "xButtonSpeed";
            this.xButtonSpeed.Size = new System.Drawing.Size(75, 23);
            this.xButtonSpeed.TabIndex = 6;
            this.xButtonSpeed.Text = "Speed";
            this.xButtonSpeed.Tooltip = "Set speed";
            this.xButtonSpeed.UseVisualStyleBackColor = true;
            this.xButtonSpeed.Click += new System.EventHandler(this.xButtonSpeed_Click);
            // 
            // xTextBoxPower
            // 
            this.xTextBoxPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextBoxPower.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xTextBoxPower.Location = new System.Drawing.Point(0, 259);
            this.xTextBoxPower.Margin = new System.Windows.Forms.Padding(0);
            this.xTextBoxPower.MinimumSize = new System.Drawing.Size(50, 4);
            this.xTextBoxPower.Name = "xTextBoxPower";
            this.xTextBoxPower.Size = new System.Drawing.Size(69, 20);
            this.xTextBoxPower.TabIndex = 3;
            this.xTextBoxPower.Visible = false;
            // 
            // xButtonPower
            // 
            this.xButtonPower.Location = new System.Drawing.Point(69, 258);
            this.xButtonPower.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonPower.Name = "xButtonPower";
            this.xButtonPower.Size = new System.Drawing.Size(75, 23);
            this.xButtonPower.TabIndex = 4;
            this.xButtonPower.Text = "Power";
            this.xButtonPower.Tooltip = "Set power";
            this.xButtonPower.UseVisualStyleBackColor = true;
            this.xButtonPower.Visible = false;
            this.xButtonPower.Click += new System.EventHandler(this.xButtonPower_Click);
            // 
            // FormHeater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 354);
            this.Controls.Add(this.xTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(126, 66);
            this.Name = "FormHeater";
            this.Text = "Heater";
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGraph)).EndInit();
            this.ResumeLayout(false);
        }

        private XTableLayoutPanel xTableLayoutPanel;
        private XLabel xLabelTemperature;
        private XLabel xLabelSetpoint;
        private XLabel xLabelSetpointValue;
        private XLabel xLabelPower;
        private XLabel xLabelSpeed;
        private XLabel xLabelSlope;
        private XLabel xLabelPowerValue;
        private XLabel xLabelSpeedValue;
        private XLabel xLabelSlopeValue;
        private XLabel xLabelTref;
        private XLabel xLabelTrefValue;
        private XLabel xLabelFtc;
        private XLabel xLabelFtcValue;
        private XLabel xLabelCtc;
        private XLabel xLabelCtcValue;
        private XLabel xLabelMode;
        private XLabel xLabelModeValue;
        private XLabel xLabelP;
        private XLabel xLabelPValue;
        private XLabel xLabelI;
        private XLabel xLabelD;
        private XLabel xLabelIValue;
        private XLabel xLabelDValue;
        private XGraph xGraph;
        private XTextBox xTextBoxSetpoint;
        private XButton xButtonSetpoint;
        private XTextBox xTextBoxPower;
        private XTextBox xTextBoxSpeed;
        private XButton xButtonPower;
        private XButton xButtonSpeed;
        private XButton xButtonSave;
        private XButton xButtonClear;
        private XCheckBox xCheckBoxManual;
    }
}
