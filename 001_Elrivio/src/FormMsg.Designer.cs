namespace Elrivio
{
    partial class FormMsg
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
            this.labelInfo = new System.Windows.Forms.Label();
            this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
            this.xButton1 = new Elrivio.XButton();
            this.xButton2 = new Elrivio.XButton();
            this.xButton3 = new Elrivio.XButton();
            this.xTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.AutoEllipsis = true;
            this.labelInfo.AutoSize = true;
            this.xTableLayoutPanel.SetColumnSpan(this.labelInfo, 3);
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelInfo.Location = new System.Drawing.Point(3, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(219, 77);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "#";
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.AutoSize = true;
            this.xTableLayoutPanel.ColumnCount = 3;
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Controls.Add(this.labelInfo, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xButton1, 0, 1);
            this.xTableLayoutPanel.Controls.Add(this.xButton2, 1, 1);
            this.xTableLayoutPanel.Controls.Add(this.xButton3, 2, 1);
            this.xTableLayoutPanel.Location = new System.Drawing.Point(6, 23);
            this.xTableLayoutPanel.Name = "xTableLayoutPanel";
            this.xTableLayoutPanel.RowCount = 2;
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.xTableLayoutPanel.Size = new System.Drawing.Size(225, 100);
            this.xTableLayoutPanel.TabIndex = 0;
            // 
            // xButton1
            // 
            this.xButton1.Location = new System.Drawing.Point(0, 77);
            this.xButton1.Margin = new System.Windows.Forms.Padding(0);
            this.xButton1.Name = "xButton1";
            this.xButton1.Size = new System.Drawing.Size(75, 23);
            this.xButton1.TabIndex = 0;
            this.xButton1.Text = "#";
            this.xButton1.UseVisualStyleBackColor = true;
            // 
            // xButton2
            // 
            this.xButton2.Location = new System.Drawing.Point(75, 77);
            this.xButton2.Margin = new System.Windows.Forms.Padding(0);
            this.xButton2.Name = "xButton2";
            this.xButton2.Size = new System.Drawing.Size(75, 23);
            this.xButton2.TabIndex = 1;
            this.xButton2.Text = "#";
            this.xButton2.UseVisualStyleBackColor = true;
            // 
            // xButton3
            // 
            this.xButton3.Location = new System.Drawing.Point(150, 77);
            this.xButton3.Margin = new System.Windows.Forms.Padding(0);
            this.xButton3.Name = "xButton3";
            this.xButton3.Size = new System.Drawing.Size(75, 23);
            this.xButton3.TabIndex = 2;
            this.xButton3.Text = "#";
            this.xButton3.UseVisualStyleBackColor = true;
            // 
            // FormMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 529);
            this.Controls.Add(this.xTableLayoutPanel);
            this.KeyPreview = true;
            this.Name = "FormMsg";
            this.Sizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Elrivio message";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMsg_FormClosed);
            this.Shown += new System.EventHandler(this.FormMsg_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMsg_KeyDown);
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelInfo;
        private XTableLayoutPanel xTableLayoutPanel;
        private XButton xButton1;
        private XButton xButton2;
        private XButton xButton3;
    }
}
