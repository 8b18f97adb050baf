namespace ElrivioWS
{
  partial class FormSettings
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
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
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabPageGeneral = new System.Windows.Forms.TabPage();
        this.checkBoxUseFormat = new System.Windows.Forms.CheckBox();
        this.checkBoxConfirmClose = new System.Windows.Forms.CheckBox();
        this.tabPageBalance = new System.Windows.Forms.TabPage();
        this.textBoxTare = new System.Windows.Forms.TextBox();
        this.comboBoxFlowControl = new System.Windows.Forms.ComboBox();
        this.labelTare = new System.Windows.Forms.Label();
        this.textBoxRequest = new System.Windows.Forms.TextBox();
        this.textBoxBaudRate = new System.Windows.Forms.TextBox();
        this.textBoxPacketLength = new System.Windows.Forms.TextBox();
        this.labelRequest = new System.Windows.Forms.Label();
        this.labelFlowControl = new System.Windows.Forms.Label();
        this.labelPacketLength = new System.Windows.Forms.Label();
        this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
        this.comboBoxByteSize = new System.Windows.Forms.ComboBox();
        this.labelStopBits = new System.Windows.Forms.Label();
        this.comboBoxParity = new System.Windows.Forms.ComboBox();
        this.comboBoxComPort = new System.Windows.Forms.ComboBox();
        this.labelByteSize = new System.Windows.Forms.Label();
        this.labelComPort = new System.Windows.Forms.Label();
        this.labelBaudRate = new System.Windows.Forms.Label();
        this.labelParity = new System.Windows.Forms.Label();
        this.panelFlatAction = new ElrivioWS.PanelFlat();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.tabControl.SuspendLayout();
        this.tabPageGeneral.SuspendLayout();
        this.tabPageBalance.SuspendLayout();
        this.panelFlatAction.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                    | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left)));
        this.tabControl.Controls.Add(this.tabPageGeneral);
        this.tabControl.Controls.Add(this.tabPageBalance);
        this.tabControl.Location = new System.Drawing.Point(9, 23);
        this.tabControl.Margin = new System.Windows.Forms.Padding(0, 14, 0, 0);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(217, 245);
        this.tabControl.TabIndex = 0;
        // 
        // tabPageGeneral
        // 
        this.tabPageGeneral.Controls.Add(this.checkBoxUseFormat);
        this.tabPageGeneral.Controls.Add(this.checkBoxConfirmClose);
        this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
        this.tabPageGeneral.Name = "tabPageGeneral";
        this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageGeneral.Size = new System.Drawing.Size(209, 219);
        this.tabPageGeneral.TabIndex = 0;
        this.tabPageGeneral.Text = "General";
        this.tabPageGeneral.UseVisualStyleBackColor = true;
        // 
        // checkBoxUseFormat
        // 
        this.checkBoxUseFormat.Location = new System.Drawing.Point(6, 33);
        this.checkBoxUseFormat.Name = "checkBoxUseFormat";
        this.checkBoxUseFormat.Size = new System.Drawing.Size(198, 21);
        this.checkBoxUseFormat.TabIndex = 1;
        this.checkBoxUseFormat.Text = "Use format \"0.0000\"";
        this.checkBoxUseFormat.UseVisualStyleBackColor = true;
        // 
        // checkBoxConfirmClose
        // 
        this.checkBoxConfirmClose.Location = new System.Drawing.Point(6, 6);
        this.checkBoxConfirmClose.Name = "checkBoxConfirmClose";
        this.checkBoxConfirmClose.Size = new System.Drawing.Size(198, 21);
        this.checkBoxConfirmClose.TabIndex = 0;
        this.checkBoxConfirmClose.Text = "Confirm exit";
        this.checkBoxConfirmClose.UseVisualStyleBackColor = true;
        // 
        // tabPageBalance
        // 
        this.tabPageBalance.Controls.Add(this.textBoxTare);
        this.tabPageBalance.Controls.Add(this.comboBoxFlowControl);
        this.tabPageBalance.Controls.Add(this.labelTare);
        this.tabPageBalance.Controls.Add(this.textBoxRequest);
        this.tabPageBalance.Controls.Add(this.textBoxBaudRate);
        this.tabPageBalance.Controls.Add(this.textBoxPacketLength);
        this.tabPageBalance.Controls.Add(this.labelRequest);
        this.tabPageBalance.Controls.Add(this.labelFlowControl);
        this.tabPageBalance.Controls.Add(this.labelPacketLength);
        this.tabPageBalance.Controls.Add(this.comboBoxStopBits);
        this.tabPageBalance.Controls.Add(this.comboBoxByteSize);
        this.tabPageBalance.Controls.Add(this.labelStopBits);
        this.tabPageBalance.Controls.Add(this.comboBoxParity);
        this.tabPageBalance.Controls.Add(this.comboBoxComPort);
        this.tabPageBalance.Controls.Add(this.labelByteSize);
        this.tabPageBalance.Controls.Add(this.labelComPort);
        this.tabPageBalance.Controls.Add(this.labelBaudRate);
        this.tabPageBalance.Controls.Add(this.labelParity);
        this.tabPageBalance.Location = new System.Drawing.Point(4, 22);
        this.tabPageBalance.Name = "tabPageBalance";
        this.tabPageBalance.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageBalance.Size = new System.Drawing.Size(209, 219);
        this.tabPageBalance.TabIndex = 1;
        this.tabPageBalance.Text = "Balance";
        this.tabPageBalance.UseVisualStyleBackColor = true;
        // 
        // textBoxTare
        // 
        this.textBoxTare.Location = new System.Drawing.Point(105, 193);
        this.textBoxTare.Name = "textBoxTare";
        this.textBoxTare.Size = new System.Drawing.Size(100, 20);
        this.textBoxTare.TabIndex = 8;
        // 
        // comboBoxFlowControl
        // 
        this.comboBoxFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxFlowControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.comboBoxFlowControl.FormattingEnabled = true;
        this.comboBoxFlowControl.Location = new System.Drawing.Point(105, 123);
        this.comboBoxFlowControl.Name = "comboBoxFlowControl";
        this.comboBoxFlowControl.Size = new System.Drawing.Size(100, 21);
        this.comboBoxFlowControl.TabIndex = 5;
        // 
        // labelTare
        // 
        this.labelTare.Location = new System.Drawing.Point(7, 193);
        this.labelTare.Name = "labelTare";
        this.labelTare.Size = new System.Drawing.Size(198, 21);
        this.labelTare.TabIndex = 1;
        this.labelTare.Text = "Tare command:";
        this.labelTare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // textBoxRequest
        // 
        this.textBoxRequest.Location = new System.Drawing.Point(105, 170);
        this.textBoxRequest.Name = "textBoxRequest";
        this.textBoxRequest.Size = new System.Drawing.Size(100, 20);
        this.textBoxRequest.TabIndex = 7;
        // 
        // textBoxBaudRate
        // 
        this.textBoxBaudRate.Location = new System.Drawing.Point(105, 28);
        this.textBoxBaudRate.Name = "textBoxBaudRate";
        this.textBoxBaudRate.Size = new System.Drawing.Size(100, 20);
        this.textBoxBaudRate.TabIndex = 1;
        // 
        // textBoxPacketLength
        // 
        this.textBoxPacketLength.Location = new System.Drawing.Point(105, 147);
        this.textBoxPacketLength.Margin = new System.Windows.Forms.Padding(3, 14, 3, 3);
        this.textBoxPacketLength.Name = "textBoxPacketLength";
        this.textBoxPacketLength.Size = new System.Drawing.Size(100, 20);
        this.textBoxPacketLength.TabIndex = 6;
        // 
        // labelRequest
        // 
        this.labelRequest.Location = new System.Drawing.Point(7, 170);
        this.labelRequest.Name = "labelRequest";
        this.labelRequest.Size = new System.Drawing.Size(198, 21);
        this.labelRequest.TabIndex = 1;
        this.labelRequest.Text = "Request command:";
        this.labelRequest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelFlowControl
        // 
        this.labelFlowControl.Location = new System.Drawing.Point(7, 123);
        this.labelFlowControl.Name = "labelFlowControl";
        this.labelFlowControl.Size = new System.Drawing.Size(198, 21);
        this.labelFlowControl.TabIndex = 1;
        this.labelFlowControl.Text = "Flow control:";
        this.labelFlowControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelPacketLength
        // 
        this.labelPacketLength.Location = new System.Drawing.Point(7, 147);
        this.labelPacketLength.Name = "labelPacketLength";
        this.labelPacketLength.Size = new System.Drawing.Size(198, 21);
        this.labelPacketLength.TabIndex = 1;
        this.labelPacketLength.Text = "Packet length:";
        this.labelPacketLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxStopBits
        // 
        this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxStopBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.comboBoxStopBits.FormattingEnabled = true;
        this.comboBoxStopBits.Location = new System.Drawing.Point(105, 99);
        this.comboBoxStopBits.Name = "comboBoxStopBits";
        this.comboBoxStopBits.Size = new System.Drawing.Size(100, 21);
        this.comboBoxStopBits.TabIndex = 4;
        // 
        // comboBoxByteSize
        // 
        this.comboBoxByteSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxByteSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.comboBoxByteSize.FormattingEnabled = true;
        this.comboBoxByteSize.Location = new System.Drawing.Point(105, 75);
        this.comboBoxByteSize.Name = "comboBoxByteSize";
        this.comboBoxByteSize.Size = new System.Drawing.Size(100, 21);
        this.comboBoxByteSize.TabIndex = 3;
        // 
        // labelStopBits
        // 
        this.labelStopBits.Location = new System.Drawing.Point(7, 99);
        this.labelStopBits.Name = "labelStopBits";
        this.labelStopBits.Size = new System.Drawing.Size(198, 21);
        this.labelStopBits.TabIndex = 1;
        this.labelStopBits.Text = "Stop bits:";
        this.labelStopBits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxParity
        // 
        this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxParity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.comboBoxParity.FormattingEnabled = true;
        this.comboBoxParity.Location = new System.Drawing.Point(105, 51);
        this.comboBoxParity.Name = "comboBoxParity";
        this.comboBoxParity.Size = new System.Drawing.Size(100, 21);
        this.comboBoxParity.TabIndex = 2;
        // 
        // comboBoxComPort
        // 
        this.comboBoxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxComPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.comboBoxComPort.FormattingEnabled = true;
        this.comboBoxComPort.Location = new System.Drawing.Point(105, 4);
        this.comboBoxComPort.Margin = new System.Windows.Forms.Padding(3, 14, 3, 3);
        this.comboBoxComPort.Name = "comboBoxComPort";
        this.comboBoxComPort.Size = new System.Drawing.Size(100, 21);
        this.comboBoxComPort.TabIndex = 0;
        // 
        // labelByteSize
        // 
        this.labelByteSize.Location = new System.Drawing.Point(7, 75);
        this.labelByteSize.Name = "labelByteSize";
        this.labelByteSize.Size = new System.Drawing.Size(198, 21);
        this.labelByteSize.TabIndex = 1;
        this.labelByteSize.Text = "Byte size:";
        this.labelByteSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelComPort
        // 
        this.labelComPort.Location = new System.Drawing.Point(7, 3);
        this.labelComPort.Name = "labelComPort";
        this.labelComPort.Size = new System.Drawing.Size(198, 21);
        this.labelComPort.TabIndex = 1;
        this.labelComPort.Text = "Com-port:";
        this.labelComPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelBaudRate
        // 
        this.labelBaudRate.Location = new System.Drawing.Point(7, 28);
        this.labelBaudRate.Name = "labelBaudRate";
        this.labelBaudRate.Size = new System.Drawing.Size(198, 21);
        this.labelBaudRate.TabIndex = 1;
        this.labelBaudRate.Text = "Baud-rate:";
        this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelParity
        // 
        this.labelParity.Location = new System.Drawing.Point(7, 51);
        this.labelParity.Name = "labelParity";
        this.labelParity.Size = new System.Drawing.Size(198, 21);
        this.labelParity.TabIndex = 1;
        this.labelParity.Text = "Parity:";
        this.labelParity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // panelFlatAction
        // 
        this.panelFlatAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.panelFlatAction.BackColor = System.Drawing.Color.Transparent;
        this.panelFlatAction.Caption = "Action:";
        this.panelFlatAction.Controls.Add(this.buttonCancel);
        this.panelFlatAction.Controls.Add(this.buttonOk);
        this.panelFlatAction.Location = new System.Drawing.Point(9, 268);
        this.panelFlatAction.Margin = new System.Windows.Forms.Padding(0);
        this.panelFlatAction.Name = "panelFlatAction";
        this.panelFlatAction.Size = new System.Drawing.Size(217, 51);
        this.panelFlatAction.TabIndex = 1;
        // 
        // buttonCancel
        // 
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonCancel.Location = new System.Drawing.Point(109, 16);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(100, 27);
        this.buttonCancel.TabIndex = 1;
        this.buttonCancel.Text = "Cancel";
        this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.buttonCancel.UseVisualStyleBackColor = true;
        // 
        // buttonOk
        // 
        this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonOk.Location = new System.Drawing.Point(3, 16);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new System.Drawing.Size(100, 27);
        this.buttonOk.TabIndex = 0;
        this.buttonOk.Text = "Ok";
        this.buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
        // 
        // FormSettings
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(234, 328);
        this.Controls.Add(this.panelFlatAction);
        this.Controls.Add(this.tabControl);
        this.Name = "FormSettings";
        this.Sizeable = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Settings";
        this.LocationChanged += new System.EventHandler(this.FormSettings_LocationChanged);
        this.tabControl.ResumeLayout(false);
        this.tabPageGeneral.ResumeLayout(false);
        this.tabPageBalance.ResumeLayout(false);
        this.tabPageBalance.PerformLayout();
        this.panelFlatAction.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPageGeneral;
    private System.Windows.Forms.TabPage tabPageBalance;
    private PanelFlat panelFlatAction;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.TextBox textBoxBaudRate;
    private System.Windows.Forms.ComboBox comboBoxFlowControl;
    private System.Windows.Forms.ComboBox comboBoxStopBits;
    private System.Windows.Forms.ComboBox comboBoxByteSize;
    private System.Windows.Forms.ComboBox comboBoxParity;
    private System.Windows.Forms.ComboBox comboBoxComPort;
    private System.Windows.Forms.Label labelFlowControl;
    private System.Windows.Forms.Label labelStopBits;
    private System.Windows.Forms.Label labelByteSize;
    private System.Windows.Forms.Label labelParity;
    private System.Windows.Forms.Label labelBaudRate;
    private System.Windows.Forms.Label labelComPort;
    private System.Windows.Forms.TextBox textBoxTare;
    private System.Windows.Forms.Label labelTare;
    private System.Windows.Forms.TextBox textBoxRequest;
    private System.Windows.Forms.TextBox textBoxPacketLength;
    private System.Windows.Forms.Label labelRequest;
    private System.Windows.Forms.Label labelPacketLength;
    private System.Windows.Forms.CheckBox checkBoxConfirmClose;
    private System.Windows.Forms.CheckBox checkBoxUseFormat;
  }
}
