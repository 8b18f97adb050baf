namespace ElrivioWS
{
  partial class FormNew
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
        this.panelFlatCrucibles = new ElrivioWS.PanelFlat();
        this.labelRef = new System.Windows.Forms.Label();
        this.checkBoxEvenly = new System.Windows.Forms.CheckBox();
        this.comboBoxCrucibles = new System.Windows.Forms.ComboBox();
        this.panelFlatAction = new ElrivioWS.PanelFlat();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.panelFlatCrucibles.SuspendLayout();
        this.panelFlatAction.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelFlatCrucibles
        // 
        this.panelFlatCrucibles.BackColor = System.Drawing.Color.Transparent;
        this.panelFlatCrucibles.Caption = "Crucibles:";
        this.panelFlatCrucibles.Controls.Add(this.labelRef);
        this.panelFlatCrucibles.Controls.Add(this.checkBoxEvenly);
        this.panelFlatCrucibles.Controls.Add(this.comboBoxCrucibles);
        this.panelFlatCrucibles.Location = new System.Drawing.Point(9, 23);
        this.panelFlatCrucibles.Margin = new System.Windows.Forms.Padding(0, 14, 0, 0);
        this.panelFlatCrucibles.Name = "panelFlatCrucibles";
        this.panelFlatCrucibles.Size = new System.Drawing.Size(217, 77);
        this.panelFlatCrucibles.TabIndex = 0;
        // 
        // labelRef
        // 
        this.labelRef.Location = new System.Drawing.Point(106, 17);
        this.labelRef.Name = "labelRef";
        this.labelRef.Size = new System.Drawing.Size(103, 21);
        this.labelRef.TabIndex = 2;
        this.labelRef.Text = "+ reference crucible";
        this.labelRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // checkBoxEvenly
        // 
        this.checkBoxEvenly.Location = new System.Drawing.Point(3, 44);
        this.checkBoxEvenly.Name = "checkBoxEvenly";
        this.checkBoxEvenly.Size = new System.Drawing.Size(206, 24);
        this.checkBoxEvenly.TabIndex = 1;
        this.checkBoxEvenly.Text = "Distribute evenly";
        this.checkBoxEvenly.UseVisualStyleBackColor = true;
        // 
        // comboBoxCrucibles
        // 
        this.comboBoxCrucibles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxCrucibles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.comboBoxCrucibles.FormattingEnabled = true;
        this.comboBoxCrucibles.Location = new System.Drawing.Point(3, 17);
        this.comboBoxCrucibles.Name = "comboBoxCrucibles";
        this.comboBoxCrucibles.Size = new System.Drawing.Size(100, 21);
        this.comboBoxCrucibles.TabIndex = 0;
        // 
        // panelFlatAction
        // 
        this.panelFlatAction.BackColor = System.Drawing.Color.Transparent;
        this.panelFlatAction.Caption = "Action:";
        this.panelFlatAction.Controls.Add(this.buttonCancel);
        this.panelFlatAction.Controls.Add(this.buttonOk);
        this.panelFlatAction.Location = new System.Drawing.Point(9, 100);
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
        this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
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
        // FormNew
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(235, 161);
        this.Controls.Add(this.panelFlatCrucibles);
        this.Controls.Add(this.panelFlatAction);
        this.Name = "FormNew";
        this.Sizeable = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "New";
        this.LocationChanged += new System.EventHandler(this.FormNew_LocationChanged);
        this.panelFlatCrucibles.ResumeLayout(false);
        this.panelFlatAction.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private PanelFlat panelFlatAction;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private PanelFlat panelFlatCrucibles;
    private System.Windows.Forms.ComboBox comboBoxCrucibles;
    private System.Windows.Forms.CheckBox checkBoxEvenly;
    private System.Windows.Forms.Label labelRef;
  }
}
