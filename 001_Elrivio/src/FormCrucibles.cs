/*
 * Shows the crucible positions of the current analysis and lets the user add, delete, fill, import
 * or ignore crucibles. The constructor records the form as the static instance, loads icons and
 * saved checkbox states, subscribes to Analyse.CruciblesModified and ElrivioCom.StatusUpdated, and
 * draws once. Button handlers change Analyse.Result and then call Analyse.CalculateResults or
 * Analyse.OnCrucibleModified, while drawing reads Analyse.BrowseResult. The editing controls start
 * hidden and become visible only through the static Weighing and Ignore setters, which the
 * Ctrl+right-click debugger menu calls. Errors appear beside the offending button and a 4-second
 * timer clears them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elrivio
{
	public partial class FormCrucibles : FormChild
	{
		/// <summary>
		/// Set by the most recent constructor; the static setters below act on it, so a form must
		/// exist before they are used.
		/// </summary>
		private static FormCrucibles _instance = null;

		#region Debugger tests

		/// <summary>
		/// Write-only switch that shows or hides both checkboxes and the add, delete, fill and
		/// import buttons together.
		/// </summary>
		public static bool Weighing
		{
			set
			{
				_instance.xCheckBoxGenerateID.Visible = _instance.xCheckBoxEvenly.Visible = value;
				_instance.xButtonAdd.Visible = _instance.xButtonDelete.Visible = _instance.xButtonFill.Visible = _instance.xButtonImport.Visible = value;
			}
		}

		public static bool Ignore { set { _instance.xButtonIgnore.Visible = value; } }

		#endregion

		public FormCrucibles()
		{
			InitializeComponent();
			_instance = this;
			// Runs before the App.IsLng check; when IsLng is false the constructor returns here,
			// leaving icons, saved settings and event subscriptions unset.
			Lng.ParentAdd(this, components);
			if (!App.IsLng)
				return;
			Help.Subscribe(this);

			Icon = Res.CreateIcon("Forms.crucibles.ico");
			xButtonAdd.Image = Res.GetImage("Buttons.add.ico");
			xButtonDelete.Image = Res.GetImage("Buttons.delete.ico");
			xButtonFill.Image = Res.GetImage("Buttons.fill.ico");
			xButtonImport.Image = Res.GetImage("Buttons.import.ico");
			xButtonIgnore.Image = Res.GetImage("Buttons.cancel.ico");
			xCheckBoxGenerateID.Checked = Config.Instance.FormCruciblesGenerateID;
			xCheckBoxEvenly.Checked = Config.Instance.FormCruciblesEvenly;
			Analyse.CruciblesModified += Analyse_CruciblesModified;
			ElrivioCom.StatusUpdated += ElrivioCom_StatusUpdated;
			Analyse_CruciblesModified();
		}

		#region Control handling

		/// <summary>
		/// Only one error is shown at a time: stopping the timer and clearing first gives each new
		/// message the full 4 seconds.
		/// </summary>
		private void Error(Control control, string error)
		{
			timerError.Stop();
			errorProvider.Clear();
			errorProvider.SetIconPadding(control, -17); // -17 is to make the icon just a little bit more to the left to avoid intersection with the button border line
			errorProvider.SetError(control, error);
			timerError.Start();
		}

		/// <summary>
		/// Adds one empty crucible at a free position; if no position qualifies, nothing is added.
		/// </summary>
		private void AddCrucible()
		{
			if (xCheckBoxEvenly.Checked)
			{
				// Position 1 counts as occupied at the start, and any free run after the last
				// occupied position is not measured.
				int longestSequence = -1, longestSequenceStart = 1;
				int current = 1, lastOccupied = 1;
				while (current <= 20)
				{
					foreach (var crcb in Analyse.Result.Crucibles)
						if (crcb.Position == current)
						{
							if (current - lastOccupied > longestSequence)
							{
								longestSequence = current - lastOccupied;
								longestSequenceStart = lastOccupied;
							}
							lastOccupied = current;
							break;
						}
					++current;
				}
				// Picks the middle of the longest gap. Example: crucibles at 1 and 11 give a gap
				// of 10 starting at 1, so 1 + 10/2 = 6. With no crucibles, longestSequence stays
				// -1 and -1/2 truncates to 0, giving position 1.
				Analyse.AddEmptyCrucible(longestSequenceStart + longestSequence / 2);
			}
			else
			{
				// Takes the lowest free position, searching 1 through 19 in order.
				for (int i = 1; i < 20; i++)
				{
					bool found = false;
					foreach (var crcb in Analyse.Result.Crucibles)
						if (crcb.Position == i)
						{
							found = true;
							break;
						}
					if (!found)
					{
						Analyse.AddEmptyCrucible(i);
						break;
					}
				}
			}
		}

		private void Analyse_CruciblesModified()
		{
			// Editing is enabled only while the browsed result is the same object as the current
			// result.
			xTableLayoutPanelButtons.Enabled = xCheckBoxGenerateID.Enabled = xCheckBoxEvenly.Enabled = Analyse.BrowseResult == Analyse.Result;
			xCrucibles.Clear();
			foreach (var crcb in Analyse.BrowseResult.Crucibles)
			{
				// Each crucible's Position is used directly as the index into the display's boxes.
				var crBox = xCrucibles.Crucibles[crcb.Position];
				crBox.Allocated = true;
				crBox.Sample = !crcb.IsEmpty;
				crBox.Stable = crcb.MarkStable;
				crBox.Junk = crcb.Junk;
			}
			xCrucibles.Invalidate();
		}

		private void ElrivioCom_StatusUpdated()
		{
			// The second argument is true only when the motor position is zero.
			xCrucibles.Steps(ElrivioCom.MotorSteps, ElrivioCom.MotorPosition == 0);
		}

		#endregion

		#region Form

		private void timerError_Tick(object sender, EventArgs e)
		{
			timerError.Stop();
			errorProvider.Clear();
		}

		/// <summary>
		/// Supplies the tooltip for the crucible at the hovered position; if none is there, e.Info
		/// is left unchanged.
		/// </summary>
		private void xCrucibles_RequiredInfo(int position, XCrucibles.RequiredInfoEventArgs e)
		{
			foreach (var crcb in Analyse.BrowseResult.Crucibles)
				if (crcb.Position == position)
				{
					e.Info = crcb.GetToolTip;
					break;
				}
		}

		private void xCheckBoxGenerateID_Click(object sender, EventArgs e)
		{
			Config.Instance.FormCruciblesGenerateID = xCheckBoxGenerateID.Checked;
		}

		private void xCheckBoxEvenly_Click(object sender, EventArgs e)
		{
			Config.Instance.FormCruciblesEvenly = xCheckBoxEvenly.Checked;
		}

		private void xButtonAdd_Click(object sender, EventArgs e)
		{
			// Zero means no selection: in that case the position is chosen automatically, unless
			// all 20 slots are already taken.
			if (xCrucibles.SelectedCrucible == 0)
			{
				if (Analyse.Result.Crucibles.Length == 20)
					Error(xButtonAdd, Msg.FormCrucibles.EmptyAdd);
				else
				{
					AddCrucible();
					Analyse.CalculateResults(false);
				}
			}
			else
			{
				// A selected position that is already occupied is rejected with an error rather
				// than added.
				foreach (var crcb in Analyse.Result.Crucibles)
					if (crcb.Position == xCrucibles.SelectedCrucible)
					{
						Error(xButtonAdd, Msg.FormCrucibles.SelectAdd);
						return;
					}
				Analyse.AddEmptyCrucible(xCrucibles.SelectedCrucible);
				Analyse.CalculateResults(false);
			}
		}

		private void xButtonDelete_Click(object sender, EventArgs e)
		{
			if (xCrucibles.SelectedCrucible == 0)
			{
				// With no selection, searches from the end of the array and removes the first
				// empty crucible that is not a reference.
				for (int i = Analyse.Result.Crucibles.Length - 1; i >= 0; i--)
					if (Analyse.Result.Crucibles[i].IsEmpty && !Analyse.Result.Crucibles[i].IsRef)
					{
						Analyse.DeleteCrucible(Analyse.Result.Crucibles[i].Position);
						return;
					}
				Error(xButtonDelete, Msg.FormCrucibles.EmptyDelete);
			}
			else
			{
				foreach (var crcb in Analyse.Result.Crucibles)
					if (crcb.Position == xCrucibles.SelectedCrucible)
					{
						// Empty crucibles are deleted at once; any other crucible needs
						// confirmation first.
						if (crcb.IsEmpty || FormMsg.Show(Msg.FormCrucibles.DeleteCrucible, MessageBoxButtons.OKCancel) == DialogResult.OK)
							Analyse.DeleteCrucible(crcb.Position);
						return;
					}
				Error(xButtonDelete, Msg.FormCrucibles.SelectDelete);
			}
		}

		private void xButtonFill_Click(object sender, EventArgs e)
		{
			if (Analyse.Result.Crucibles.Length == 20)
				Error(xButtonFill, Msg.FormCrucibles.EmptyAdd);
			else
			{
				var menu = new XContextMenuStrip();
				// Offers counts from 1 to the number of free slots; for example, 17 crucibles
				// yield items 1, 2 and 3. Each item's Tag holds its count.
				for (int i = 1; i <= 20 - Analyse.Result.Crucibles.Length; ++i)
					menu.AddItem(i.ToString(), "", item_Click, true, false).Tag = i;
				menu.Show(xButtonFill, 0, 0);
			}
		}

		private void item_Click(object sender, EventArgs e)
		{
			var item = sender as ToolStripMenuItem;
			// Adds the crucibles one at a time so each call sees the ones added before it, then
			// recalculates once.
			for (int i = 0; i < (int)item.Tag; ++i)
				AddCrucible();
			Analyse.CalculateResults(false);
		}

		private void xButtonImport_Click(object sender, EventArgs e)
		{
			LIMS.DoImport();
			Analyse.OnCrucibleModified();
		}

		private void xButtonIgnore_Click(object sender, EventArgs e)
		{
			Crucible crcb;
			// Acts only on a selected, existing crucible that is not yet marked stable; any other
			// case shows the error.
			if (xCrucibles.SelectedCrucible > 0 && (crcb = Analyse.Result.Crucibles.ToList().Find(item => item.Position == xCrucibles.SelectedCrucible)) != null && !crcb.MarkStable)
			{
				// Appends NaN as a final weight and marks the crucible stable.
				App.ArrayAdd(ref crcb.Weights, Double.NaN);
				crcb.MarkStable = true;
				Analyse.OnCrucibleModified();
			}
			else
				Error(xButtonIgnore, Msg.FormCrucibles.Ignore);
		}

		private void xCrucibles_MouseDown(object sender, MouseEventArgs e)
		{
			// Opens the debugger menu only for a Ctrl+right-click by a debugger user.
			if (e.Button == MouseButtons.Right && (ModifierKeys & Keys.Control) != 0 && User.IsDebugger)
			{
				var menu = new XContextMenuStrip();
				menu.AddItem("Debugger menu", null, null, false, false);
				menu.AddSeparator();
				menu.AddItem("Weighing", "Enable weighing", menuDebuggerWeighing_Click, true, false);
				menu.AddItem("Deviation", "Enable deviation", menuDebuggerDeviation_Click, true, false);
				menu.AddItem("Fill", "Fill analyse with crucibles", menuDebuggerFill_Click, true, false);
				menu.AddItem("Flow buttons", "Add buttons to Flow window", menuDebuggerFlow_Click, true, false);
				menu.AddSeparator();
				menu.AddItem("Alarm", "Display alarm", menuDebuggerAlarm_Click, true, false);
				menu.Show(Control.MousePosition);
			}
		}

		private void menuDebuggerWeighing_Click(object sender, EventArgs e)
		{
			Weighing = true;
		}

		private void menuDebuggerDeviation_Click(object sender, EventArgs e)
		{
			Ignore = true;
		}

		private void menuDebuggerFill_Click(object sender, EventArgs e)
		{
			var crcbs = new List<Crucible>();
			crcbs.Add(new Crucible(1, "Empty"));
			var crcb = new Crucible(2, "Crucible weight"); crcb.WeightCrucible = 20; crcbs.Add(crcb);
			crcb = new Crucible(3, "Crucible and sample weight"); crcb.WeightCrucible = 20; crcb.Weights = new[] { 1.0 }; crcbs.Add(crcb);
			crcb = new Crucible(4, "Crucible and sample weight stable"); crcb.WeightCrucible = 20; crcb.Weights = new[] { 1.0 }; crcb.MarkStable = true; crcbs.Add(crcb);
			crcb = new Crucible(5, "Junk"); crcb.WeightCrucible = 20; crcb.Weights = new[] { 1.0 }; crcb.Junk = true; crcbs.Add(crcb);
			crcbs.Add(new Crucible(20, Msg.Crucible.Reference));
			// Replaces the entire crucible list with a fixed set: one crucible per state at
			// positions 1 to 5, plus a reference at 20.
			Analyse.Result.Crucibles = crcbs.ToArray();
			Analyse.OnCrucibleModified();
		}

		private void menuDebuggerFlow_Click(object sender, EventArgs e)
		{
			FormFlow.WantActionTwo(Msg.Flow.Button.Continue, Msg.Flow.Button.Cancel);
		}

		private void menuDebuggerAlarm_Click(object sender, EventArgs e)
		{
			// Raises ten alarms with a long text to exercise alarm display.
			for (int i = 0; i < 10; ++i)
				FormAlarm.Alarm("Debugger test message long very long very very very long very very long very very long very very long very very long");
		}

		#endregion
	}
}
