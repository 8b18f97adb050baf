namespace ElrivioWS
{
  partial class FormMain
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
        this.menuStrip = new System.Windows.Forms.MenuStrip();
        this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
        this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
        this.listView = new System.Windows.Forms.ListView();
        this.columnPosition = new System.Windows.Forms.ColumnHeader();
        this.columnCrucible = new System.Windows.Forms.ColumnHeader();
        this.menuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStrip
        // 
        this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNew,
            this.menuSettings,
            this.menuLanguage,
            this.menuExit});
        this.menuStrip.Location = new System.Drawing.Point(0, 0);
        this.menuStrip.Name = "menuStrip";
        this.menuStrip.Size = new System.Drawing.Size(320, 24);
        this.menuStrip.TabIndex = 0;
        // 
        // menuNew
        // 
        this.menuNew.Name = "menuNew";
        this.menuNew.Text = "New...";
        this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
        // 
        // menuSettings
        // 
        this.menuSettings.Name = "menuSettings";
        this.menuSettings.Text = "Settings...";
        this.menuSettings.Click += new System.EventHandler(this.menuSettings_Click);
        // 
        // menuLanguage
        // 
        this.menuLanguage.Name = "menuLanguage";
        this.menuLanguage.Text = "Select language";
        // 
        // menuExit
        // 
        this.menuExit.Name = "menuExit";
        this.menuExit.Text = "Exit";
        this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
        // 
        // listView
        // 
        this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPosition,
            this.columnCrucible});
        this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listView.FullRowSelect = true;
        this.listView.Location = new System.Drawing.Point(0, 24);
        this.listView.Name = "listView";
        this.listView.Size = new System.Drawing.Size(320, 376);
        this.listView.TabIndex = 1;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = System.Windows.Forms.View.Details;
        // 
        // columnPosition
        // 
        this.columnPosition.Text = "Position";
        this.columnPosition.Width = 80;
        // 
        // columnCrucible
        // 
        this.columnCrucible.Text = "Crucible";
        this.columnCrucible.Width = 200;
        // 
        // FormMain
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(320, 400);
        this.Controls.Add(this.listView);
        this.Controls.Add(this.menuStrip);
        this.MainMenuStrip = this.menuStrip;
        this.Name = "FormMain";
        this.Text = "ElrivioWS";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuNew;
    private System.Windows.Forms.ToolStripMenuItem menuSettings;
    private System.Windows.Forms.ToolStripMenuItem menuLanguage;
    private System.Windows.Forms.ToolStripMenuItem menuExit;
    private System.Windows.Forms.ListView listView;
    private System.Windows.Forms.ColumnHeader columnPosition;
    private System.Windows.Forms.ColumnHeader columnCrucible;
  }
}
