/*
 * Shows a live balance reading in a large label and, when enabled, keeps a scrolling text log of
 * each status update. The constructor subscribes to the static Balance.StatusUpdated event and
 * Dispose unsubscribes it. On each update, Balance_StatusUpdated formats the label through the
 * static ShowBalance and appends a log line. The logging and auto-scroll menu toggles write their
 * state straight into Config.Instance, and the save command writes the log lines to a file the
 * user picks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Elrivio
{
	public class FormBalance : FormChild
	{
		public FormBalance()
		{
			InitializeComponent();
			Lng.ParentAdd(this, components);
			// When App.IsLng is false the constructor stops here, leaving no icon, no event
			// subscription, no administrator-only visibility and no restored menu state.
			if (!App.IsLng) return;
			Help.Subscribe(this);
			Icon = Res.CreateIcon("Forms.balance.ico");
			Balance.StatusUpdated += new Balance.StatusUpdatedDelegate( Balance_StatusUpdated );
			Size = MinimumSize;
			xButtonTare.Visible = xButtonCalibrate.Visible = listBoxLog.Visible = User.IsAdministrator;
			// The font size is tripled, so an 8.25 pt font becomes 24.75 pt.
			xLabelBalance.Font = new Font(xLabelBalance.Font.FontFamily, xLabelBalance.Font.Size * 3);
			xButtonTare.Image = Res.GetImage("Buttons.tare.ico");
			xButtonCalibrate.Image = Res.GetImage("Buttons.calibrate.ico");
			enableLoggingToolStripMenuItem.Checked = Config.Instance.FormBalanceLogEnabled;
			autoscrollToolStripMenuItem.Checked = Config.Instance.FormBalanceLogAutoScroll;
		}
		void Balance_StatusUpdated()
		{
			ShowBalance( xLabelBalance );
			if( enableLoggingToolStripMenuItem.Checked )
			{
				// In debugger mode the average weight is appended using the pattern 0.####, so
				// 12.34567 is written as 12.3457.
				listBoxLog.Items.Add( Balance.Text + ( User.IsDebugger ? "    {0:0.####}".F( Balance.GetAverageWeight ) : "" ) );
				// Caps the log at 1000 lines by dropping the oldest entry once the 1001st is
				// added.
				if( listBoxLog.Items.Count > 1000 )
					listBoxLog.Items.RemoveAt( 0 );
				if( autoscrollToolStripMenuItem.Checked )
					listBoxLog.SelectedIndex = listBoxLog.Items.Count - 1;
			}
		}
		/// <summary>
		/// Shows the balance reading and status in a label (also used by FormStatus).
		/// </summary>
		internal static void ShowBalance( XLabel label )
		{
			// The tooltip always carries the raw Balance.Text, whatever text the switch below
			// shows.
			label.Tooltip = Balance.Text;
			// Blank clears the text but keeps the previous colour, and a status not listed here
			// leaves the label unchanged.
			switch( Balance.GetStatus )
			{
				case Balance.Status.Unknown:
					label.Text = Msg.FormBalance.Offline;
					label.ForeColor = Color.Red;
					break;
				case Balance.Status.Blank:
					label.Text = "";
					break;
				case Balance.Status.Unstable:
					label.Text = App.Str4( Balance.Weight );
					label.ForeColor = SystemColors.ControlText;
					break;
				case Balance.Status.Stable:
					label.Text = App.Str4( Balance.Weight );
					label.ForeColor = Color.Green;
					break;
				case Balance.Status.NotReady:
					label.Text = Msg.FormBalance.NotReady;
					label.ForeColor = Color.Gray;
					break;
				case Balance.Status.Error:
					label.Text = Msg.FormBalance.Error;
					label.ForeColor = Color.Red;
					break;
				case Balance.Status.CalibrateStart:
					label.Text = Msg.FormBalance.CalibrateStart;
					label.ForeColor = SystemColors.ControlText;
					break;
				case Balance.Status.CalibratePrompt:
					label.Text = Msg.FormBalance.CalibratePrompt;
					label.ForeColor = SystemColors.ControlText;
					break;
				case Balance.Status.CalibrateProgress:
					label.Text = Msg.FormBalance.CalibrateProgress;
					label.ForeColor = SystemColors.ControlText;
					break;
				case Balance.Status.CalibrateEnd:
					label.Text = Msg.FormBalance.CalibrateEnd;
					label.ForeColor = SystemColors.ControlText;
					break;
			}
		}
		private void enableLoggingToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// Flips the check and stores it in the config in one assignment, so the saved setting
			// and the menu stay equal.
			Config.Instance.FormBalanceLogEnabled = enableLoggingToolStripMenuItem.Checked = !enableLoggingToolStripMenuItem.Checked;
		}
		private void autoscrollToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Config.Instance.FormBalanceLogAutoScroll = autoscrollToolStripMenuItem.Checked = !autoscrollToolStripMenuItem.Checked;
		}
		private void clearToolStripMenuItem_Click( object sender, EventArgs e )
		{
			listBoxLog.Items.Clear();
		}
		private void saveToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// A failure opening or writing the file is caught below and passed to Error.Log
			// instead of reaching the user.
			try
			{
				var sfd = new SaveFileDialog();
				sfd.DefaultExt = "log";
				sfd.Filter = string.Format( "{0} (*.log)|*.log|{1} (*.*)|*.*", Msg.File.Log, Msg.File.All );
				sfd.RestoreDirectory = true;
				sfd.FileName = "balance.log";
				sfd.InitialDirectory = App.PathLog;
				if( sfd.ShowDialog() == DialogResult.OK )
				{
					using( var sw = new StreamWriter( sfd.FileName ) )
					{
						// The header carries the save time as day.month.year
						// hours.minutes.seconds, followed by a blank line and one line per log
						// entry.
						sw.WriteLine( "BalanceLog made: " + DateTime.Now.ToString( "dd.MM.yyyy HH.mm.ss" ) );
						sw.WriteLine();
						for( int i = 0; i < listBoxLog.Items.Count; i++ )
							sw.WriteLine( listBoxLog.Items[i].ToString() );
					}
				}
			}
			catch( Exception ex )
			{
				Error.Log( "FormBalance.BalanceLog", ex );
			}
		}
		private void xButtonTare_Click( object sender, EventArgs e )
		{
			Balance.Tare();
		}
		private void xButtonCalibrate_Click( object sender, EventArgs e )
		{
			Balance.Calibrate();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			// Without this, the static Balance event would keep a reference to the disposed form
			// and keep calling its handler.
			if( disposing )
				Balance.StatusUpdated -= Balance_StatusUpdated;
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBoxLog = new System.Windows.Forms.ListBox();
			this.xContextMenuStripLog = new XContextMenuStrip( this.components );
			this.enableLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoscrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.xTableLayoutPanel = new Elrivio.XTableLayoutPanel();
			this.xLabelBalance = new Elrivio.XLabel();
			this.xButtonTare = new Elrivio.XButton();
			this.xButtonCalibrate = new Elrivio.XButton();
			this.xContextMenuStripLog.SuspendLayout();
			this.xTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBoxLog
			// 
			this.listBoxLog.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top
							| System.Windows.Forms.AnchorStyles.Bottom )
							| System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.xTableLayoutPanel.SetColumnSpan( this.listBoxLog, 3 );
			this.listBoxLog.ContextMenuStrip = this.xContextMenuStripLog;
			this.listBoxLog.FormattingEnabled = true;
			this.listBoxLog.IntegralHeight = false;
			this.listBoxLog.Location = new System.Drawing.Point( 0, 43 );
			this.listBoxLog.Margin = new System.Windows.Forms.Padding( 0 );
			this.listBoxLog.Name = "listBoxLog";
			this.listBoxLog.Size = new System.Drawing.Size( 298, 141 );
			this.listBoxLog.TabIndex = 2;
			// 
			// xContextMenuStripLog
			// 
			this.xContextMenuStripLog.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.enableLoggingToolStripMenuItem,
            this.autoscrollToolStripMenuItem,
            this.toolStripSeparator1,
            this.clearToolStripMenuItem,
            this.saveToolStripMenuItem} );
			this.xContextMenuStripLog.Name = "xContextMenuStripLog";
			this.xContextMenuStripLog.Size = new System.Drawing.Size( 154, 98 );
			// 
			// enableLoggingToolStripMenuItem
			// 
			this.enableLoggingToolStripMenuItem.Name = "enableLoggingToolStripMenuItem";
			this.enableLoggingToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
			this.enableLoggingToolStripMenuItem.Text = "Enable logging";
			this.enableLoggingToolStripMenuItem.ToolTipText = "Enable/disable logging";
			this.enableLoggingToolStripMenuItem.Click += new System.EventHandler( this.enableLoggingToolStripMenuItem_Click );
			// 
			// autoscrollToolStripMenuItem
			// 
			this.autoscrollToolStripMenuItem.Name = "autoscrollToolStripMenuItem";
			this.autoscrollToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
			this.autoscrollToolStripMenuItem.Text = "Auto-scroll";
			this.autoscrollToolStripMenuItem.ToolTipText = "Automatically scroll to the last item";
			this.autoscrollToolStripMenuItem.Click += new System.EventHandler( this.autoscrollToolStripMenuItem_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 150, 6 );
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			this.clearToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
			this.clearToolStripMenuItem.Text = "Clear";
			this.clearToolStripMenuItem.ToolTipText = "Erase log content";
			this.clearToolStripMenuItem.Click += new System.EventHandler( this.clearToolStripMenuItem_Click );
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
			this.saveToolStripMenuItem.Text = "Save ...";
			this.saveToolStripMenuItem.ToolTipText = "Save log as a text";
			this.saveToolStripMenuItem.Click += new System.EventHandler( this.saveToolStripMenuItem_Click );
			// 
			// xTableLayoutPanel
			// 
			this.xTableLayoutPanel.ColumnCount = 3;
			this.xTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.xTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.xTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.xTableLayoutPanel.Controls.Add( this.xLabelBalance, 0, 0 );
			this.xTableLayoutPanel.Controls.Add( this.listBoxLog, 0, 2 );
			this.xTableLayoutPanel.Controls.Add( this.xButtonTare, 0, 1 );
			this.xTableLayoutPanel.Controls.Add( this.xButtonCalibrate, 1, 1 );
			this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xTableLayoutPanel.Location = new System.Drawing.Point( 3, 23 );
			this.xTableLayoutPanel.Name = "xTableLayoutPanel";
			this.xTableLayoutPanel.RowCount = 3;
			this.xTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
			this.xTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
			this.xTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.xTableLayoutPanel.Size = new System.Drawing.Size( 298, 184 );
			this.xTableLayoutPanel.TabIndex = 4;
			// 
			// xLabelBalance
			// 
			this.xLabelBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.xTableLayoutPanel.SetColumnSpan( this.xLabelBalance, 3 );
			this.xLabelBalance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xLabelBalance.Location = new System.Drawing.Point( 0, 0 );
			this.xLabelBalance.Margin = new System.Windows.Forms.Padding( 0 );
			this.xLabelBalance.MinimumSize = new System.Drawing.Size( 2, 20 );
			this.xLabelBalance.Name = "xLabelBalance";
			this.xLabelBalance.Size = new System.Drawing.Size( 298, 20 );
			this.xLabelBalance.TabIndex = 5;
			this.xLabelBalance.Text = "#";
			this.xLabelBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xButtonTare
			// 
			this.xButtonTare.Location = new System.Drawing.Point( 0, 20 );
			this.xButtonTare.Margin = new System.Windows.Forms.Padding( 0 );
			this.xButtonTare.Name = "xButtonTare";
			this.xButtonTare.Size = new System.Drawing.Size( 75, 23 );
			this.xButtonTare.TabIndex = 5;
			this.xButtonTare.Text = "Tare";
			this.xButtonTare.Tooltip = "Tare balance";
			this.xButtonTare.UseVisualStyleBackColor = true;
			this.xButtonTare.Click += new System.EventHandler( this.xButtonTare_Click );
			// 
			// xButtonCalibrate
			// 
			this.xButtonCalibrate.Location = new System.Drawing.Point( 75, 20 );
			this.xButtonCalibrate.Margin = new System.Windows.Forms.Padding( 0 );
			this.xButtonCalibrate.Name = "xButtonCalibrate";
			this.xButtonCalibrate.Size = new System.Drawing.Size( 75, 23 );
			this.xButtonCalibrate.TabIndex = 5;
			this.xButtonCalibrate.Text = "Calibrate";
			this.xButtonCalibrate.Tooltip = "Start balance calibration";
			this.xButtonCalibrate.UseVisualStyleBackColor = true;
			this.xButtonCalibrate.Click += new System.EventHandler( this.xButtonCalibrate_Click );
			// 
			// FormBalance
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 304, 210 );
			this.Controls.Add( this.xTableLayoutPanel );
			this.MinimumSize = new System.Drawing.Size( 164, 66 );
			this.Name = "FormBalance";
			this.Text = "Balance";
			this.xContextMenuStripLog.ResumeLayout( false );
			this.xTableLayoutPanel.ResumeLayout( false );
			this.xTableLayoutPanel.PerformLayout();
			this.ResumeLayout( false );
		}
		private ListBox listBoxLog;
		private XTableLayoutPanel xTableLayoutPanel;
		private XButton xButtonTare;
		private XButton xButtonCalibrate;
		private XContextMenuStrip xContextMenuStripLog;
		private ToolStripMenuItem enableLoggingToolStripMenuItem;
		private ToolStripMenuItem autoscrollToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem clearToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private XLabel xLabelBalance;
		private System.ComponentModel.IContainer components = null;
	}
}
