namespace Elrivio
{
    partial class FormStatus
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
            this.xTableLayoutPanel = new XTableLayoutPanel();
            this.xLabelController = new XLabel();
            this.xLabelControllerValue = new XLabel();
            this.xLabelBalance = new XLabel();
            this.xLabelBalanceValue = new XLabel();
            this.xLabelTemperature = new XLabel();
            this.xLabelTemperatureValue = new XLabel();
            this.xLabelSetpoint = new XLabel();
            this.xLabelSetpointValue = new XLabel();
            this.xLabelFurnace = new XLabel();
            this.xLabelFurnaceClosed = new XLabel();
            this.xLabelFurnaceOpened = new XLabel();
            this.xLabelStep = new XLabel();
            this.xLabelStepValue = new XLabel();
            this.xLabelInfo = new XLabel();
            this.xTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.ColumnCount = 3;
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Controls.Add(this.xLabelController, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xLabelControllerValue, 1, 0);
            this.xTableLayoutPanel.Controls.Add(this.xLabelBalance, 0, 1);
            this.xTableLayoutPanel.Controls.Add(this.xLabelBalanceValue, 1, 1);
            this.xTableLayoutPanel.Controls.Add(this.xLabelTemperature, 0, 2);
            this.xTableLayoutPanel.Controls.Add(this.xLabelTemperatureValue, 1, 2);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSetpoint, 0, 3);
            this.xTableLayoutPanel.Controls.Add(this.xLabelSetpointValue, 1, 3);
            this.xTableLayoutPanel.Controls.Add(this.xLabelFurnace, 0, 4);
            this.xTableLayoutPanel.Controls.Add(this.xLabelFurnaceClosed, 1, 4);
            this.xTableLayoutPanel.Controls.Add(this.xLabelFurnaceOpened, 2, 4);
            this.xTableLayoutPanel.Controls.Add(this.xLabelStep, 0, 5);
            this.xTableLayoutPanel.Controls.Add(this.xLabelStepValue, 1, 5);
            this.xTableLayoutPanel.Controls.Add(this.xLabelInfo, 0, 6);
            this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
            this.xTableLayoutPanel.Name = "xTableLayoutPanel";
            this.xTableLayoutPanel.RowCount = 7;
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Size = new System.Drawing.Size(234, 175);
            this.xTableLayoutPanel.TabIndex = 0;
            // 
            // xLabelController
            // 
            this.xLabelController.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelController.Location = new System.Drawing.Point(0, 0);
            this.xLabelController.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelController.Name = "xLabelController";
            this.xLabelController.Size = new System.Drawing.Size(60, 15);
            this.xLabelController.TabIndex = 1;
            this.xLabelController.Text = "Controller";
            this.xLabelController.Tooltip = "Controller communication";
            // 
            // xLabelControllerValue
            // 
            this.xLabelControllerValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelControllerValue, 2);
            this.xLabelControllerValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelControllerValue.Location = new System.Drawing.Point(75, 0);
            this.xLabelControllerValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelControllerValue.MinimumSize = new System.Drawing.Size(80, 2);
            this.xLabelControllerValue.Name = "xLabelControllerValue";
            this.xLabelControllerValue.Size = new System.Drawing.Size(159, 15);
            this.xLabelControllerValue.TabIndex = 2;
            this.xLabelControllerValue.Text = "#";
            this.xLabelControllerValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelBalance
            // 
            this.xLabelBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelBalance.Location = new System.Drawing.Point(0, 15);
            this.xLabelBalance.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelBalance.Name = "xLabelBalance";
            this.xLabelBalance.Size = new System.Drawing.Size(60, 15);
            this.xLabelBalance.TabIndex = 3;
            this.xLabelBalance.Text = "Balance";
            this.xLabelBalance.Tooltip = "Balance reading";
            // 
            // xLabelBalanceValue
            // 
            this.xLabelBalanceValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelBalanceValue, 2);
            this.xLabelBalanceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelBalanceValue.Location = new System.Drawing.Point(75, 15);
            this.xLabelBalanceValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelBalanceValue.MinimumSize = new System.Drawing.Size(80, 2);
            this.xLabelBalanceValue.Name = "xLabelBalanceValue";
            this.xLabelBalanceValue.Size = new System.Drawing.Size(159, 15);
            this.xLabelBalanceValue.TabIndex = 4;
            this.xLabelBalanceValue.Text = "#";
            this.xLabelBalanceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelTemperature
            // 
            this.xLabelTemperature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelTemperature.Location = new System.Drawing.Point(0, 30);
            this.xLabelTemperature.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelTemperature.Name = "xLabelTemperature";
            this.xLabelTemperature.Size = new System.Drawing.Size(60, 15);
            this.xLabelTemperature.TabIndex = 5;
            this.xLabelTemperature.Text = "Temperature";
            this.xLabelTemperature.Tooltip = "Furnace temperature";
            // 
            // xLabelTemperatureValue
            // 
            this.xLabelTemperatureValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelTemperatureValue, 2);
            this.xLabelTemperatureValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelTemperatureValue.Location = new System.Drawing.Point(75, 30);
            this.xLabelTemperatureValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelTemperatureValue.MinimumSize = new System.Drawing.Size(80, 2);
            this.xLabelTemperatureValue.Name = "xLabelTemperatureValue";
            this.xLabelTemperatureValue.Size = new System.Drawing.Size(159, 15);
            this.xLabelTemperatureValue.TabIndex = 6;
            this.xLabelTemperatureValue.Text = "#";
            this.xLabelTemperatureValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelSetpoint
            // 
            this.xLabelSetpoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelSetpoint.Location = new System.Drawing.Point(0, 45);
            this.xLabelSetpoint.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelSetpoint.Name = "xLabelSetpoint";
            this.xLabelSetpoint.Size = new System.Drawing.Size(60, 15);
            this.xLabelSetpoint.TabIndex = 7;
            this.xLabelSetpoint.Text = "Setpoint";
            this.xLabelSetpoint.Tooltip = "Actual setpoint temperature";
            // 
            // xLabelSetpointValue
            // 
            this.xLabelSetpointValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelSetpointValue, 2);
            this.xLabelSetpointValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelSetpointValue.Location = new System.Drawing.Point(75, 45);
            this.xLabelSetpointValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelSetpointValue.MinimumSize = new System.Drawing.Size(80, 2);
            this.xLabelSetpointValue.Name = "xLabelSetpointValue";
            this.xLabelSetpointValue.Size = new System.Drawing.Size(159, 15);
            this.xLabelSetpointValue.TabIndex = 8;
            this.xLabelSetpointValue.Text = "#";
            this.xLabelSetpointValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelFurnace
            // 
            this.xLabelFurnace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelFurnace.Location = new System.Drawing.Point(0, 60);
            this.xLabelFurnace.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelFurnace.Name = "xLabelFurnace";
            this.xLabelFurnace.Size = new System.Drawing.Size(60, 15);
            this.xLabelFurnace.TabIndex = 9;
            this.xLabelFurnace.Text = "Furnace";
            this.xLabelFurnace.Tooltip = "Furnace cover";
            // 
            // xLabelFurnaceClosed
            // 
            this.xLabelFurnaceClosed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelFurnaceClosed.ForeColor = System.Drawing.Color.Gray;
            this.xLabelFurnaceClosed.Location = new System.Drawing.Point(75, 60);
            this.xLabelFurnaceClosed.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelFurnaceClosed.Name = "xLabelFurnaceClosed";
            this.xLabelFurnaceClosed.Size = new System.Drawing.Size(60, 15);
            this.xLabelFurnaceClosed.TabIndex = 10;
            this.xLabelFurnaceClosed.Text = "Closed";
            this.xLabelFurnaceClosed.Tooltip = "Furnace closed";
            // 
            // xLabelFurnaceOpened
            // 
            this.xLabelFurnaceOpened.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelFurnaceOpened.ForeColor = System.Drawing.Color.Gray;
            this.xLabelFurnaceOpened.Location = new System.Drawing.Point(150, 60);
            this.xLabelFurnaceOpened.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelFurnaceOpened.Name = "xLabelFurnaceOpened";
            this.xLabelFurnaceOpened.Size = new System.Drawing.Size(60, 15);
            this.xLabelFurnaceOpened.TabIndex = 11;
            this.xLabelFurnaceOpened.Text = "Opened";
            this.xLabelFurnaceOpened.Tooltip = "Furnace opened";
            // 
            // xLabelStep
            // 
            this.xLabelStep.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelStep.Location = new System.Drawing.Point(0, 75);
            this.xLabelStep.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelStep.Name = "xLabelStep";
            this.xLabelStep.Size = new System.Drawing.Size(60, 15);
            this.xLabelStep.TabIndex = 12;
            this.xLabelStep.Text = "Step";
            this.xLabelStep.Tooltip = "Time in the current step";
            // 
            // xLabelStepValue
            // 
            this.xLabelStepValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelStepValue, 2);
            this.xLabelStepValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelStepValue.Location = new System.Drawing.Point(75, 75);
            this.xLabelStepValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelStepValue.MinimumSize = new System.Drawing.Size(80, 2);
            this.xLabelStepValue.Name = "xLabelStepValue";
            this.xLabelStepValue.Size = new System.Drawing.Size(159, 15);
            this.xLabelStepValue.TabIndex = 13;
            this.xLabelStepValue.Text = "#";
            this.xLabelStepValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xLabelInfo
            // 
            this.xLabelInfo.AutoSize = false;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelInfo, 3);
            this.xLabelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelInfo.Location = new System.Drawing.Point(0, 90);
            this.xLabelInfo.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelInfo.Name = "xLabelInfo";
            this.xLabelInfo.Size = new System.Drawing.Size(234, 85);
            this.xLabelInfo.TabIndex = 14;
            this.xLabelInfo.Text = "#";
            // 
            // FormStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 201);
            this.Controls.Add(this.xTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(200, 180);
            this.Name = "FormStatus";
            this.Text = "Status";
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private XTableLayoutPanel xTableLayoutPanel;
        private XLabel xLabelController;
        private XLabel xLabelControllerValue;
        private XLabel xLabelBalance;
        private XLabel xLabelBalanceValue;
        private XLabel xLabelTemperature;
        private XLabel xLabelTemperatureValue;
        private XLabel xLabelSetpoint;
        private XLabel xLabelSetpointValue;
        private XLabel xLabelFurnace;
        private XLabel xLabelFurnaceClosed;
        private XLabel xLabelFurnaceOpened;
        private XLabel xLabelStep;
        private XLabel xLabelStepValue;
        private XLabel xLabelInfo;
    }
}
