namespace Elrivio
{
    partial class FormEditId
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
            this.xComboBoxGroup = new Elrivio.XComboBox();
            this.xTextBoxId = new Elrivio.XTextBox();
            this.xTableLayoutPanelButtons = new Elrivio.XTableLayoutPanel();
            this.xButtonOk = new Elrivio.XButton();
            this.xButtonCancel = new Elrivio.XButton();
            this.xLabelPosition = new Elrivio.XLabel();
            this.xLabelPositionValue = new Elrivio.XLabel();
            this.xLabelId = new Elrivio.XLabel();
            this.xLabelGroup = new Elrivio.XLabel();
            this.xCheckBoxSequential = new Elrivio.XCheckBox();
            this.xTableLayoutPanel.SuspendLayout();
            this.xTableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.ColumnCount = 2;
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Controls.Add(this.xComboBoxGroup, 1, 2);
            this.xTableLayoutPanel.Controls.Add(this.xTextBoxId, 1, 1);
            this.xTableLayoutPanel.Controls.Add(this.xTableLayoutPanelButtons, 0, 5);
            this.xTableLayoutPanel.Controls.Add(this.xLabelPosition, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xLabelPositionValue, 1, 0);
            this.xTableLayoutPanel.Controls.Add(this.xLabelId, 0, 1);
            this.xTableLayoutPanel.Controls.Add(this.xLabelGroup, 0, 2);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxSequential, 0, 3);
            this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
            this.xTableLayoutPanel.Name = "xTableLayoutPanel";
            this.xTableLayoutPanel.RowCount = 6;
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.Size = new System.Drawing.Size(313, 130);
            this.xTableLayoutPanel.TabIndex = 0;
            // 
            // xComboBoxGroup
            // 
            this.xComboBoxGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xComboBoxGroup.FormattingEnabled = true;
            this.xComboBoxGroup.Location = new System.Drawing.Point(82, 35);
            this.xComboBoxGroup.Margin = new System.Windows.Forms.Padding(0);
            this.xComboBoxGroup.Name = "xComboBoxGroup";
            this.xComboBoxGroup.Size = new System.Drawing.Size(231, 21);
            this.xComboBoxGroup.TabIndex = 1;
            // 
            // xTextBoxId
            // 
            this.xTextBoxId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextBoxId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xTextBoxId.Location = new System.Drawing.Point(82, 15);
            this.xTextBoxId.Margin = new System.Windows.Forms.Padding(0);
            this.xTextBoxId.Name = "xTextBoxId";
            this.xTextBoxId.Size = new System.Drawing.Size(231, 20);
            this.xTextBoxId.TabIndex = 0;
            // 
            // xTableLayoutPanelButtons
            // 
            this.xTableLayoutPanelButtons.AutoSize = true;
            this.xTableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xTableLayoutPanelButtons.ColumnCount = 3;
            this.xTableLayoutPanel.SetColumnSpan(this.xTableLayoutPanelButtons, 2);
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.xTableLayoutPanelButtons.Controls.Add(this.xButtonOk, 0, 0);
            this.xTableLayoutPanelButtons.Controls.Add(this.xButtonCancel, 1, 0);
            this.xTableLayoutPanelButtons.Location = new System.Drawing.Point(0, 107);
            this.xTableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.xTableLayoutPanelButtons.Name = "xTableLayoutPanelButtons";
            this.xTableLayoutPanelButtons.RowCount = 1;
            this.xTableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanelButtons.Size = new System.Drawing.Size(170, 23);
            this.xTableLayoutPanelButtons.TabIndex = 3;
            // 
            // xButtonOk
            // 
            this.xButtonOk.Location = new System.Drawing.Point(0, 0);
            this.xButtonOk.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonOk.Name = "xButtonOk";
            this.xButtonOk.Size = new System.Drawing.Size(75, 23);
            this.xButtonOk.TabIndex = 0;
            this.xButtonOk.Text = "Ok";
            this.xButtonOk.Tooltip = "Ok";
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
            this.xButtonCancel.Tooltip = "Cancel";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            // 
            // xLabelPosition
            // 
            this.xLabelPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelPosition.Location = new System.Drawing.Point(0, 1);
            this.xLabelPosition.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelPosition.Name = "xLabelPosition";
            this.xLabelPosition.Size = new System.Drawing.Size(44, 13);
            this.xLabelPosition.TabIndex = 4;
            this.xLabelPosition.Text = "Position";
            this.xLabelPosition.Tooltip = "Crucible position";
            // 
            // xLabelPositionValue
            // 
            this.xLabelPositionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLabelPositionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabelPositionValue.Location = new System.Drawing.Point(82, 0);
            this.xLabelPositionValue.Margin = new System.Windows.Forms.Padding(0);
            this.xLabelPositionValue.Name = "xLabelPositionValue";
            this.xLabelPositionValue.Size = new System.Drawing.Size(231, 15);
            this.xLabelPositionValue.TabIndex = 4;
            this.xLabelPositionValue.Text = "Position";
            // 
            // xLabelId
            // 
            this.xLabelId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelId.Location = new System.Drawing.Point(0, 18);
            this.xLabelId.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelId.Name = "xLabelId";
            this.xLabelId.Size = new System.Drawing.Size(18, 13);
            this.xLabelId.TabIndex = 4;
            this.xLabelId.Text = "ID";
            this.xLabelId.Tooltip = "Crucible ID";
            // 
            // xLabelGroup
            // 
            this.xLabelGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xLabelGroup.Location = new System.Drawing.Point(0, 39);
            this.xLabelGroup.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.xLabelGroup.Name = "xLabelGroup";
            this.xLabelGroup.Size = new System.Drawing.Size(36, 13);
            this.xLabelGroup.TabIndex = 4;
            this.xLabelGroup.Text = "Group";
            this.xLabelGroup.Tooltip = "Crucible group";
            // 
            // xCheckBoxSequential
            // 
            this.xCheckBoxSequential.AutoSize = true;
            this.xCheckBoxSequential.Location = new System.Drawing.Point(3, 59);
            this.xCheckBoxSequential.Name = "xCheckBoxSequential";
            this.xCheckBoxSequential.Size = new System.Drawing.Size(76, 17);
            this.xCheckBoxSequential.TabIndex = 2;
            this.xCheckBoxSequential.Text = "Sequential";
            this.xCheckBoxSequential.Tooltip = "Sequential numbering";
            this.xCheckBoxSequential.UseVisualStyleBackColor = true;
            this.xCheckBoxSequential.Click += new System.EventHandler(this.xCheckBoxSequential_Click);
            // 
            // FormEditId
            // 
            this.AcceptButton = this.xButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.xButtonCancel;
            this.ClientSize = new System.Drawing.Size(319, 156);
            this.Controls.Add(this.xTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(160, 128);
            this.Name = "FormEditId";
            this.Text = "Edit ID";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEditId_FormClosed);
            this.LocationChanged += new System.EventHandler(this.FormEditId_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FormEditId_SizeChanged);
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            this.xTableLayoutPanelButtons.ResumeLayout(false);
            this.xTableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private XTableLayoutPanel xTableLayoutPanel;
        private XTableLayoutPanel xTableLayoutPanelButtons;
        private XButton xButtonOk;
        private XButton xButtonCancel;
        private XLabel xLabelPosition;
        private XLabel xLabelPositionValue;
        private XLabel xLabelId;
        private XLabel xLabelGroup;
        private XCheckBox xCheckBoxSequential;
        private XComboBox xComboBoxGroup;
        private XTextBox xTextBoxId;
    }
}
