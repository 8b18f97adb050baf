namespace Elrivio
{
	partial class FormCrucibles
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
			if (disposing && components != null)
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
			this.components = new System.ComponentModel.Container();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.timerError = new System.Windows.Forms.Timer(this.components);
			this.xCrucibles = new Elrivio.XCrucibles();
			this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
			this.xTableLayoutPanelButtons = new Elrivio.XTableLayoutPanel();
			this.xButtonAdd = new Elrivio.XButton();
			this.xButtonDelete = new Elrivio.XButton();
			this.xButtonFill = new Elrivio.XButton();
			this.xButtonImport = new Elrivio.XButton();
			this.xButtonIgnore = new Elrivio.XButton();
			this.xCheckBoxGenerateID = new Elrivio.XCheckBox();
			this.xCheckBoxEvenly = new Elrivio.XCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xCrucibles)).BeginInit();
			this.xTableLayoutPanel.SuspendLayout();
			this.xTableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// timerError
			// 
			this.timerError.Interval = 4000;
			this.timerError.Tick += new System.EventHandler(this.timerError_Tick);
			// 
			// xCrucibles
			// 
			this.xCrucibles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xCrucibles.Location = new System.Drawing.Point(0, 0);
			this.xCrucibles.Margin = new System.Windows.Forms.Padding(0);
			this.xCrucibles.Name = "xCrucibles";
			this.xTableLayoutPanel.SetRowSpan(this.xCrucibles, 3);
			this.xCrucibles.Size = new System.Drawing.Size(340, 332);
			this.xCrucibles.TabIndex = 3;
			this.xCrucibles.TabStop = false;
			this.xCrucibles.RequiredInfo += new Elrivio.XCrucibles.RequiredInfoDelegate(this.xCrucibles_RequiredInfo);
			this.xCrucibles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xCrucibles_MouseDown);
			// 
			// xTableLayoutPanel
			// 
			this.xTableLayoutPanel.ColumnCount = 2;
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.Controls.Add(this.xTableLayoutPanelButtons, 0, 3);
			this.xTableLayoutPanel.Controls.Add(this.xCrucibles, 0, 0);
			this.xTableLayoutPanel.Controls.Add(this.xCheckBoxGenerateID, 1, 0);
			this.xTableLayoutPanel.Controls.Add(this.xCheckBoxEvenly, 1, 1);
			this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
			this.xTableLayoutPanel.Name = "xTableLayoutPanel";
			this.xTableLayoutPanel.RowCount = 4;
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.Size = new System.Drawing.Size(427, 355);
			this.xTableLayoutPanel.TabIndex = 0;
			// 
			// xTableLayoutPanelButtons
			// 
			this.xTableLayoutPanelButtons.AutoSize = true;
			this.xTableLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.xTableLayoutPanelButtons.ColumnCount = 6;
			this.xTableLayoutPanel.SetColumnSpan(this.xTableLayoutPanelButtons, 2);
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonAdd, 0, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonDelete, 1, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonFill, 2, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonImport, 3, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonIgnore, 4, 0);
			this.xTableLayoutPanelButtons.Location = new System.Drawing.Point(0, 332);
			this.xTableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.xTableLayoutPanelButtons.Name = "xTableLayoutPanelButtons";
			this.xTableLayoutPanelButtons.RowCount = 1;
			this.xTableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanelButtons.Size = new System.Drawing.Size(380, 23);
			this.xTableLayoutPanelButtons.TabIndex = 0;
			// 
			// xButtonAdd
			// 
			this.xButtonAdd.Location = new System.Drawing.Point(0, 0);
			this.xButtonAdd.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonAdd.Name = "xButtonAdd";
			this.xButtonAdd.Size = new System.Drawing.Size(75, 23);
			this.xButtonAdd.TabIndex = 0;
			this.xButtonAdd.Text = "Add";
			this.xButtonAdd.Tooltip = "Add empty crucible";
			this.xButtonAdd.UseVisualStyleBackColor = true;
			this.xButtonAdd.Visible = false;
			this.xButtonAdd.Click += new System.EventHandler(this.xButtonAdd_Click);
			// 
			// xButtonDelete
			// 
			this.xButtonDelete.Location = new System.Drawing.Point(75, 0);
			this.xButtonDelete.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonDelete.Name = "xButtonDelete";
			this.xButtonDelete.Size = new System.Drawing.Size(75, 23);
			this.xButtonDelete.TabIndex = 1;
			this.xButtonDelete.Text = "Delete";
			this.xButtonDelete.Tooltip = "Delete crucible";
			this.xButtonDelete.UseVisualStyleBackColor = true;
			this.xButtonDelete.Visible = false;
			this.xButtonDelete.Click += new System.EventHandler(this.xButtonDelete_Click);
			// 
			// xButtonFill
			// 
			this.xButtonFill.Location = new System.Drawing.Point(150, 0);
			this.xButtonFill.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonFill.Name = "xButtonFill";
			this.xButtonFill.Size = new System.Drawing.Size(75, 23);
			this.xButtonFill.TabIndex = 2;
			this.xButtonFill.Text = "Fill ...";
			this.xButtonFill.Tooltip = "Add many empty crucibles at once";
			this.xButtonFill.UseVisualStyleBackColor = true;
			this.xButtonFill.Visible = false;
			this.xButtonFill.Click += new System.EventHandler(this.xButtonFill_Click);
			// 
			// xButtonImport
			// 
			this.xButtonImport.Location = new System.Drawing.Point(225, 0);
			this.xButtonImport.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonImport.Name = "xButtonImport";
			this.xButtonImport.Size = new System.Drawing.Size(75, 23);
			this.xButtonImport.TabIndex = 3;
			this.xButtonImport.Text = "Import";
			this.xButtonImport.Tooltip = "Import crucibles data";
			this.xButtonImport.UseVisualStyleBackColor = true;
			this.xButtonImport.Visible = false;
			this.xButtonImport.Click += new System.EventHandler(this.xButtonImport_Click);
			// 
			// xButtonIgnore
			// 
			this.xButtonIgnore.Location = new System.Drawing.Point(300, 0);
			this.xButtonIgnore.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonIgnore.Name = "xButtonIgnore";
			this.xButtonIgnore.Size = new System.Drawing.Size(75, 23);
			this.xButtonIgnore.TabIndex = 4;
			this.xButtonIgnore.Text = "Ignore";
			this.xButtonIgnore.Tooltip = "Ignore selected crucible";
			this.xButtonIgnore.UseVisualStyleBackColor = true;
			this.xButtonIgnore.Visible = false;
			this.xButtonIgnore.Click += new System.EventHandler(this.xButtonIgnore_Click);
			// 
			// xCheckBoxGenerateID
			// 
			this.xCheckBoxGenerateID.AutoSize = true;
			this.xCheckBoxGenerateID.Location = new System.Drawing.Point(343, 0);
			this.xCheckBoxGenerateID.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.xCheckBoxGenerateID.Name = "xCheckBoxGenerateID";
			this.xCheckBoxGenerateID.Size = new System.Drawing.Size(84, 17);
			this.xCheckBoxGenerateID.TabIndex = 1;
			this.xCheckBoxGenerateID.Text = "Generate ID";
			this.xCheckBoxGenerateID.Tooltip = "Automatically generate ID for new crucible";
			this.xCheckBoxGenerateID.UseVisualStyleBackColor = true;
			this.xCheckBoxGenerateID.Visible = false;
			this.xCheckBoxGenerateID.Click += new System.EventHandler(this.xCheckBoxGenerateID_Click);
			// 
			// xCheckBoxEvenly
			// 
			this.xCheckBoxEvenly.AutoSize = true;
			this.xCheckBoxEvenly.Location = new System.Drawing.Point(343, 17);
			this.xCheckBoxEvenly.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.xCheckBoxEvenly.Name = "xCheckBoxEvenly";
			this.xCheckBoxEvenly.Size = new System.Drawing.Size(58, 17);
			this.xCheckBoxEvenly.TabIndex = 2;
			this.xCheckBoxEvenly.Text = "Evenly";
			this.xCheckBoxEvenly.Tooltip = "Add new crucibles evenly among available empty positions";
			this.xCheckBoxEvenly.UseVisualStyleBackColor = true;
			this.xCheckBoxEvenly.Visible = false;
			this.xCheckBoxEvenly.Click += new System.EventHandler(this.xCheckBoxEvenly_Click);
			// 
			// FormCrucibles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(433, 381);
			this.Controls.Add(this.xTableLayoutPanel);
			this.MinimumSize = new System.Drawing.Size(306, 200);
			this.Name = "FormCrucibles";
			this.Text = "Crucibles";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xCrucibles)).EndInit();
			this.xTableLayoutPanel.ResumeLayout(false);
			this.xTableLayoutPanel.PerformLayout();
			this.xTableLayoutPanelButtons.ResumeLayout(false);
			this.xTableLayoutPanelButtons.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Timer timerError;
		private XCrucibles xCrucibles;
		private XTableLayoutPanel xTableLayoutPanel;
		private XCheckBox xCheckBoxGenerateID;
		private XCheckBox xCheckBoxEvenly;
		private XTableLayoutPanel xTableLayoutPanelButtons;
		private XButton xButtonAdd;
		private XButton xButtonDelete;
		private XButton xButtonFill;
		private XButton xButtonImport;
		private XButton xButtonIgnore;
	}
}
