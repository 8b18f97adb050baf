/*
 * A child window that shows the motor's position, steps, error and busy state, and lets
 * administrators move the motor and read or write its calibration. The constructor subscribes
 * handlers to ElrivioCom's StatusUpdated and CalibrationUpdated events, and those handlers refresh
 * the labels and calibration box. Button handlers set ElrivioCom properties or call its
 * calibration methods. The two check boxes store their state in Config and show or hide the move
 * and calibrate controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elrivio
{
	public class FormMotor : FormChild
	{
		IContainer components = null;

		public FormMotor()
		{
			InitializeComponent();
			Lng.ParentAdd(this, components);
			// When App.IsLng is false the constructor stops here, so no icons, no combo items and
			// no event subscriptions are set up.
			if (!App.IsLng) return;
			Help.Subscribe(this);
			Icon = Res.CreateIcon("Forms.motor.ico");
			xTextBoxCalibration.SetInt();
			xButtonGo.Image = Res.GetImage("Buttons.ok.ico");
			xButtonStop.Image = Res.GetImage("Buttons.cancel.ico");
			xButtonRead.Image = Res.GetImage("Buttons.import.ico");
			xButtonWrite.Image = Res.GetImage("Buttons.export.ico");
			// The combo items are "1" to "20", so selected index i means motor position i + 1.
			for (int pos = 1; pos <= 20; pos++)
				xComboBoxMove.Items.Add(pos.ToString());
			xComboBoxMove.SelectedIndex = 0;
			xCheckBoxMove.Visible = xCheckBoxCalibrate.Visible = User.IsAdministrator;
			// The designer default is unchecked, so a stored true fires CheckedChanged, and that
			// handler shows the dependent controls. A stored false leaves them hidden.
			xCheckBoxMove.Checked = Config.Instance.FormMotorMove;
			xCheckBoxCalibrate.Checked = Config.Instance.FormMotorCalibrate;
			ElrivioCom.StatusUpdated += ElrivioCom_StatusUpdated;
			ElrivioCom.CalibrationUpdated += ElrivioCom_CalibrationUpdated;
		}
		void ElrivioCom_CalibrationUpdated()
		{
			xTextBoxCalibration.SetInt(ElrivioCom.MotorCalibration);
		}
		void ElrivioCom_StatusUpdated()
		{
			xLabelPositionValue.Text = ElrivioCom.MotorPosition.ToString();
			xLabelStepsValue.Text = ElrivioCom.MotorSteps.ToString();
			xLabelErrorValue.Text = ElrivioCom.MotorError.ToString();
			// The diode pulses only on status updates that report the motor as busy.
			if (ElrivioCom.MotorBusy)
				xDiodeRotating.Pulse();
		}
		void xButtonGo_Click(object sender, EventArgs e)
		{
			// For example, index 0 sends position 1 and index 19 sends position 20.
			ElrivioCom.MotorPosition = xComboBoxMove.SelectedIndex + 1;
		}
		void xButtonReset_Click(object sender, EventArgs e)
		{
			// The Stop button is wired to this handler in InitializeComponent.
			ElrivioCom.MotorPower = false;
		}
		void xButtonHome_Click(object sender, EventArgs e)
		{
			ElrivioCom.MotorPower = false;
			// Power goes off first, then position 20 is requested, which is the last combo entry.
			ElrivioCom.MotorPosition = 20;
		}
		void xButtonRead_Click(object sender, EventArgs e)
		{
			ElrivioCom.CalibrationGet();
			FormMsg.Show(Msg.FormMotor.Message.CalibrationRead);
		}
		void xButtonWrite_Click(object sender, EventArgs e)
		{
			ElrivioCom.CalibrationSet(xTextBoxCalibration.GetInt);
			FormMsg.Show(Msg.FormMotor.Message.CalibrationWrite);
		}
		void xCheckBoxMove_CheckedChanged(object sender, EventArgs e)
		{
			Config.Instance.FormMotorMove = xCheckBoxMove.Checked;
			// The move controls appear only when the box is checked and the user is an
			// administrator.
			xButtonStop.Visible = xButtonHome.Visible = xButtonGo.Visible = xComboBoxMove.Visible = xCheckBoxMove.Checked && User.IsAdministrator;
		}
		void xCheckBoxCalibrate_CheckedChanged(object sender, EventArgs e)
		{
			Config.Instance.FormMotorCalibrate = xCheckBoxCalibrate.Checked;
			xButtonRead.Visible = xButtonWrite.Visible = xTextBoxCalibration.Visible = xCheckBoxCalibrate.Checked && User.IsAdministrator;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				// These detach the handlers the constructor attached.
				ElrivioCom.StatusUpdated -= ElrivioCom_StatusUpdated;
				ElrivioCom.CalibrationUpdated -= ElrivioCom_CalibrationUpdated;
			}
			base.Dispose(disposing);
		}
		#region Designer
		XTableLayoutPanel xTableLayoutPanel;
		XDiode xDiodeRotating;
		XLabel xLabelRotating;
		XLabel xLabelPosition;
		XLabel xLabelSteps;
		XLabel xLabelError;
		XLabel xLabelPositionValue;
		XLabel xLabelStepsValue;
		XLabel xLabelErrorValue;
		XTextBox xTextBoxCalibration;
		XComboBox xComboBoxMove;
		XButton xButtonRead;
		XButton xButtonWrite;
		XButton xButtonGo;
		XButton xButtonStop;
		XButton xButtonHome;
		XCheckBox xCheckBoxMove;
		XCheckBox xCheckBoxCalibrate;
		void InitializeComponent()
		{
			this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
			this.xCheckBoxMove = new Elrivio.XCheckBox();
			this.xButtonRead = new Elrivio.XButton();
			this.xButtonStop = new Elrivio.XButton();
			this.xTextBoxCalibration = new Elrivio.XTextBox();
			this.xDiodeRotating = new Elrivio.XDiode();
			this.xButtonGo = new Elrivio.XButton();
			this.xLabelRotating = new Elrivio.XLabel();
			this.xComboBoxMove = new Elrivio.XComboBox();
			this.xLabelPosition = new Elrivio.XLabel();
			this.xLabelSteps = new Elrivio.XLabel();
			this.xLabelError = new Elrivio.XLabel();
			this.xLabelPositionValue = new Elrivio.XLabel();
			this.xLabelStepsValue = new Elrivio.XLabel();
			this.xLabelErrorValue = new Elrivio.XLabel();
			this.xButtonHome = new Elrivio.XButton();
			this.xCheckBoxCalibrate = new Elrivio.XCheckBox();
			this.xButtonWrite = new Elrivio.XButton();
			this.xTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xDiodeRotating)).BeginInit();
			this.SuspendLayout();
			// 
			// xTableLayoutPanel
			// 
			this.xTableLayoutPanel.ColumnCount = 2;
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.xTableLayoutPanel.Controls.Add(this.xCheckBoxMove, 0, 4);
			this.xTableLayoutPanel.Controls.Add(this.xButtonRead, 0, 11);
			this.xTableLayoutPanel.Controls.Add(this.xButtonStop, 0, 7);
			this.xTableLayoutPanel.Controls.Add(this.xTextBoxCalibration, 0, 10);
			this.xTableLayoutPanel.Controls.Add(this.xDiodeRotating, 0, 0);
			this.xTableLayoutPanel.Controls.Add(this.xButtonGo, 0, 6);
			this.xTableLayoutPanel.Controls.Add(this.xLabelRotating, 1, 0);
			this.xTableLayoutPanel.Controls.Add(this.xComboBoxMove, 0, 5);
			this.xTableLayoutPanel.Controls.Add(this.xLabelPosition, 0, 1);
			this.xTableLayoutPanel.Controls.Add(this.xLabelSteps, 0, 2);
			this.xTableLayoutPanel.Controls.Add(this.xLabelError, 0, 3);
			this.xTableLayoutPanel.Controls.Add(this.xLabelPositionValue, 1, 1);
			this.xTableLayoutPanel.Controls.Add(this.xLabelStepsValue, 1, 2);
			this.xTableLayoutPanel.Controls.Add(this.xLabelErrorValue, 1, 3);
			this.xTableLayoutPanel.Controls.Add(this.xButtonHome, 0, 8);
			this.xTableLayoutPanel.Controls.Add(this.xCheckBoxCalibrate, 0, 9);
			this.xTableLayoutPanel.Controls.Add(this.xButtonWrite, 0, 12);
			this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
			this.xTableLayoutPanel.Name = "xTableLayoutPanel";
			this.xTableLayoutPanel.RowCount = 14;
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
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.Size = new System.Drawing.Size(202, 273);
			this.xTableLayoutPanel.TabIndex = 0;
			// 
			// xCheckBoxMove
			// 
			this.xCheckBoxMove.AutoSize = true;
			this.xTableLayoutPanel.SetColumnSpan(this.xCheckBoxMove, 2);
			this.xCheckBoxMove.Location = new System.Drawing.Point(0, 77);
			this.xCheckBoxMove.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.xCheckBoxMove.Name = "xCheckBoxMove";
			this.xCheckBoxMove.Size = new System.Drawing.Size(53, 17);
			this.xCheckBoxMove.TabIndex = 0;
			this.xCheckBoxMove.Text = "Move";
			this.xCheckBoxMove.Tooltip = "Display control to manually rotate motor";
			this.xCheckBoxMove.UseVisualStyleBackColor = true;
			this.xCheckBoxMove.CheckedChanged += new System.EventHandler(this.xCheckBoxMove_CheckedChanged);
			// 
			// xButtonRead
			// 
			this.xTableLayoutPanel.SetColumnSpan(this.xButtonRead, 2);
			this.xButtonRead.Location = new System.Drawing.Point(0, 221);
			this.xButtonRead.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonRead.Name = "xButtonRead";
			this.xButtonRead.Size = new System.Drawing.Size(75, 20);
			this.xButtonRead.TabIndex = 7;
			this.xButtonRead.Text = "Read";
			this.xButtonRead.Tooltip = "Read motor home calibration from EEPROM";
			this.xButtonRead.UseVisualStyleBackColor = true;
			this.xButtonRead.Visible = false;
			this.xButtonRead.Click += new System.EventHandler(this.xButtonRead_Click);
			// 
			// xButtonStop
			// 
			this.xTableLayoutPanel.SetColumnSpan(this.xButtonStop, 2);
			this.xButtonStop.Location = new System.Drawing.Point(0, 138);
			this.xButtonStop.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonStop.Name = "xButtonStop";
			this.xButtonStop.Size = new System.Drawing.Size(75, 23);
			this.xButtonStop.TabIndex = 3;
			this.xButtonStop.Text = "Stop";
			this.xButtonStop.Tooltip = "Stop motor and reset position";
			this.xButtonStop.UseVisualStyleBackColor = true;
			this.xButtonStop.Visible = false;
			this.xButtonStop.Click += new System.EventHandler(this.xButtonReset_Click);
			// 
			// xTextBoxCalibration
			// 
			this.xTextBoxCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xTableLayoutPanel.SetColumnSpan(this.xTextBoxCalibration, 2);
			this.xTextBoxCalibration.ForeColor = System.Drawing.SystemColors.WindowText;
			this.xTextBoxCalibration.Location = new System.Drawing.Point(0, 201);
			this.xTextBoxCalibration.Margin = new System.Windows.Forms.Padding(0);
			this.xTextBoxCalibration.MinimumSize = new System.Drawing.Size(50, 4);
			this.xTextBoxCalibration.Name = "xTextBoxCalibration";
			this.xTextBoxCalibration.Size = new System.Drawing.Size(202, 20);
			this.xTextBoxCalibration.TabIndex = 6;
			this.xTextBoxCalibration.Visible = false;
			// 
			// xDiodeRotating
			// 
			this.xDiodeRotating.Location = new System.Drawing.Point(0, 0);
			this.xDiodeRotating.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.xDiodeRotating.Name = "xDiodeRotating";
			this.xDiodeRotating.Size = new System.Drawing.Size(23, 23);
			this.xDiodeRotating.State = true;
			this.xDiodeRotating.TabIndex = 0;
			this.xDiodeRotating.TabStop = false;
			// 
			// xButtonGo
			// 
			this.xTableLayoutPanel.SetColumnSpan(this.xButtonGo, 2);
			this.xButtonGo.Location = new System.Drawing.Point(0, 115);
			this.xButtonGo.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonGo.Name = "xButtonGo";
			this.xButtonGo.Size = new System.Drawing.Size(75, 23);
			this.xButtonGo.TabIndex = 2;
			this.xButtonGo.Text = "Go";
			this.xButtonGo.Tooltip = "Move motor";
			this.xButtonGo.UseVisualStyleBackColor = true;
			this.xButtonGo.Visible = false;
			this.xButtonGo.Click += new System.EventHandler(this.xButtonGo_Click);
			// 
			// xLabelRotating
			// 
			this.xLabelRotating.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.xLabelRotating.Location = new System.Drawing.Point(67, 5);
			this.xLabelRotating.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.xLabelRotating.Name = "xLabelRotating";
			this.xLabelRotating.Size = new System.Drawing.Size(47, 13);
			this.xLabelRotating.TabIndex = 1;
			this.xLabelRotating.Text = "Rotating";
			this.xLabelRotating.Tooltip = "Motor is operating";
			// 
			// xComboBoxMove
			// 
			this.xComboBoxMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xTableLayoutPanel.SetColumnSpan(this.xComboBoxMove, 2);
			this.xComboBoxMove.FormattingEnabled = true;
			this.xComboBoxMove.Location = new System.Drawing.Point(0, 94);
			this.xComboBoxMove.Margin = new System.Windows.Forms.Padding(0);
			this.xComboBoxMove.MinimumSize = new System.Drawing.Size(50, 0);
			this.xComboBoxMove.Name = "xComboBoxMove";
			this.xComboBoxMove.Size = new System.Drawing.Size(202, 21);
			this.xComboBoxMove.TabIndex = 1;
			this.xComboBoxMove.Visible = false;
			// 
			// xLabelPosition
			// 
			this.xLabelPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.xLabelPosition.Location = new System.Drawing.Point(0, 30);
			this.xLabelPosition.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelPosition.Name = "xLabelPosition";
			this.xLabelPosition.Size = new System.Drawing.Size(44, 13);
			this.xLabelPosition.TabIndex = 1;
			this.xLabelPosition.Text = "Position";
			this.xLabelPosition.Tooltip = "Current position";
			// 
			// xLabelSteps
			// 
			this.xLabelSteps.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.xLabelSteps.Location = new System.Drawing.Point(0, 45);
			this.xLabelSteps.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelSteps.Name = "xLabelSteps";
			this.xLabelSteps.Size = new System.Drawing.Size(34, 13);
			this.xLabelSteps.TabIndex = 1;
			this.xLabelSteps.Text = "Steps";
			this.xLabelSteps.Tooltip = "Steps made after home sensor";
			// 
			// xLabelError
			// 
			this.xLabelError.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.xLabelError.Location = new System.Drawing.Point(0, 60);
			this.xLabelError.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelError.Name = "xLabelError";
			this.xLabelError.Size = new System.Drawing.Size(29, 13);
			this.xLabelError.TabIndex = 1;
			this.xLabelError.Text = "Error";
			this.xLabelError.Tooltip = "Extra steps detected after making a full carousel turn";
			// 
			// xLabelPositionValue
			// 
			this.xLabelPositionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.xLabelPositionValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xLabelPositionValue.Location = new System.Drawing.Point(67, 29);
			this.xLabelPositionValue.Margin = new System.Windows.Forms.Padding(0);
			this.xLabelPositionValue.MinimumSize = new System.Drawing.Size(50, 2);
			this.xLabelPositionValue.Name = "xLabelPositionValue";
			this.xLabelPositionValue.Size = new System.Drawing.Size(135, 15);
			this.xLabelPositionValue.TabIndex = 1;
			this.xLabelPositionValue.Text = "#";
			this.xLabelPositionValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xLabelStepsValue
			// 
			this.xLabelStepsValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.xLabelStepsValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xLabelStepsValue.Location = new System.Drawing.Point(67, 44);
			this.xLabelStepsValue.Margin = new System.Windows.Forms.Padding(0);
			this.xLabelStepsValue.MinimumSize = new System.Drawing.Size(50, 2);
			this.xLabelStepsValue.Name = "xLabelStepsValue";
			this.xLabelStepsValue.Size = new System.Drawing.Size(135, 15);
			this.xLabelStepsValue.TabIndex = 1;
			this.xLabelStepsValue.Text = "#";
			this.xLabelStepsValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xLabelErrorValue
			// 
			this.xLabelErrorValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.xLabelErrorValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xLabelErrorValue.Location = new System.Drawing.Point(67, 59);
			this.xLabelErrorValue.Margin = new System.Windows.Forms.Padding(0);
			this.xLabelErrorValue.MinimumSize = new System.Drawing.Size(50, 2);
			this.xLabelErrorValue.Name = "xLabelErrorValue";
			this.xLabelErrorValue.Size = new System.Drawing.Size(135, 15);
			this.xLabelErrorValue.TabIndex = 1;
			this.xLabelErrorValue.Text = "#";
			this.xLabelErrorValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xButtonHome
			// 
			this.xTableLayoutPanel.SetColumnSpan(this.xButtonHome, 2);
			this.xButtonHome.Location = new System.Drawing.Point(0, 161);
			this.xButtonHome.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonHome.Name = "xButtonHome";
			this.xButtonHome.Size = new System.Drawing.Size(75, 23);
			this.xButtonHome.TabIndex = 4;
			this.xButtonHome.Text = "Home";
			this.xButtonHome.Tooltip = "Find home position";
			this.xButtonHome.UseVisualStyleBackColor = true;
			this.xButtonHome.Visible = false;
			this.xButtonHome.Click += new System.EventHandler(this.xButtonHome_Click);
			// 
			// xCheckBoxCalibrate
			// 
			this.xCheckBoxCalibrate.AutoSize = true;
			this.xCheckBoxCalibrate.Location = new System.Drawing.Point(0, 184);
			this.xCheckBoxCalibrate.Margin = new System.Windows.Forms.Padding(0);
			this.xCheckBoxCalibrate.Name = "xCheckBoxCalibrate";
			this.xCheckBoxCalibrate.Size = new System.Drawing.Size(67, 17);
			this.xCheckBoxCalibrate.TabIndex = 5;
			this.xCheckBoxCalibrate.Text = "Calibrate";
			this.xCheckBoxCalibrate.Tooltip = "Display motor calibrate controls";
			this.xCheckBoxCalibrate.UseVisualStyleBackColor = true;
			this.xCheckBoxCalibrate.CheckedChanged += new System.EventHandler(this.xCheckBoxCalibrate_CheckedChanged);
			// 
			// xButtonWrite
			// 
			this.xTableLayoutPanel.SetColumnSpan(this.xButtonWrite, 2);
			this.xButtonWrite.Location = new System.Drawing.Point(0, 241);
			this.xButtonWrite.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonWrite.Name = "xButtonWrite";
			this.xButtonWrite.Size = new System.Drawing.Size(75, 20);
			this.xButtonWrite.TabIndex = 8;
			this.xButtonWrite.Text = "Write";
			this.xButtonWrite.Tooltip = "Write new motor home calibration into EEPROM";
			this.xButtonWrite.UseVisualStyleBackColor = true;
			this.xButtonWrite.Visible = false;
			this.xButtonWrite.Click += new System.EventHandler(this.xButtonWrite_Click);
			// 
			// FormMotor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(208, 299);
			this.Controls.Add(this.xTableLayoutPanel);
			this.MinimumSize = new System.Drawing.Size(120, 100);
			this.Name = "FormMotor";
			this.Text = "Motor";
			this.xTableLayoutPanel.ResumeLayout(false);
			this.xTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xDiodeRotating)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
