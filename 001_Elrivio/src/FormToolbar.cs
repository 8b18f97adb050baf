/*
 * Runs the main toolbar window. It creates one toggle button for each child window and keeps
 * button state and window visibility in step in both directions. It applies configuration for
 * position, caption, lock and on-top, and saves, loads and deletes named layouts through
 * LayoutManager. The constructor wires up events and routes the Invoke targets of several static
 * classes to this form, and a confirmed user close clears them again. FormMain_Shown does the
 * first config pass and layout load, and minimizing hides the child windows until the toolbar is
 * restored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elrivio
{
  public class FormToolbar : FormMain
  {

    /// <summary>
    /// Nesting counter: while it is above zero, a user close is cancelled without asking. Calls
    /// must be paired, since two starts and one end leave it at 1 and closing stays blocked.
    /// </summary>
    private static int _blocking = 0;
    public static void BlockingStart() { _blocking++; }
    public static void BlockingEnd() { _blocking--; }

    #region Controls

    private XTableLayoutPanel xTableLayoutPanel;
    private XComboBox xComboBoxLayout;
    private XButton xButtonExit;
    private XButton xButtonLayoutDelete;
    private XButton xButtonLayoutAdd;
    private XFlowLayoutPanel xFlowLayoutPanel;
    private XCheckBox xCheckBoxTop;
    private XCheckBox xCheckBoxLock;
    private XButton xButtonArrange;
    private XButton xButtonHelp;

    #endregion

    /// <summary>
    /// Holds the boxed indices of child windows that were visible when the toolbar was minimized,
    /// and is emptied after they are shown again.
    /// </summary>
    private System.Collections.ArrayList _minimized = new System.Collections.ArrayList();

    #region Initialization

    //-----------------------------------------------------------------------------
    public FormToolbar()
    {
      InitializeComponent();
      Lng.ParentAdd( this, components );
      // When App.IsLng is false, the constructor stops here, so no icons, child buttons or event
      // subscriptions are set up.
      if ( !App.IsLng )
        return;

      Help.Subscribe( this );
      Icon = Res.CreateIcon( "elrivio.ico" );
      xButtonLayoutAdd.Image = Res.GetImage( "Buttons.add.ico" );
      xButtonLayoutDelete.Image = Res.GetImage( "Buttons.delete.ico" );
      xCheckBoxLock.Image = Res.GetImage( "Buttons.lock.ico" );
      xCheckBoxTop.Image = Res.GetImage( "Buttons.top.ico" );
      xButtonArrange.Image = Res.GetImage( "Buttons.arrange.ico" );
      xButtonHelp.Image = Res.GetImage( "Buttons.help.ico" );
      xButtonExit.Image = Res.GetImage( "Buttons.exit.ico" );

      FormChild.VisibilityChanged += new FormChild.VisibilityChangedDelegate( FormChild_VisibilityChanged );

      // Buttons are added in the order of FormChild.Forms, so flow-panel control i belongs to form
      // i, and both sync handlers depend on this.
      for ( int i = 0; i < FormChild.Forms.Length; i++ )
      {
        XCheckBox checkBox = new XCheckBox();
        xFlowLayoutPanel.Controls.Add( checkBox );
        checkBox.Appearance = Appearance.Button;
        checkBox.Margin = Padding.Empty;
        // TabIndex stores the child form index, which checkBox_CheckedChanged reads back to find
        // its form.
        checkBox.TabIndex = i;
        checkBox.Size = new Size( 30, 30 );
        checkBox.Image = FormChild.Forms[i].Icon.ToBitmap();
        checkBox.ImageAlign = ContentAlignment.MiddleCenter;
        checkBox.TextImageRelation = TextImageRelation.ImageBeforeText;
        checkBox.CheckedChanged += checkBox_CheckedChanged;
        checkBox.Tooltip = FormChild.Forms[i].Text;
      }

      ElrivioCom.SetInvoke( this );
      Balance.SetInvoke( this );
      Error.SetInvoke( this );
      Analyse.SetInvoke( this );

      // If a stored value is true, the change from the default unchecked state raises the
      // CheckedChanged handlers, which write it back to Config and apply lock or topmost to the
      // child windows.
      xCheckBoxLock.Checked = Config.Instance.FormMainLock;
      xCheckBoxTop.Checked = Config.Instance.FormMainTop;

      Config.Changed += Config_Changed;
    }

    private void Config_Changed()
    {
      // Corners use the primary screen working area: for a 1920-wide area and a 400-wide form,
      // TopRight gives Left = 1520. Any other value leaves the location unchanged.
      switch ( Config.Instance.MainFormLocation )
      {
        case Config.FormLocation.TopLeft: Left = 0; Top = 0; break;
        case Config.FormLocation.TopRight: Left = Screen.PrimaryScreen.WorkingArea.Width - Width; Top = 0; break;
        case Config.FormLocation.BottomLeft: Left = 0; Top = Screen.PrimaryScreen.WorkingArea.Height - Height; break;
        case Config.FormLocation.BottomRight: Left = Screen.PrimaryScreen.WorkingArea.Width - Width; Top = Screen.PrimaryScreen.WorkingArea.Height - Height; break;
      }

      // Published after repositioning so the rectangle matches the final location.
      FormChild.MainFormRectangle = new Rectangle( Location, Size );

      // Produces "V C U(L)" from version, caption text, user name and level name, and an empty
      // caption text gives "V U(L)" with no doubled space.
      Text = string.Format( "{0}{1} {2}({3})", App.Version, Config.Instance.CaptionText.Length > 0 ? " " + Config.Instance.CaptionText : "", User.Name, User.GetLevelName( User.Level ) );
      Invalidate();
    }

    private void checkBox_CheckedChanged( object sender, EventArgs e )
    {
      FormChild.Forms[( sender as CheckBox ).TabIndex].Visible = ( sender as CheckBox ).Checked;
    }

    /// <summary>
    /// The index is a child form index and must match the flow-panel order set up in the
    /// constructor.
    /// </summary>
    private void FormChild_VisibilityChanged( int index, bool visible )
    {
      ( xFlowLayoutPanel.Controls[index] as CheckBox ).Checked = visible;
    }

    #endregion

    #region Overrides

    //-----------------------------------------------------------------------------
    private void FormMain_Shown( object sender, EventArgs e )
    {
      Config.OnChanged();

      xComboBoxLayout.Items.AddRange( LayoutManager.GetList() );

      // Auto-arranges first as a baseline, which the saved layout loaded next can then override.
      FormChild.AutoArrange( Height );

      LayoutManager.Load( Config.Instance.LayoutLast );
      xComboBoxLayout.Text = Config.Instance.LayoutLast;
      Activate();

    }

    //-----------------------------------------------------------------------------
    private void FormMain_FormClosing( object sender, FormClosingEventArgs e )
    {
      // Only user-initiated closes are checked, and other close reasons proceed without the prompt
      // or the Invoke cleanup below.
      if ( e.CloseReason != CloseReason.UserClosing )
        return;

      if ( _blocking > 0 || FormMsg.Show( Msg.FormMain.Message.Exit, MessageBoxButtons.OKCancel ) != DialogResult.OK )
        e.Cancel = true;
      else
      {
        // The static classes stop invoking through this form before it goes away.
        ElrivioCom.SetInvoke( null );
        Balance.SetInvoke( null );
        Error.SetInvoke( null );
        Analyse.SetInvoke( null );

        Lng.ParentDelete( this );
      }
    }

    #endregion

    private void xComboBoxLayout_SelectedIndexChanged( object sender, EventArgs e )
    {
      // If the layout cannot be loaded, windows fall back to auto arrangement, and the name is
      // still stored as the last layout.
      if ( !LayoutManager.Load( xComboBoxLayout.Text ) )
        FormChild.AutoArrange( Height );

      Config.Instance.LayoutLast = xComboBoxLayout.Text;
    }

    private void xButtonLayoutAdd_Click( object sender, EventArgs e )
    {
      // Saves under the typed text, then rebuilds the list so a new name appears.
      LayoutManager.Save( xComboBoxLayout.Text );
      xComboBoxLayout.Items.Clear();
      xComboBoxLayout.Items.AddRange( LayoutManager.GetList() );
      Config.Instance.LayoutLast = xComboBoxLayout.Text;
      FormMsg.Show( Msg.FormMain.Message.UpdateLayout );
    }


    private void xButtonLayoutDelete_Click( object sender, EventArgs e )
    {
      if ( FormMsg.Show( Msg.FormMain.Message.DeleteLayout, MessageBoxButtons.OKCancel ) != DialogResult.OK )
        return;

      LayoutManager.Delete( xComboBoxLayout.Text );
      xComboBoxLayout.Items.Clear();
      xComboBoxLayout.Items.AddRange( LayoutManager.GetList() );
      // Clears both the combo text and the stored last layout in one chained assignment.
      Config.Instance.LayoutLast = xComboBoxLayout.Text = "";
    }

    private void xCheckBoxLock_CheckedChanged( object sender, EventArgs e )
    {
      Config.Instance.FormMainLock = xCheckBoxLock.Checked;
      FormChild.Lock( xCheckBoxLock.Checked );
    }

    private void xCheckBoxTop_CheckedChanged( object sender, EventArgs e )
    {
      Config.Instance.FormMainTop = xCheckBoxTop.Checked;

      TopMost = xCheckBoxTop.Checked;
      FormChild.OnTop( xCheckBoxTop.Checked );
    }

    private void xButtonArrange_Click( object sender, EventArgs e )
    {
      FormChild.AutoArrange( Height );
      // Both stored values are reset to 0 along with the rearrangement.
      Config.Instance.FormPIDW = 0;
      Config.Instance.FormEditIdW = 0;
    }

    private void xButtonHelp_Click( object sender, EventArgs e )
    {
      Help.Display();
    }

    private void xButtonExit_Click( object sender, EventArgs e )
    {
      Close();
    }

    private void xTableLayoutPanel_SizeChanged( object sender, EventArgs e )
    {
      // Fits the form to the panel: a panel at (3, 23) sized 378x30 gives a client size of 384x56.
      ClientSize = new Size( xTableLayoutPanel.Width + xTableLayoutPanel.Left * 2, xTableLayoutPanel.Height + xTableLayoutPanel.Top + 3 );
    }

    private void FormToolbar_Resize( object sender, EventArgs e )
    {
      // Minimizing hides every visible child window and records it, and the next non-minimized
      // resize shows exactly those windows again.
      if (WindowState == FormWindowState.Minimized)
      {
        for ( int i = 0; i < FormChild.Forms.Length; i++ )
          if ( FormChild.Forms[i].Visible )
          {
            _minimized.Add( i );
            FormChild.Forms[i].Visible = false;
          }
      }
      else if ( _minimized.Count > 0 )
      {
        // Set before any window is reshown so it is in place when they appear.
        IgnoreActivateOnce = true;
        for ( int i = 0; i < _minimized.Count; i++ )
          FormChild.Forms[(int)_minimized[i]].Visible = true;
        _minimized.Clear();
      }
    }

    #region Visual Studio Stuff

    //-----------------------------------------------------------------------------
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    //-----------------------------------------------------------------------------
    private void InitializeComponent()
    {
            this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
            this.xComboBoxLayout = new Elrivio.XComboBox();
            this.xButtonExit = new Elrivio.XButton();
            this.xButtonLayoutDelete = new Elrivio.XButton();
            this.xButtonLayoutAdd = new Elrivio.XButton();
            this.xFlowLayoutPanel = new Elrivio.XFlowLayoutPanel();
            this.xButtonArrange = new Elrivio.XButton();
            this.xCheckBoxTop = new Elrivio.XCheckBox();
            this.xCheckBoxLock = new Elrivio.XCheckBox();
            this.xButtonHelp = new Elrivio.XButton();
            this.xTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.AutoSize = true;
            this.xTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xTableLayoutPanel.ColumnCount = 9;
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.xTableLayoutPanel.Controls.Add(this.xComboBoxLayout, 1, 0);
            this.xTableLayoutPanel.Controls.Add(this.xButtonExit, 8, 0);
            this.xTableLayoutPanel.Controls.Add(this.xButtonLayoutDelete, 3, 0);
            this.xTableLayoutPanel.Controls.Add(this.xButtonLayoutAdd, 2, 0);
            this.xTableLayoutPanel.Controls.Add(this.xFlowLayoutPanel, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xButtonArrange, 4, 0);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxTop, 6, 0);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxLock, 5, 0);
            this.xTableLayoutPanel.Controls.Add(this.xButtonHelp, 7, 0);
            this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
            this.xTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.xTableLayoutPanel.Name = "xTableLayoutPanel";
            this.xTableLayoutPanel.RowCount = 1;
            this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.xTableLayoutPanel.Size = new System.Drawing.Size(378, 30);
            this.xTableLayoutPanel.TabIndex = 0;
            this.xTableLayoutPanel.SizeChanged += new System.EventHandler(this.xTableLayoutPanel_SizeChanged);
            // 
            // xComboBoxLayout
            // 
            this.xComboBoxLayout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xComboBoxLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xComboBoxLayout.FormattingEnabled = true;
            this.xComboBoxLayout.Location = new System.Drawing.Point(26, 4);
            this.xComboBoxLayout.Name = "xComboBoxLayout";
            this.xComboBoxLayout.Size = new System.Drawing.Size(121, 21);
            this.xComboBoxLayout.TabIndex = 1;
            this.xComboBoxLayout.SelectedIndexChanged += new System.EventHandler(this.xComboBoxLayout_SelectedIndexChanged);
            // 
            // xButtonExit
            // 
            this.xButtonExit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xButtonExit.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xButtonExit.Location = new System.Drawing.Point(348, 0);
            this.xButtonExit.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonExit.MinimumSize = new System.Drawing.Size(30, 30);
            this.xButtonExit.Name = "xButtonExit";
            this.xButtonExit.Size = new System.Drawing.Size(30, 30);
            this.xButtonExit.TabIndex = 8;
            this.xButtonExit.Tooltip = "Exit program (ALT+F4)";
            this.xButtonExit.UseVisualStyleBackColor = true;
            this.xButtonExit.Click += new System.EventHandler(this.xButtonExit_Click);
            // 
            // xButtonLayoutDelete
            // 
            this.xButtonLayoutDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xButtonLayoutDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xButtonLayoutDelete.Location = new System.Drawing.Point(180, 0);
            this.xButtonLayoutDelete.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonLayoutDelete.MinimumSize = new System.Drawing.Size(30, 30);
            this.xButtonLayoutDelete.Name = "xButtonLayoutDelete";
            this.xButtonLayoutDelete.Size = new System.Drawing.Size(30, 30);
            this.xButtonLayoutDelete.TabIndex = 3;
            this.xButtonLayoutDelete.Tooltip = "Delete selected layout";
            this.xButtonLayoutDelete.UseVisualStyleBackColor = true;
            this.xButtonLayoutDelete.Click += new System.EventHandler(this.xButtonLayoutDelete_Click);
            // 
            // xButtonLayoutAdd
            // 
            this.xButtonLayoutAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xButtonLayoutAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xButtonLayoutAdd.Location = new System.Drawing.Point(150, 0);
            this.xButtonLayoutAdd.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonLayoutAdd.MinimumSize = new System.Drawing.Size(30, 30);
            this.xButtonLayoutAdd.Name = "xButtonLayoutAdd";
            this.xButtonLayoutAdd.Size = new System.Drawing.Size(30, 30);
            this.xButtonLayoutAdd.TabIndex = 2;
            this.xButtonLayoutAdd.Tooltip = "Add/update selected layout";
            this.xButtonLayoutAdd.UseVisualStyleBackColor = true;
            this.xButtonLayoutAdd.Click += new System.EventHandler(this.xButtonLayoutAdd_Click);
            // 
            // xFlowLayoutPanel
            // 
            this.xFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xFlowLayoutPanel.AutoSize = true;
            this.xFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xFlowLayoutPanel.Location = new System.Drawing.Point(0, 8);
            this.xFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.xFlowLayoutPanel.MinimumSize = new System.Drawing.Size(14, 14);
            this.xFlowLayoutPanel.Name = "xFlowLayoutPanel";
            this.xFlowLayoutPanel.Size = new System.Drawing.Size(14, 14);
            this.xFlowLayoutPanel.TabIndex = 0;
            this.xFlowLayoutPanel.WrapContents = false;
            // 
            // xButtonArrange
            // 
            this.xButtonArrange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xButtonArrange.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xButtonArrange.Location = new System.Drawing.Point(210, 0);
            this.xButtonArrange.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.xButtonArrange.MinimumSize = new System.Drawing.Size(30, 30);
            this.xButtonArrange.Name = "xButtonArrange";
            this.xButtonArrange.Size = new System.Drawing.Size(30, 30);
            this.xButtonArrange.TabIndex = 4;
            this.xButtonArrange.Tooltip = "Arrange windows";
            this.xButtonArrange.UseVisualStyleBackColor = true;
            this.xButtonArrange.Click += new System.EventHandler(this.xButtonArrange_Click);
            // 
            // xCheckBoxTop
            // 
            this.xCheckBoxTop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xCheckBoxTop.Appearance = System.Windows.Forms.Appearance.Button;
            this.xCheckBoxTop.AutoSize = true;
            this.xCheckBoxTop.Location = new System.Drawing.Point(279, 0);
            this.xCheckBoxTop.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.xCheckBoxTop.MinimumSize = new System.Drawing.Size(30, 30);
            this.xCheckBoxTop.Name = "xCheckBoxTop";
            this.xCheckBoxTop.Size = new System.Drawing.Size(30, 30);
            this.xCheckBoxTop.TabIndex = 6;
            this.xCheckBoxTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xCheckBoxTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.xCheckBoxTop.Tooltip = "Make all windows on top";
            this.xCheckBoxTop.UseVisualStyleBackColor = true;
            this.xCheckBoxTop.CheckedChanged += new System.EventHandler(this.xCheckBoxTop_CheckedChanged);
            // 
            // xCheckBoxLock
            // 
            this.xCheckBoxLock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xCheckBoxLock.Appearance = System.Windows.Forms.Appearance.Button;
            this.xCheckBoxLock.AutoSize = true;
            this.xCheckBoxLock.Location = new System.Drawing.Point(249, 0);
            this.xCheckBoxLock.Margin = new System.Windows.Forms.Padding(0);
            this.xCheckBoxLock.MinimumSize = new System.Drawing.Size(30, 30);
            this.xCheckBoxLock.Name = "xCheckBoxLock";
            this.xCheckBoxLock.Size = new System.Drawing.Size(30, 30);
            this.xCheckBoxLock.TabIndex = 5;
            this.xCheckBoxLock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xCheckBoxLock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.xCheckBoxLock.Tooltip = "Lock windows (prevent moving and resizing)";
            this.xCheckBoxLock.UseVisualStyleBackColor = true;
            this.xCheckBoxLock.CheckedChanged += new System.EventHandler(this.xCheckBoxLock_CheckedChanged);
            // 
            // xButtonHelp
            // 
            this.xButtonHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xButtonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xButtonHelp.Location = new System.Drawing.Point(318, 0);
            this.xButtonHelp.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonHelp.MinimumSize = new System.Drawing.Size(30, 30);
            this.xButtonHelp.Name = "xButtonHelp";
            this.xButtonHelp.Size = new System.Drawing.Size(30, 30);
            this.xButtonHelp.TabIndex = 7;
            this.xButtonHelp.Tooltip = "Display help (F1)";
            this.xButtonHelp.UseVisualStyleBackColor = true;
            this.xButtonHelp.Click += new System.EventHandler(this.xButtonHelp_Click);
            // 
            // FormToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 217);
            this.Controls.Add(this.xTableLayoutPanel);
            this.Name = "FormToolbar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Resize += new System.EventHandler(this.FormToolbar_Resize);
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    
    /// <summary>
    /// Designer container that the constructor passes to Lng.ParentAdd and Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #endregion




  }
}
