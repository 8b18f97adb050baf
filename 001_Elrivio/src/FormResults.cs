/*
 * Shows the crucibles of Analyse.BrowseResult in a grouped list and rebuilds it whenever Analyse
 * reports that a calculation finished or that crucibles changed. Recreate builds the columns and
 * groups from the current procedure and then calls FillCrucibles, which turns each crucible into a
 * row whose Tag holds the Crucible itself. Selection, editing and SelectionChangedEvent all read
 * crucibles back from those rows. Edits made here, through the ID dialog or Alt+digit keys, change
 * the Crucible object and then call Analyse.OnCrucibleModified. The last constructed form is kept
 * in a static field, and the static CanSelectApplication property depends on it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Elrivio
{
	/// <summary>
	/// Form with results of last analysis.
	/// </summary>
	public class FormResults : FormChild
	{
		/// <summary>
		/// Prefix joined with a digit 0 to 9 to form group keys, so crucible group 3 maps to
		/// "group3".
		/// </summary>
		private const string GroupGroup = "group";
		private const string GroupReference = "reference";
		private const string GroupEmpty = "empty";
		private const string ImageEmpty = "empty";
		private const string ImageJunk = "junk";
		private const string ImageSample = "sample";
		private ErrorProvider errorProvider;
		private Timer timerError;
		private XListView xListViewCrucibles;
		private XTableLayoutPanel xTableLayoutPanel;
		private XButton xButtonApplication;
		private XButton xButtonID;
		private XButton xButtonReport;
		private XButton xButtonExport;
		private XLabel xLabelApplication;
		private XBusy xBusy;
		private XContextMenuStrip xContextMenuStripReport;
		private ToolStripMenuItem toolStripMenuItemText;
		private ToolStripMenuItem toolStripMenuItemStandard;
		private IContainer components = null;
		/// <summary>
		/// Set by the constructor; CanSelectApplication reads it, so the form must be constructed
		/// before that property is used.
		/// </summary>
		private static FormResults _instance = null;
		
		/// <summary>
		/// Selection changed delegate.
		/// </summary>
		public delegate void SelectionChangedDelegate(List<int> selected);
		/// <summary>
		/// Selection changed event raised after selecion has changed.
		/// </summary>
		public static event SelectionChangedDelegate SelectionChangedEvent;

		/// <summary>
		/// Is can select application
		/// </summary>
		public static bool CanSelectApplication
		{
			// Enables or disables the procedure button of the last constructed form.
			get { return _instance.xButtonApplication.Enabled; }
			set { _instance.xButtonApplication.Enabled = value; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public FormResults()
		{
			InitializeComponent();
			_instance = this;
			Lng.ParentAdd(this, components);
			// When App.IsLng is false, the constructor stops after language registration, so
			// icons, list images, the first Recreate and the Analyse subscriptions are all
			// skipped.
			if (!App.IsLng) return;
			Help.Subscribe(this);
			Icon = Res.CreateIcon("Forms.results.ico");
			xButtonApplication.Image = Res.GetImage("Forms.applications.ico");
			xButtonID.Image = Res.GetImage("Buttons.edit.ico");
			xButtonReport.Image = Res.GetImage("Buttons.report.ico");
			xButtonExport.Image = Res.GetImage("Buttons.export.ico");		
			xListViewCrucibles.SmallImageList = new ImageList();
			// The key matches the one FillCrucibles assigns to crucibles that have a crucible
			// weight but no sample.
			xListViewCrucibles.SmallImageList.Images.Add(ImageEmpty, Res.GetImage("Crucibles.empty.ico"));
			xListViewCrucibles.SmallImageList.Images.Add(ImageJunk, Res.GetImage("Crucibles.junk.ico"));
			xListViewCrucibles.SmallImageList.Images.Add(ImageSample, Res.GetImage("Crucibles.sample.ico"));
			Recreate();
			Analyse.CalculationStarted += Analyse_CalculationStarted;
			Analyse.CalculationFinished += Analyse_CalculationFinished;
			Analyse.CruciblesModified += Analyse_CruciblesModified;
		}

		/// <summary>
		/// Crucibles are modifide, update instantly.
		/// </summary>
		private void Analyse_CruciblesModified()
		{
			// Selection and focus are saved as row indices, because Recreate replaces every row
			// object.
			xListViewCrucibles.BeginUpdate();
			List<int> selectedIndices = new List<int>(xListViewCrucibles.SelectedIndices.OfType<int>());
			int focusedIndex = (xListViewCrucibles.FocusedItem == null) ? -1 : xListViewCrucibles.FocusedItem.Index;
			Recreate();
			foreach (int selectedIndex in selectedIndices)
			{
				// Indices past the end of the rebuilt list are dropped; with 8 rows, a saved index
				// 9 is not restored.
				if (selectedIndex < xListViewCrucibles.Items.Count)
					xListViewCrucibles.SelectedIndices.Add(selectedIndex);
			}
			xListViewCrucibles.EndUpdate();
			// Focus is restored after EndUpdate, and only if the saved row still exists.
			if (focusedIndex >= 0 && focusedIndex < xListViewCrucibles.Items.Count)
				xListViewCrucibles.FocusedItem = xListViewCrucibles.Items[focusedIndex];
			// Called by hand so subscribers receive the positions of the restored selection.
			xListViewCrucibles_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Calculation started.
		/// </summary>
		void Analyse_CalculationStarted()
		{
			xBusy.Running = true;
		}

		/// <summary>
		/// Calculation finished
		/// </summary>
		void Analyse_CalculationFinished()
		{
			xBusy.Running = false;
			// Only the rows are refilled here, because the columns do not change when results are
			// recalculated.
			xListViewCrucibles.BeginUpdate();
			List<int> selectedIndices = new List<int>(xListViewCrucibles.SelectedIndices.OfType<int>());
			FillCrucibles();
			foreach (int selectedIndex in selectedIndices)
				if (selectedIndex < xListViewCrucibles.Items.Count)
					xListViewCrucibles.SelectedIndices.Add(selectedIndex);
			xListViewCrucibles.EndUpdate();
		}

		/// <summary>
		/// Show error for action.
		/// </summary>
		private void Error(Control control, string error)
		{
			timerError.Stop();
			errorProvider.Clear();
			// The negative padding draws the error icon over the control's own edge.
			errorProvider.SetIconPadding(control, -17);
			errorProvider.SetError(control, error);
			// Restarting the timer gives the newest error the full 4000 ms interval before
			// timerError_Tick clears it.
			timerError.Start();
		}

		/// <summary>
		/// Recreate form with new results.
		/// </summary>
		private void Recreate()
		{
			// Removes the items and columns, because the result columns depend on the procedure,
			// which may have changed.
			xListViewCrucibles.Clear();
			xListViewCrucibles.Columns.Add(Msg.Crucible.Position);
			xListViewCrucibles.Columns.Add(Msg.Crucible.Id);
			xListViewCrucibles.Columns.Add(Msg.Crucible.WeightSample);
			if (Analyse.BrowseResult.Procedure != null)
			{
				foreach (Procedure.Result result in Analyse.BrowseResult.Procedure.Results)
					xListViewCrucibles.Columns.Add(result.Name);
			}
			// An empty trailing column follows Position, ID, sample weight and one column per
			// procedure result.
			xListViewCrucibles.Columns.Add("");
			for (int g = 0; g < 10; g++)
				AddGroup(GroupGroup + g.ToString(), Msg.FormResults.Groups.Group + " " + g.ToString());
			AddGroup(GroupReference, Msg.FormResults.Groups.Reference);
			AddGroup(GroupEmpty, Msg.FormResults.Groups.Empty);
			FillCrucibles();
		}

		/// <summary>
		/// Add new group.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="name"></param>
		private void AddGroup(string id, string name)
		{
			// FillCrucibles looks groups up with Groups[key], which matches on Name.
			ListViewGroup listViewGroup = new ListViewGroup(id, name);
			listViewGroup.Name = id;
			listViewGroup.HeaderAlignment = HorizontalAlignment.Center;
			xListViewCrucibles.Groups.Add(listViewGroup);
		}

		/// <summary>
		/// Fill crucibles view.
		/// </summary>
		private void FillCrucibles()
		{
			xLabelApplication.Text = Analyse.BrowseResult.ProcedureName;
			if (Analyse.BrowseResult.Procedure != null)
			{
				// The tooltip is the procedure note, then a stage count line with one "name
				// note" line per stage, then the same for results; if there is no procedure, the
				// previous tooltip stays.
				string tooltip = string.Format("{0}\n\n{1} ({2}):", Analyse.BrowseResult.Procedure.Note, Msg.FormResults.Tip.Stages, Analyse.BrowseResult.Procedure.Stages.Length);
				foreach (Procedure.Stage stage in Analyse.BrowseResult.Procedure.Stages)
					tooltip += string.Format("\n{0}   {1}", stage.Name, stage.Note);
				tooltip += string.Format("\n\n{0} ({1}):", Msg.FormResults.Tip.Results, Analyse.BrowseResult.Procedure.Results.Length);
				foreach (Procedure.Result result in Analyse.BrowseResult.Procedure.Results)
					tooltip += string.Format("\n{0}   {1}", result.Name, result.Note);
				xLabelApplication.Tooltip = tooltip;
			}
			List<ListViewItem> items = new List<ListViewItem>();
			if (Analyse.BrowseResult.Crucibles != null)
			{
				// Rows follow crucible position order, not the order of the collection; position 7
				// is shown as "07".
				foreach (Crucible crucible in Analyse.BrowseResult.Crucibles.ToList().OrderBy(item => item.Position))
				{
					ListViewItem item = new ListViewItem(crucible.Position.ToString("00"));
					items.Add(item);
					item.Tag = crucible;
					// Empty takes precedence over reference, and reference takes precedence over
					// the numbered group.
					if (crucible.IsEmpty) item.Group = xListViewCrucibles.Groups[GroupEmpty];
					else 
					{
						if (crucible.IsRef) item.Group = xListViewCrucibles.Groups[GroupReference];
						else item.Group = xListViewCrucibles.Groups[GroupGroup + crucible.Group.ToString()];
					}
					item.SubItems.Add(crucible.Id);
					// Image choice in order: junk first, then sample when the first weight is
					// non-zero, then the empty image when only the crucible weight is non-zero,
					// and otherwise no image.
					if (crucible.Junk) item.ImageKey = ImageJunk;
					else if (!crucible.IsEmpty && crucible.Weights[0] != 0) item.ImageKey = ImageSample;
					else if (crucible.WeightCrucible != 0) item.ImageKey = ImageEmpty;
					// Reference rows show only position and ID, with no weight or result cells.
					if (!crucible.IsRef)
					{
						item.SubItems.Add(crucible.IsEmpty ? "" : App.Str5(crucible.Weights[0]));
						if (crucible.Results != null)
						{
							for (int r = 0; r < crucible.Results.Length; r++)
								item.SubItems.Add(double.IsNaN(crucible.Results[r]) ? "" : Analyse.BrowseResult.Procedure.Results[r].FormatResult(crucible.Results[r]));
						}
					}
				}
				// Rows are built first and swapped in at once, so the list is never left half
				// filled.
				xListViewCrucibles.Items.Clear();
				xListViewCrucibles.Items.AddRange(items.ToArray());
			}
			else xListViewCrucibles.Items.Clear();
			xListViewCrucibles.SizeContent();
		}

		#region Events

		/// <summary>
		/// Restore timer.
		/// </summary>
		private void timerError_Tick(object sender, EventArgs e)
		{
			timerError.Stop();
			errorProvider.Clear();
		}

		/// <summary>
		/// Double click - use as click on ID button.
		/// </summary>
		private void xListViewCrucibles_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			xButtonID.PerformClick();
		}

		/// <summary>
		/// Selected index changed - invoke event if possible.
		/// </summary>
		private void xListViewCrucibles_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Sends crucible positions, not row indices, taken from the Crucible in each row's
			// Tag.
			if (SelectionChangedEvent != null)
				SelectionChangedEvent(
					new List<int>(xListViewCrucibles.SelectedIndices.OfType<int>().Select(index => (xListViewCrucibles.Items[index].Tag as Crucible).Position)));
		}

		/// <summary>
		/// Quick edit of groups and IDs.
		/// </summary>
		private void xListViewCrucibles_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				xButtonID.PerformClick();
			// Alt+digit moves the first selected crucible to that group; other Alt keys leave it
			// unchanged.
			if (e.Alt)
			{
				if (xListViewCrucibles.SelectedItems.Count == 0) return;
				Crucible crucible = xListViewCrucibles.SelectedItems[0].Tag as Crucible;
				int oldCrucibleGroup = crucible.Group;
				switch (e.KeyCode)
				{
					case Keys.D0: crucible.Group = 0; break;
					case Keys.D1: crucible.Group = 1; break;
					case Keys.D2: crucible.Group = 2; break;
					case Keys.D3: crucible.Group = 3; break;
					case Keys.D4: crucible.Group = 4; break;
					case Keys.D5: crucible.Group = 5; break;
					case Keys.D6: crucible.Group = 6; break;
					case Keys.D7: crucible.Group = 7; break;
					case Keys.D8: crucible.Group = 8; break;
					case Keys.D9: crucible.Group = 9; break;
				}
				// Analyse is told only when the group actually changed.
				if (crucible.Group != oldCrucibleGroup) Analyse.OnCrucibleModified();
			}
		}

		/// <summary>
		/// Select application.
		/// </summary>
		private void xButtonApplication_Click(object sender, EventArgs e)
		{
			XContextMenuStrip menu = new XContextMenuStrip();
			foreach (string procedureName in Procedure.Enumerate())
			{
				// Names whose procedure deserializes to null get no menu entry.
				Procedure procedure = Procedure.Deserialize(procedureName);
				if (procedure != null)
					menu.AddItem(procedureName, procedure.Note, Item_Click, true, Analyse.Result != null && procedureName == Analyse.Result.ProcedureName);
			}
			menu.Show(xButtonApplication, 0, 0);
		}

		/// <summary>
		/// Procedure selected.
		/// </summary>
		private void Item_Click(object sender, EventArgs e)
		{
			// The menu item text is the procedure name, and Recreate then rebuilds the columns for
			// its results.
			Analyse.AssignProcedure((sender as ToolStripItem).Text);
			Recreate();
		}

		/// <summary>
		/// Edit crucible ID and group.
		/// </summary>
		private void xButtonID_Click(object sender, EventArgs e)
		{
			if (xListViewCrucibles.SelectedItems.Count == 0)
			{
				Error(xButtonID, Msg.FormResults.Error.SelectNone);
				return;
			}
			Crucible crucible = xListViewCrucibles.SelectedItems[0].Tag as Crucible;
			// Only the first selected crucible is edited, and its values change only if the dialog
			// returns OK.
			if (FormEditId.Show(crucible.Position, crucible.Id, crucible.Group) == DialogResult.OK)
			{
				crucible.Id = FormEditId.GetId;
				crucible.Group = FormEditId.GetGroup;
				Analyse.OnCrucibleModified();
			}
		}

		/// <summary>
		/// Export results.
		/// </summary>
		private void xButtonExport_Click(object sender, EventArgs e)
		{
			LIMS.DoExport(true);
		}

		/// <summary>
		/// Show procedure description.
		/// </summary>
		private void xLabelApplication_Click(object sender, EventArgs e)
		{
			FormMsg.Show(xLabelApplication.Tooltip);
		}

		/// <summary>
		/// Show report menu.
		/// </summary>
		private void xButtonReport_Click(object sender, EventArgs e)
		{
			xContextMenuStripReport.Show(xButtonReport, 0, 0);
		}

		/// <summary>
		/// Text result in notepad.
		/// </summary>
		private void toolStripMenuItemText_Click(object sender, EventArgs e)
		{
			Report.PrintResultsNotepad(false);
		}

		/// <summary>
		/// Standard result.
		/// </summary>
		private void toolStripMenuItemStandard_Click(object sender, EventArgs e)
		{
			Pdf.Results();
		}

		#endregion

		/// <summary>
		/// Dispose resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.xListViewCrucibles = new XListView();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.timerError = new System.Windows.Forms.Timer(this.components);
			this.xTableLayoutPanel = new XTableLayoutPanel();
			this.xBusy = new XBusy();
			this.xButtonApplication = new XButton();
			this.xButtonExport = new XButton();
			this.xButtonReport = new XButton();
			this.xButtonID = new XButton();
			this.xLabelApplication = new XLabel();
			this.xContextMenuStripReport = new XContextMenuStrip(this.components);
			this.toolStripMenuItemText = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemStandard = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.xTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xBusy)).BeginInit();
			this.xContextMenuStripReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// xListViewCrucibles
			// 
			this.xTableLayoutPanel.SetColumnSpan(this.xListViewCrucibles, 6);
			this.xListViewCrucibles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xListViewCrucibles.Location = new System.Drawing.Point(0, 0);
			this.xListViewCrucibles.Margin = new System.Windows.Forms.Padding(0);
			this.xListViewCrucibles.Name = "xListViewCrucibles";
			this.xListViewCrucibles.Size = new System.Drawing.Size(624, 417);
			this.xListViewCrucibles.TabIndex = 0;
			this.xListViewCrucibles.UseCompatibleStateImageBehavior = false;
			this.xListViewCrucibles.SelectedIndexChanged += new System.EventHandler(this.xListViewCrucibles_SelectedIndexChanged);
			this.xListViewCrucibles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xListViewCrucibles_KeyDown);
			this.xListViewCrucibles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xListViewCrucibles_MouseDoubleClick);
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
			// xTableLayoutPanel
			// 
			this.xTableLayoutPanel.ColumnCount = 6;
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.xTableLayoutPanel.Controls.Add(this.xBusy, 2, 1);
			this.xTableLayoutPanel.Controls.Add(this.xButtonApplication, 1, 1);
			this.xTableLayoutPanel.Controls.Add(this.xListViewCrucibles, 0, 0);
			this.xTableLayoutPanel.Controls.Add(this.xButtonExport, 5, 1);
			this.xTableLayoutPanel.Controls.Add(this.xButtonReport, 4, 1);
			this.xTableLayoutPanel.Controls.Add(this.xButtonID, 3, 1);
			this.xTableLayoutPanel.Controls.Add(this.xLabelApplication, 0, 1);
			this.xTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
			this.xTableLayoutPanel.Name = "xTableLayoutPanel";
			this.xTableLayoutPanel.RowCount = 2;
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.Size = new System.Drawing.Size(624, 440);
			this.xTableLayoutPanel.TabIndex = 0;
			// 
			// xBusy
			// 
			this.xBusy.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.xBusy.Location = new System.Drawing.Point(373, 417);
			this.xBusy.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xBusy.Name = "xBusy";
			this.xBusy.Running = false;
			this.xBusy.Size = new System.Drawing.Size(23, 23);
			this.xBusy.TabIndex = 1;
			this.xBusy.TabStop = false;
			// 
			// xButtonApplication
			// 
			this.xButtonApplication.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.xButtonApplication.Location = new System.Drawing.Point(20, 417);
			this.xButtonApplication.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonApplication.Name = "xButtonApplication";
			this.xButtonApplication.Size = new System.Drawing.Size(75, 23);
			this.xButtonApplication.TabIndex = 1;
			this.xButtonApplication.Text = "Application";
			this.xButtonApplication.Tooltip = "Select application";
			this.xButtonApplication.UseVisualStyleBackColor = true;
			this.xButtonApplication.Click += new System.EventHandler(this.xButtonApplication_Click);
			// 
			// xButtonExport
			// 
			this.xButtonExport.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.xButtonExport.Location = new System.Drawing.Point(549, 417);
			this.xButtonExport.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonExport.Name = "xButtonExport";
			this.xButtonExport.Size = new System.Drawing.Size(75, 23);
			this.xButtonExport.TabIndex = 4;
			this.xButtonExport.Text = "Export";
			this.xButtonExport.Tooltip = "Export results";
			this.xButtonExport.UseVisualStyleBackColor = true;
			this.xButtonExport.Click += new System.EventHandler(this.xButtonExport_Click);
			// 
			// xButtonReport
			// 
			this.xButtonReport.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.xButtonReport.Location = new System.Drawing.Point(474, 417);
			this.xButtonReport.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonReport.Name = "xButtonReport";
			this.xButtonReport.Size = new System.Drawing.Size(75, 23);
			this.xButtonReport.TabIndex = 3;
			this.xButtonReport.Text = "Report ...";
			this.xButtonReport.Tooltip = "Generate report";
			this.xButtonReport.UseVisualStyleBackColor = true;
			this.xButtonReport.Click += new System.EventHandler(this.xButtonReport_Click);
			// 
			// xButtonID
			// 
			this.xButtonID.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.xButtonID.Location = new System.Drawing.Point(399, 417);
			this.xButtonID.Margin = new System.Windows.Forms.Padding(0);
			this.xButtonID.Name = "xButtonID";
			this.xButtonID.Size = new System.Drawing.Size(75, 23);
			this.xButtonID.TabIndex = 2;
			this.xButtonID.Text = "ID";
			this.xButtonID.Tooltip = "Edit ID";
			this.xButtonID.UseVisualStyleBackColor = true;
			this.xButtonID.Click += new System.EventHandler(this.xButtonID_Click);
			// 
			// xLabelApplication
			// 
			this.xLabelApplication.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.xLabelApplication.Location = new System.Drawing.Point(3, 421);
			this.xLabelApplication.MinimumSize = new System.Drawing.Size(14, 14);
			this.xLabelApplication.Name = "xLabelApplication";
			this.xLabelApplication.Size = new System.Drawing.Size(14, 14);
			this.xLabelApplication.TabIndex = 4;
			this.xLabelApplication.Text = "#";
			this.xLabelApplication.Click += new System.EventHandler(this.xLabelApplication_Click);
			// 
			// xContextMenuStripReport
			// 
			this.xContextMenuStripReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemText,
			this.toolStripMenuItemStandard});
			this.xContextMenuStripReport.Name = "xContextMenuStripReport";
			this.xContextMenuStripReport.Size = new System.Drawing.Size(122, 48);
			// 
			// toolStripMenuItemText
			// 
			this.toolStripMenuItemText.Name = "toolStripMenuItemText";
			this.toolStripMenuItemText.Size = new System.Drawing.Size(121, 22);
			this.toolStripMenuItemText.Text = "Text";
			this.toolStripMenuItemText.ToolTipText = "Text report";
			this.toolStripMenuItemText.Click += new System.EventHandler(this.toolStripMenuItemText_Click);
			// 
			// toolStripMenuItemStandard
			// 
			this.toolStripMenuItemStandard.Name = "toolStripMenuItemStandard";
			this.toolStripMenuItemStandard.Size = new System.Drawing.Size(121, 22);
			this.toolStripMenuItemStandard.Text = "Standard";
			this.toolStripMenuItemStandard.ToolTipText = "Generate standard report";
			this.toolStripMenuItemStandard.Click += new System.EventHandler(this.toolStripMenuItemStandard_Click);
			// 
			// FormResults
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(630, 466);
			this.Controls.Add(this.xTableLayoutPanel);
			this.MinimumSize = new System.Drawing.Size(524, 200);
			this.Name = "FormResults";
			this.Text = "Results";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.xTableLayoutPanel.ResumeLayout(false);
			this.xTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xBusy)).EndInit();
			this.xContextMenuStripReport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
