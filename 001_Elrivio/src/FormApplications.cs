/*
 * Lets a user list, create, edit, delete and save Procedure objects in one form that switches
 * between a list and a three-tab editor by toggling the visibility of two docked panels. The list
 * is rebuilt from Procedure.Enumerate and Procedure.Deserialize. New or Edit loads a Procedure
 * into the shared _procedure field, FillApplication copies it into the controls, and the Ok
 * handler validates the inputs, writes them back and calls Serialize under the typed name. Stages
 * and results are edited one entry at a time: the Fill methods show an entry read-only, the Edit
 * methods unlock it, and the per-tab Ok writes into _procedure's arrays while the number combo
 * stays disabled until that edit ends. Validation failures go through Error, which flags a control
 * for a few seconds, and the formula box is recolored on every change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Elrivio
{
    public class FormApplications : FormChild
    {
        #region Constructors ***********************************************
        /// <summary>
        /// Builds the controls and registers them with Lng. Help, icons, combo items, operator
        /// rights and the initial list are set up only when App.IsLng is true; otherwise the
        /// constructor returns right after the Lng registration.
        /// </summary>
        public FormApplications()
        {
            InitializeComponent();
            Lng.ParentAdd(this, components);
            if (!App.IsLng) return;
            Help.Subscribe(this);
            Icon = Res.CreateIcon("Forms.applications.ico");
            xButtonNew.Image             = Res.GetImage("Buttons.add.ico");
            xButtonDelete.Image          = Res.GetImage("Buttons.delete.ico");
            xButtonEdit.Image            = Res.GetImage("Buttons.edit.ico");
            xButtonOk.Image              = Res.GetImage("Buttons.ok.ico");
            xButtonCancel.Image          = Res.GetImage("Buttons.cancel.ico");
            xButtonApplicationImport.Image = Res.GetImage("Buttons.edit.ico");
            xButtonApplicationExport.Image = Res.GetImage("Buttons.edit.ico");
            xButtonStageAdd.Image        = Res.GetImage("Buttons.add.ico");
            xButtonStageDelete.Image     = Res.GetImage("Buttons.delete.ico");
            xButtonStageEdit.Image       = Res.GetImage("Buttons.edit.ico");
            xButtonStageOk.Image         = Res.GetImage("Buttons.ok.ico");
            xButtonStageCancel.Image     = Res.GetImage("Buttons.cancel.ico");
            xButtonResultAdd.Image       = Res.GetImage("Buttons.add.ico");
            xButtonResultDelete.Image    = Res.GetImage("Buttons.delete.ico");
            xButtonResultEdit.Image      = Res.GetImage("Buttons.edit.ico");
            xButtonResultOk.Image        = Res.GetImage("Buttons.ok.ico");
            xButtonResultCancel.Image    = Res.GetImage("Buttons.cancel.ico");
            xButtonResultFormula.Image   = Res.GetImage("Buttons.edit.ico");
            // Both top-level panels fill the client area, so switching between list and editor is
            // done only by toggling their Visible flags.
            xTableLayoutPanelList.Dock = xTableLayoutPanelApplication.Dock = DockStyle.Fill;
            // The item order is cast directly to and from Procedure.StageType in FillStage,
            // xButtonStageOk_Click and the type handler. Index 0 must therefore match the enum
            // value 0, and so on, and reordering these items changes which type gets stored.
            xComboBoxStageType.Items.AddRange(new object[]
            {
                Msg.Stage.MaxTime, Msg.Stage.Time, Msg.Stage.Deviation, Msg.Stage.Stability
            });
            // Gas indexes are decoded by hand: 0 sets neither flag, 1 sets Oxygen and 2 sets
            // Nitrogen (see FillStage and xButtonStageOk_Click).
            xComboBoxStageGas.Items.AddRange(new object[]
            {
                Msg.Gas.None, Msg.Gas.Oxygen, Msg.Gas.Nitrogen
            });
            // Only operators can create, delete or save. Edit is left enabled, so a non-operator
            // can open a procedure but cannot store changes through xButtonOk.
            xButtonNew.Enabled = xButtonDelete.Enabled = xButtonOk.Enabled = User.IsOperator;
            ListReload("");
        }
        #endregion
        #region Private ****************************************************
        /// <summary>
        /// The procedure open in the editor. New and Edit replace it, and the stage and result Ok
        /// and Delete handlers change it in place. Only xButtonOk_Click writes it to storage;
        /// Cancel leaves the edited copy here unsaved.
        /// </summary>
        private Procedure _procedure = null;
        /// <summary>
        /// Created on first use by FormulaColor at twice the form font size in bold, then reused
        /// for every recolor.
        /// </summary>
        private Font _formulaFont = null;
        /// <summary>
        /// Shows one validation message at a time. Clearing the provider removes any earlier flag,
        /// and the optional page switch brings the control into view. Restarting timerError gives
        /// each new message the full interval before timerError_Tick clears it. The padding of -17
        /// moves the icon inward over the control's edge.
        /// </summary>
        private void Error(Control control, string error, TabPage page)
        {
            timerError.Stop();
            errorProvider.Clear();
            if (page != null) xTabControlApplication.SelectedTab = page;
            errorProvider.SetIconPadding(control, -17);
            errorProvider.SetError(control, error);
            timerError.Start();
        }
        /// <summary>
        /// Rebuilds the list from every name that Procedure.Enumerate returns, deserializing each
        /// one to show its Note and CreatedBy. Names whose Deserialize returns null are left out.
        /// The row whose text equals select is selected and focused, so after a save the saved
        /// entry is highlighted. BeginUpdate and EndUpdate keep the list from redrawing once per
        /// row.
        /// </summary>
        private void ListReload(string select)
        {
            xListViewList.BeginUpdate();
            xListViewList.Items.Clear();
            foreach (string s in Procedure.Enumerate())
            {
                Procedure p = Procedure.Deserialize(s);
                if(p == null) continue;
                ListViewItem item = xListViewList.Items.Add(s);
                item.SubItems.Add(p.Note);
                item.SubItems.Add(p.CreatedBy);
                item.Selected = s == select; item.Focused = s == select;
            }
            xListViewList.SizeContent(); xListViewList.EndUpdate();
        }
        /// <summary>
        /// Copies the general fields of _procedure into the General tab and resets both the stage
        /// and result editors to the blank, unselected state. Callers that want an entry shown
        /// select it afterwards.
        /// </summary>
        private void FillApplication()
        {
            xTextBoxApplicationName.Text         = _procedure.Name;
            xTextBoxApplicationDescription.Text  = _procedure.Note;
            xTextBoxApplicationWeightMin.SetDouble(_procedure.MinimumWeight);
            xTextBoxApplicationWeightMax.SetDouble(_procedure.MaximumWeight);
            xTextBoxApplicationImport.Text       = _procedure.ImportDef;
            xTextBoxApplicationExport.Text       = _procedure.ExportDef;
            FillStage(-1); FillResult(-1);
        }
        /// <summary>
        /// Refreshes the stage combo from _procedure.Stages, where stage 0 named N shows as "1 N",
        /// and shows stage select read-only, or blank defaults when select is -1. The
        /// SelectedIndexChanged handler is detached while the items and index change, because that
        /// handler calls FillStage and would otherwise re-enter it. The combo ends up enabled,
        /// which xButtonOk_Click reads as "no stage edit pending".
        /// </summary>
        private void FillStage(int select)
        {
            xComboBoxStageNumber.SelectedIndexChanged -= xComboBoxStageNumber_SelectedIndexChanged;
            xComboBoxStageNumber.Items.Clear();
            if (_procedure.Stages != null)
                for(int s = 0; s < _procedure.Stages.Length; s++)
                    xComboBoxStageNumber.Items.Add(string.Format("{0} {1}", s + 1, _procedure.Stages[s].Name));
            // An index of -1 is how "no stage" is represented; xButtonStageOk_Click later uses it
            // to choose between appending and overwriting.
            xComboBoxStageNumber.SelectedIndex = select;
            xComboBoxStageNumber.Enabled = true;
            xComboBoxStageNumber.SelectedIndexChanged += xComboBoxStageNumber_SelectedIndexChanged;
            xTableLayoutPanelStage.Enabled = false;
            if (select == -1)
            {
                xTextBoxStageName.Text = "";
                xTextBoxStageDescription.Text = "";
                xTextBoxStageTemperature.SetDouble(0);
                xTextBoxStageSpeed.SetDouble(0);
                // When the index actually changes, this fires
                // xComboBoxStageType_SelectedIndexChanged, which shows or hides the deviation,
                // stability and liquid inputs to match.
                xComboBoxStageType.SelectedIndex = 0;
                xTextBoxStageTime.SetTime(0);
                xTextBoxStageDeviation.SetDouble(0);
                xTextBoxStageStability.SetDouble(0);
                xComboBoxStageGas.SelectedIndex = 0;
                xTextBoxStagePurge.SetTime(0);
                xCheckBoxStageLidsClosed.Checked = false;
                xTextBoxStageLiquid.SetDouble(0);
            }
            else
            {
                Procedure.Stage s = _procedure.Stages[select];
                xTextBoxStageName.Text = s.Name;
                xTextBoxStageDescription.Text = s.Note;
                xTextBoxStageTemperature.SetDouble(s.Temperature);
                xTextBoxStageSpeed.SetDouble(s.Speed);
                xComboBoxStageType.SelectedIndex = (int)s.StageType;
                xTextBoxStageTime.SetTime(s.Time);
                xTextBoxStageDeviation.SetDouble(s.Deviation);
                xTextBoxStageStability.SetDouble(s.Stability);
                // Nitrogen takes precedence if both flags are set; with neither flag set the gas
                // shows as index 0.
                xComboBoxStageGas.SelectedIndex = s.Nitrogen ? 2 : s.Oxygen ? 1 : 0;
                xTextBoxStagePurge.SetTime(s.Purging);
                xCheckBoxStageLidsClosed.Checked = s.Lids;
                xTextBoxStageLiquid.SetDouble(s.Liquid);
            }
            xTableLayoutPanelStage.Enabled = false;
            xButtonStageAdd.Enabled = true;
            // Delete and Edit need a selected stage because both handlers index Stages with
            // SelectedIndex.
            xButtonStageDelete.Enabled = select != -1;
            xButtonStageEdit.Enabled = select != -1;
            xButtonStageOk.Enabled = false;
            xButtonStageCancel.Enabled = false;
        }
        /// <summary>
        /// Puts the stage tab into edit mode. The number combo is disabled so the user cannot
        /// switch entries mid-edit, which also makes xButtonOk_Click refuse to save. The fields
        /// unlock, and only the stage Ok and Cancel buttons stay usable. Call it after FillStage
        /// has loaded the entry or the blanks to be edited.
        /// </summary>
        private void EditStage()
        {
            xComboBoxStageNumber.Enabled = false;
            xTableLayoutPanelStage.Enabled = true;
            xTextBoxStageName.Focus();
            xButtonStageAdd.Enabled = false;
            xButtonStageDelete.Enabled = false;
            xButtonStageEdit.Enabled = false;
            xButtonStageOk.Enabled = true;
            xButtonStageCancel.Enabled = true;
        }
        /// <summary>
        /// Same pattern as FillStage, but for results. The handler is detached during the refresh,
        /// -1 shows blanks with the default display format "0.0000", and the fields stay disabled
        /// until EditResult.
        /// </summary>
        private void FillResult(int select)
        {
            xComboBoxResultNumber.SelectedIndexChanged -= xComboBoxResultNumber_SelectedIndexChanged;
            xComboBoxResultNumber.Items.Clear();
            if (_procedure.Results != null)
                for(int r = 0; r < _procedure.Results.Length; r++)
                    xComboBoxResultNumber.Items.Add(string.Format("{0} {1}", r + 1, _procedure.Results[r].Name));
            xComboBoxResultNumber.SelectedIndex = select;
            xComboBoxResultNumber.Enabled = true;
            xComboBoxResultNumber.SelectedIndexChanged += xComboBoxResultNumber_SelectedIndexChanged;
            if (select == -1)
            {
                xTextBoxResultName.Text = "";
                xTextBoxResultDescription.Text = "";
                richTextBoxResultFormula.Text = "";
                xTextBoxResultCalibration.Text = "";
                xTextBoxResultFormat.Text = "0.0000";
            }
            else
            {
                Procedure.Result r = _procedure.Results[select];
                xTextBoxResultName.Text = r.Name;
                xTextBoxResultDescription.Text = r.Note;
                richTextBoxResultFormula.Text = r.Formula;
                xTextBoxResultCalibration.Text = r.Calibration;
                xTextBoxResultFormat.Text = r.Format;
            }
            xTableLayoutPanelResult.Enabled = false;
            xButtonResultAdd.Enabled = true;
            xButtonResultDelete.Enabled = select != -1;
            xButtonResultEdit.Enabled = select != -1;
            xButtonResultOk.Enabled = false;
            xButtonResultCancel.Enabled = false;
        }
        /// <summary>
        /// Result counterpart of EditStage. The disabled result combo both blocks switching entries
        /// and tells xButtonOk_Click that a result edit is still open.
        /// </summary>
        private void EditResult()
        {
            xComboBoxResultNumber.Enabled = false;
            xTableLayoutPanelResult.Enabled = true;
            xTextBoxResultName.Focus();
            xButtonResultAdd.Enabled = false;
            xButtonResultDelete.Enabled = false;
            xButtonResultEdit.Enabled = false;
            xButtonResultOk.Enabled = true;
            xButtonResultCancel.Enabled = true;
        }
        #region Events *****************************************************
        /// <summary>
        /// Fires one interval after the last Error call (the designer sets 4000 ms) and removes the
        /// flag.
        /// </summary>
        private void timerError_Tick(object sender, EventArgs e)
        {
            timerError.Stop(); errorProvider.Clear();
        }
        private void xComboBoxStageNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected, so there is no stage to show.
            if (xComboBoxStageNumber.SelectedIndex == -1) return;
            FillStage(xComboBoxStageNumber.SelectedIndex);
        }
        private void xComboBoxResultNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (xComboBoxResultNumber.SelectedIndex == -1) return;
            FillResult(xComboBoxResultNumber.SelectedIndex);
        }
        /// <summary>
        /// Every text change triggers a full recolor, including text inserted from the token menu.
        /// </summary>
        private void richTextBoxResultFormula_TextChanged(object sender, EventArgs e)
        {
            FormulaColor();
        }
        /// <summary>
        /// Recolors the whole formula. Everything is first reset to the default color and the bold
        /// double-size font. Brackets are then colored by nesting depth, and the letter before an
        /// X[, Y[ or R[ turns orange, as does every occurrence of a Procedure.Tokens entry. Finally
        /// the caret and selection are restored. Redrawing is suspended between
        /// FormBase.BeginUpdate and EndUpdate so the intermediate selections do not flicker.
        /// </summary>
        private void FormulaColor()
        {
            Color[] colors = new Color[] { Color.Red, Color.Green, Color.Blue, Color.LightGreen, Color.LightBlue };
            FormBase.BeginUpdate(richTextBoxResultFormula);
            int start = richTextBoxResultFormula.SelectionStart; int length = richTextBoxResultFormula.SelectionLength;
            char previous = ' ';
            richTextBoxResultFormula.SelectAll();
            richTextBoxResultFormula.SelectionColor = richTextBoxResultFormula.ForeColor;
            richTextBoxResultFormula.SelectionFont = _formulaFont ?? (_formulaFont = new Font(this.Font.FontFamily, this.Font.Size * 2, FontStyle.Bold));
            // depth starts at 1, so the outermost pair is Green, then Blue, LightGreen and
            // LightBlue. An opening bracket takes its depth's color and then increments; a closing
            // one decrements first, so each matching pair shares a color. For "((a))" the brackets
            // are Green, Blue, Blue, Green. Red (index 0) appears only on a ')' with no matching
            // '('. Depths past 4 or below 0 fall back to the fore color.
            for (int i = 0, depth = 1; i < richTextBoxResultFormula.Text.Length; i++)
            {
                char ch = richTextBoxResultFormula.Text[i];
                if(ch == '(')
                {
                    richTextBoxResultFormula.Select(i, 1);
                    richTextBoxResultFormula.SelectionColor = depth >= 0 && depth < colors.Length ? colors[depth] : richTextBoxResultFormula.ForeColor;
                    depth++;
                }
                if (ch == ')')
                {
                    depth--;
                    richTextBoxResultFormula.Select(i, 1);
                    richTextBoxResultFormula.SelectionColor = depth >= 0 && depth < colors.Length ? colors[depth] : richTextBoxResultFormula.ForeColor;
                }
                // The letter is colored, not the bracket: in "X[" the X at i - 1 turns orange.
                // previous starts as a space, so i - 1 is never negative here.
                if (ch == '[' && (previous == 'X' || previous == 'Y' || previous == 'R'))
                {
                    richTextBoxResultFormula.Select(i - 1, 1);
                    richTextBoxResultFormula.SelectionColor = Color.Orange;
                }
                previous = ch;
            }
            // Tokens are colored after the bracket pass, so a token that contains brackets ends up
            // orange. The search resumes just past each match, so occurrences do not overlap.
            foreach(string t in Procedure.Tokens)
            {
                for (int i = 0; (i = richTextBoxResultFormula.Text.IndexOf(t, i)) != -1; i += t.Length)
                {
                    richTextBoxResultFormula.Select(i, t.Length);
                    richTextBoxResultFormula.SelectionColor = Color.Orange;
                }
            }
            // Restoring the saved range and resetting its color means a plain caret (length 0)
            // types in the default color instead of inheriting the last highlight applied.
            richTextBoxResultFormula.Select(start, length);
            richTextBoxResultFormula.SelectionColor = richTextBoxResultFormula.ForeColor;
            FormBase.EndUpdate(richTextBoxResultFormula);
        }
        /// <summary>
        /// Colors the formula once when the form first appears, which also applies the formula font
        /// before any text change.
        /// </summary>
        private void FormApplications_Shown(object sender, EventArgs e)
        {
            FormulaColor();
        }
        /// <summary>
        /// Enter is swallowed so the formula stays on one line, and focus moves back to the result
        /// name field.
        /// </summary>
        private void richTextBoxResultFormula_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            e.SuppressKeyPress = true;
            xTextBoxResultName.Focus();
        }
        /// <summary>
        /// Shows only the inputs the chosen stage type uses. xButtonStageOk_Click validates these
        /// fields only while they are visible and zeroes the unused values on save.
        /// </summary>
        private void xComboBoxStageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Procedure.StageType type = (Procedure.StageType)xComboBoxStageType.SelectedIndex;
            xLabelStageDeviation.Visible = xTextBoxStageDeviation.Visible = type == Procedure.StageType.Deviation;
            xLabelStageStability.Visible = xTextBoxStageStability.Visible = type == Procedure.StageType.Stability;
            xLabelStageLiquid.Visible = xTextBoxStageLiquid.Visible = type == Procedure.StageType.Deviation || type == Procedure.StageType.Stability;
        }
        /// <summary>
        /// Double-clicking a row acts like the Edit button, including its no-selection check.
        /// </summary>
        private void xListViewList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            xButtonEdit.PerformClick();
        }
        /// <summary>
        /// Starts a blank Procedure and switches to the editor; nothing is stored until
        /// xButtonOk_Click runs.
        /// </summary>
        private void xButtonNew_Click(object sender, EventArgs e)
        {
            xTableLayoutPanelList.Visible = false;
            xTableLayoutPanelApplication.Visible = true;
            _procedure = new Procedure();
            FillApplication();
            xTabControlApplication.SelectedTab = tabPageGeneral;
            xTextBoxApplicationName.Focus();
        }
        /// <summary>
        /// Deletes every selected procedure by its item text after one confirmation, then reloads
        /// the list with nothing selected.
        /// </summary>
        private void xButtonDelete_Click(object sender, EventArgs e)
        {
            if (xListViewList.SelectedItems.Count == 0)
            {
                Error(xButtonDelete, Msg.FormApplications.Error.ListNoSelect, null);
                xListViewList.Focus(); return;
            }
            if (FormMsg.Show(Msg.FormApplications.Message.ApplicationDelete, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                foreach (ListViewItem item in xListViewList.SelectedItems) Procedure.Delete(item.Text);
                ListReload(""); xListViewList.Focus();
            }
        }
        /// <summary>
        /// Opens the first selected procedure in the editor; any other selected rows are ignored.
        /// After FillApplication resets both editors, setting index 0 on the reattached combos
        /// fires their handlers and shows the first stage and the first result.
        /// </summary>
        private void xButtonEdit_Click(object sender, EventArgs e)
        {
            if (xListViewList.SelectedItems.Count == 0)
            {
                Error(xButtonEdit, Msg.FormApplications.Error.ListNoSelect, null);
                xListViewList.Focus(); return;
            }
            xTableLayoutPanelList.Visible = false;
            xTableLayoutPanelApplication.Visible = true;
            _procedure = Procedure.Deserialize(xListViewList.SelectedItems[0].Text);
            FillApplication();
            if (_procedure.Stages != null && _procedure.Stages.Length > 0) xComboBoxStageNumber.SelectedIndex = 0;
            if (_procedure.Results != null && _procedure.Results.Length > 0) xComboBoxResultNumber.SelectedIndex = 0;
            xTabControlApplication.SelectedTab = tabPageGeneral;
            xTextBoxApplicationName.Focus();
        }
        /// <summary>
        /// Saves the edited procedure. Checks run in order and stop at the first failure, flagging
        /// the control and switching to its tab: an empty name or one containing characters invalid
        /// in file names, non-numeric or negative weights, no stages, no results, and a stage or
        /// result edit left open (detected by a disabled number combo).
        /// </summary>
        private void xButtonOk_Click(object sender, EventArgs e)
        {
            if (xTextBoxApplicationName.IsEmpty || 
                xTextBoxApplicationName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                Error(xTextBoxApplicationName, Msg.FormApplications.Error.ApplicationBad, tabPageGeneral);
                xTextBoxApplicationName.Focus(); return;
            }
            if (!xTextBoxApplicationWeightMin.IsDoubleOk || xTextBoxApplicationWeightMin.GetDouble < 0)
            {
                Error(xTextBoxApplicationWeightMin, Msg.FormApplications.Error.InvalidValue, tabPageGeneral);
                xTextBoxApplicationWeightMin.Focus(); return;
            }
            if (!xTextBoxApplicationWeightMax.IsDoubleOk || xTextBoxApplicationWeightMax.GetDouble < 0)
            {
                Error(xTextBoxApplicationWeightMax, Msg.FormApplications.Error.InvalidValue, tabPageGeneral);
                xTextBoxApplicationWeightMax.Focus(); return;
            }
            if (_procedure.Stages == null || _procedure.Stages.Length == 0)
            {
                Error(xComboBoxStageNumber, Msg.FormApplications.Error.ApplicationNoStages, tabPageStages);
                return;
            }
            if (_procedure.Results == null || _procedure.Results.Length == 0)
            {
                Error(xComboBoxResultNumber, Msg.FormApplications.Error.ApplicationNoResults, tabPageResults);
                return;
            }
            if(!xComboBoxStageNumber.Enabled)
            {
                Error(xComboBoxStageNumber, Msg.FormApplications.Error.ApplicationFinishStages, tabPageStages); return;
            }
            if (!xComboBoxResultNumber.Enabled)
            {
                Error(xComboBoxResultNumber, Msg.FormApplications.Error.ApplicationFinishResults, tabPageResults); return;
            }
            // Saving under a name already in the list needs confirmation; declining returns to the
            // name field without writing anything.
            foreach (ListViewItem item in xListViewList.Items)
                if(item.Text == xTextBoxApplicationName.Text)
                {
                    if (FormMsg.Show(Msg.FormApplications.Message.ApplicationOverwrite, 
                        MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        xTextBoxApplicationName.Focus(); return;
                    }
                }
            // Only a notice: saving continues even when the name matches the procedure held by
            // Analyse.Result.
            if(Analyse.Result.Procedure != null && xTextBoxApplicationName.Text == Analyse.Result.Procedure.Name)
                FormMsg.Show(Msg.FormApplications.Message.ApplicationSelected);
            _procedure.Note = xTextBoxApplicationDescription.Text;
            // CreatedBy is rebuilt on every save from the current user name, that user's level
            // name in parentheses, and the day and month as dd.MM.
            _procedure.CreatedBy = string.Format("{0}({1}) {2}",
                User.Name, User.GetLevelName(User.Level), DateTime.Now.ToString("dd.MM"));
            // Weights are truncated to whole numbers, so 12.9 is stored as 12.
            _procedure.MinimumWeight = (int)xTextBoxApplicationWeightMin.GetDouble;
            _procedure.MaximumWeight = (int)xTextBoxApplicationWeightMax.GetDouble;
            _procedure.ImportDef = xTextBoxApplicationImport.Text;
            _procedure.ExportDef = xTextBoxApplicationExport.Text;
            // The text box name is what Serialize receives; the list then reloads with that entry
            // selected.
            _procedure.Serialize(xTextBoxApplicationName.Text);
            ListReload(xTextBoxApplicationName.Text);
            xTableLayoutPanelList.Visible = true;
            xTableLayoutPanelApplication.Visible = false;
            xListViewList.Focus();
        }
        /// <summary>
        /// Leaves the editor without saving; the changes remain only in _procedure until New or
        /// Edit replaces it.
        /// </summary>
        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            xTableLayoutPanelList.Visible = true;
            xTableLayoutPanelApplication.Visible = false;
            xListViewList.Focus();
        }
        /// <summary>
        /// Lets the user pick the import file, starting in App.PathLIMS with the current file name
        /// filled in. If Path.GetFileName throws on a malformed path, the dialog simply opens
        /// without a name. The chosen path is stored in the form returned by
        /// App.GetRelativeFilePath.
        /// </summary>
        private void xButtonApplicationImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            o.DefaultExt = "txt"; o.Filter = string.Format("{0} (*.txt)|*.txt|{1} (*.*)|*.*", Msg.File.Txt, Msg.File.All);
            o.RestoreDirectory = true;
            o.InitialDirectory = App.PathLIMS;
            try { o.FileName = Path.GetFileName(xTextBoxApplicationImport.Text); }
            catch { }
            if (o.ShowDialog() == DialogResult.OK)
                xTextBoxApplicationImport.Text = App.GetRelativeFilePath(o.FileName);
        }
        /// <summary>
        /// Same as the import picker, but fills the export path.
        /// </summary>
        private void xButtonApplicationExport_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            o.DefaultExt = "txt"; o.Filter = string.Format("{0} (*.txt)|*.txt|{1} (*.*)|*.*", Msg.File.Txt, Msg.File.All);
            o.RestoreDirectory = true;
            o.InitialDirectory = App.PathLIMS;
            try { o.FileName = Path.GetFileName(xTextBoxApplicationExport.Text); }
            catch { }
            if (o.ShowDialog() == DialogResult.OK)
                xTextBoxApplicationExport.Text = App.GetRelativeFilePath(o.FileName);
        }
        #region Buttons ****************************************************
        /// <summary>
        /// Blanks the stage fields with no selection, so the next stage Ok appends a new stage.
        /// </summary>
        private void xButtonStageAdd_Click(object sender, EventArgs e)
        {
            FillStage(-1); EditStage();
        }
        /// <summary>
        /// Builds a copy of Stages one element shorter that skips the selected index, then selects
        /// the first remaining stage, or none. With 3 stages and index 1 selected, the old entries
        /// 0 and 2 become the new 0 and 1.
        /// </summary>
        private void xButtonStageDelete_Click(object sender, EventArgs e)
        {
            if (FormMsg.Show(Msg.FormApplications.Message.StageDelete, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Procedure.Stage[] stages = new Procedure.Stage[_procedure.Stages.Length - 1];
                for (int i = 0, j = 0; i < _procedure.Stages.Length; i++)
                    if (i != xComboBoxStageNumber.SelectedIndex)
                        stages[j++] = _procedure.Stages[i];
                _procedure.Stages = stages;
                FillStage(_procedure.Stages.Length > 0 ? 0 : -1);
            }
        }
        /// <summary>
        /// Reloads the selected stage before unlocking it, so an edit always starts from the stored
        /// values.
        /// </summary>
        private void xButtonStageEdit_Click(object sender, EventArgs e)
        {
            FillStage(xComboBoxStageNumber.SelectedIndex); EditStage();
        }
        /// <summary>
        /// Validates the inputs, then writes them into the selected stage or, when no stage is
        /// selected, into a newly appended one. Temperature must be at most 1099 with no lower
        /// bound, and speed and liquid must not be negative. Time, deviation, stability and liquid
        /// are checked only while their fields are visible; purge is always checked.
        /// </summary>
        private void xButtonStageOk_Click(object sender, EventArgs e)
        {
            if (xTextBoxStageName.IsEmpty)
            {
                Error(xTextBoxStageName, Msg.FormApplications.Error.StageName, tabPageStages);
                xTextBoxStageName.Focus(); return;
            }
            if (!xTextBoxStageTemperature.IsDoubleOk || xTextBoxStageTemperature.GetDouble > 1099)
            {
                Error(xTextBoxStageTemperature, Msg.FormApplications.Error.InvalidValue, tabPageStages);
                xTextBoxStageTemperature.Focus(); return;
            }
            if (!xTextBoxStageSpeed.IsDoubleOk || xTextBoxStageSpeed.GetDouble < 0)
            {
                Error(xTextBoxStageSpeed, Msg.FormApplications.Error.InvalidValue, tabPageStages);
                xTextBoxStageSpeed.Focus(); return;
            }
            if (xTextBoxStageTime.Visible && !xTextBoxStageTime.IsTimeOk)
            {
                Error(xTextBoxStageTime, Msg.FormApplications.Error.InvalidValue, tabPageStages);
                xTextBoxStageTime.Focus(); return;
            }
            if (xTextBoxStageDeviation.Visible && !xTextBoxStageDeviation.IsDoubleOk)
            {
                Error(xTextBoxStageDeviation, Msg.FormApplications.Error.InvalidValue, tabPageStages);
                xTextBoxStageDeviation.Focus(); return;
            }
            if (xTextBoxStageStability.Visible && !xTextBoxStageStability.IsDoubleOk)
            {
                Error(xTextBoxStageStability, Msg.FormApplications.Error.InvalidValue, tabPageStages);
                xTextBoxStageStability.Focus(); return;
            }
            if (!xTextBoxStagePurge.IsTimeOk)
            {
                Error(xTextBoxStagePurge, Msg.FormApplications.Error.InvalidValue, tabPageStages);
                xTextBoxStagePurge.Focus(); return;
            }
            if (xTextBoxStageLiquid.Visible && (!xTextBoxStageLiquid.IsDoubleOk || xTextBoxStageLiquid.GetDouble < 0))
            {
                Error(xTextBoxStageLiquid, Msg.FormApplications.Error.InvalidValue, tabPageStages);
                xTextBoxStageLiquid.Focus(); return;
            }
            Procedure.Stage s = new Procedure.Stage();
            // SelectedIndex -1 means this edit began from xButtonStageAdd_Click; the new stage is
            // added to the array before its fields are set.
            if (xComboBoxStageNumber.SelectedIndex != -1)
                s = _procedure.Stages[xComboBoxStageNumber.SelectedIndex];
            else App.ArrayAdd(ref _procedure.Stages, s);
            s.Name = xTextBoxStageName.Text;
            s.Note = xTextBoxStageDescription.Text;
            // Temperature and speed are truncated to whole numbers, so 25.8 becomes 25.
            s.Temperature = (int)xTextBoxStageTemperature.GetDouble;
            s.Speed = (int)xTextBoxStageSpeed.GetDouble;
            s.StageType = (Procedure.StageType)xComboBoxStageType.SelectedIndex;
            s.Time = xTextBoxStageTime.GetTime;
            s.Deviation = xTextBoxStageDeviation.GetDouble;
            s.Stability = xTextBoxStageStability.GetDouble;
            s.Oxygen = xComboBoxStageGas.SelectedIndex == 1;
            s.Nitrogen = xComboBoxStageGas.SelectedIndex == 2;
            s.Purging = xTextBoxStagePurge.GetTime;
            s.Lids = xCheckBoxStageLidsClosed.Checked;
            s.Liquid = xTextBoxStageLiquid.GetDouble;
            // Values that do not belong to the chosen type are cleared, so a Time stage saves
            // deviation, stability and liquid as 0 whatever the hidden fields still hold.
            if (s.StageType != Procedure.StageType.Deviation) s.Deviation = 0;
            if (s.StageType != Procedure.StageType.Stability) s.Stability = 0;
            if (s.StageType != Procedure.StageType.Deviation && s.StageType != Procedure.StageType.Stability)
                s.Liquid = 0;
            // Shows the saved stage again: a new stage is at the last index (Length - 1), and an
            // edited one keeps its index.
            FillStage(xComboBoxStageNumber.SelectedIndex == -1 ? _procedure.Stages.Length - 1 :
                xComboBoxStageNumber.SelectedIndex); xComboBoxStageNumber.Focus();
        }
        /// <summary>
        /// Drops the pending edit by reloading the selected stage, or the blank state if the edit
        /// was a new stage.
        /// </summary>
        private void xButtonStageCancel_Click(object sender, EventArgs e)
        {
            FillStage(xComboBoxStageNumber.SelectedIndex);
            xComboBoxStageNumber.Focus();
        }
        /// <summary>
        /// Same as xButtonStageAdd_Click, but for results: with no selection, the next Ok appends.
        /// </summary>
        private void xButtonResultAdd_Click(object sender, EventArgs e)
        {
            FillResult(-1); EditResult();
        }
        /// <summary>
        /// Removes the selected result the way xButtonStageDelete_Click removes a stage, but leaves
        /// no result selected afterwards.
        /// </summary>
        private void xButtonResultDelete_Click(object sender, EventArgs e)
        {
            if (FormMsg.Show(Msg.FormApplications.Message.ResultDelete, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Procedure.Result[] results = new Procedure.Result[_procedure.Results.Length - 1];
                for (int i = 0, j = 0; i < _procedure.Results.Length; i++)
                    if (i != xComboBoxResultNumber.SelectedIndex)
                        results[j++] = _procedure.Results[i];
                _procedure.Results = results; FillResult(-1);
            }
        }
        private void xButtonResultEdit_Click(object sender, EventArgs e)
        {
            FillResult(xComboBoxResultNumber.SelectedIndex); EditResult();
        }
        /// <summary>
        /// Requires a name and a formula that _procedure.TestFormula accepts; a null or empty
        /// return means the formula is valid. The error text appears in a message box rather than
        /// as the error icon. Calibration and format are saved as typed.
        /// </summary>
        private void xButtonResultOk_Click(object sender, EventArgs e)
        {
            if (xTextBoxResultName.IsEmpty)
            {
                Error(xTextBoxResultName, Msg.FormApplications.Error.ResultName, tabPageResults);
                xTextBoxResultName.Focus(); return;
            }
            string error = _procedure.TestFormula(richTextBoxResultFormula.Text);
            if(!string.IsNullOrEmpty(error))
            {
                FormMsg.Show(error);
                richTextBoxResultFormula.Focus();
                return;
            }
            Procedure.Result r = new Procedure.Result();
            // Same append-or-overwrite rule as for stages: -1 means a new result is appended to
            // Results.
            if (xComboBoxResultNumber.SelectedIndex != -1)
                r = _procedure.Results[xComboBoxResultNumber.SelectedIndex];
            else App.ArrayAdd(ref _procedure.Results, r);
            r.Name = xTextBoxResultName.Text;
            r.Note = xTextBoxResultDescription.Text;
            r.Formula = richTextBoxResultFormula.Text;
            r.Calibration = xTextBoxResultCalibration.Text;
            r.Format = xTextBoxResultFormat.Text;
            FillResult(xComboBoxResultNumber.SelectedIndex == -1 ? _procedure.Results.Length - 1 :
                xComboBoxResultNumber.SelectedIndex); xComboBoxResultNumber.Focus();
        }
        /// <summary>
        /// Discards the pending result edit by reloading the selected entry, or the blanks.
        /// </summary>
        private void xButtonResultCancel_Click(object sender, EventArgs e)
        {
            FillResult(xComboBoxResultNumber.SelectedIndex);
            xComboBoxResultNumber.Focus();
        }
        /// <summary>
        /// Enter moves through the General fields: import, then export, then back to the name.
        /// </summary>
        private void xTextBoxApplicationImport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) xTextBoxApplicationExport.Focus();
        }
        private void xTextBoxApplicationExport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) xTextBoxApplicationName.Focus();
        }
        /// <summary>
        /// Offers every entry of Procedure.Tokens, each with its Procedure.TokenTooltip text, in a
        /// popup at the button's top-left corner.
        /// </summary>
        private void xButtonResultFormula_Click(object sender, EventArgs e)
        {
            XContextMenuStrip menu = new XContextMenuStrip();
            foreach (string s in Procedure.Tokens)
                menu.AddItem(s, Procedure.TokenTooltip(s), item_Click, true, false);
            menu.Show(xButtonResultFormula, 0, 0);
        }
        /// <summary>
        /// Inserts the clicked token at the caret, replacing any selected text; the resulting
        /// TextChanged recolors the formula.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            richTextBoxResultFormula.SelectedText = (sender as ToolStripMenuItem).Text;
        }
        #endregion
        #endregion
        #endregion
        #region Dispose ****************************************************
        /// <summary>
        /// Disposes the designer container, which holds errorProvider and timerError, before the
        /// base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region Designer ***************************************************
        /// <summary>
        /// Container passed to the ErrorProvider and Timer constructors and to Lng.ParentAdd;
        /// disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Shows the blinking validation icon that Error sets.
        /// </summary>
        private ErrorProvider errorProvider;
        /// <summary>
        /// Clears the validation icon after 4000 ms; each Error call restarts it.
        /// </summary>
        private Timer timerError;
        /// <summary>
        /// Formula editor, recolored by FormulaColor on each change and kept to one line by its
        /// KeyDown handler.
        /// </summary>
        private RichTextBox richTextBoxResultFormula;
        private XTextBox xTextBoxApplicationWeightMax;
        private XTextBox xTextBoxApplicationWeightMin;
        private XTableLayoutPanel xTableLayoutPanelResult;
        private Panel panelResultFormula;
        private XTableLayoutPanel xTableLayoutPanelGeneral;
        /// <summary>
        /// Saved procedures. The item text is the name used to load, delete and detect overwrites;
        /// the sub-items are Note and CreatedBy.
        /// </summary>
        private XListView xListViewList;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader columnHeaderCreatedBy;
        private XTabControl xTabControlApplication;
        private TabPage tabPageGeneral;
        private TabPage tabPageStages;
        private TabPage tabPageResults;
        private XTableLayoutPanel xTableLayoutPanelStageContainer;
        private XTableLayoutPanel xTableLayoutPanelResultContainer;
        /// <summary>
        /// List view with the New, Delete and Edit buttons; it is visible whenever the editor panel
        /// is hidden.
        /// </summary>
        private XTableLayoutPanel xTableLayoutPanelList;
        private XButton xButtonNew;
        private XButton xButtonDelete;
        private XButton xButtonEdit;
        /// <summary>
        /// Tabbed editor with the Ok and Cancel buttons; the designer hides it at startup.
        /// </summary>
        private XTableLayoutPanel xTableLayoutPanelApplication;
        private XButton xButtonOk;
        private XButton xButtonCancel;
        private XButton xButtonApplicationImport;
        private XButton xButtonApplicationExport;
        private XButton xButtonResultAdd;
        private XButton xButtonStageAdd;
        private XButton xButtonStageDelete;
        private XButton xButtonStageEdit;
        private XButton xButtonStageOk;
        private XButton xButtonStageCancel;
        private XButton xButtonResultDelete;
        private XButton xButtonResultEdit;
        private XButton xButtonResultOk;
        private XButton xButtonResultCancel;
        private XTextBox xTextBoxResultName;
        private XLabel xLabelResultFormat;
        private XTextBox xTextBoxApplicationName;
        private XLabel xLabelApplicationWeightMax;
        private XLabel xLabelApplicationExport;
        private XLabel xLabelApplicationWeightMin;
        private XLabel xLabelApplicationImport;
        private XLabel xLabelApplicationDescription;
        private XLabel xLabelApplicationName;
        private XTextBox xTextBoxApplicationExport;
        private XTextBox xTextBoxApplicationImport;
        private XTextBox xTextBoxApplicationDescription;
        /// <summary>
        /// Result selector; disabled while a result is being edited.
        /// </summary>
        private XComboBox xComboBoxResultNumber;
        /// <summary>
        /// Stage selector showing a 1-based number and the name of each stage; disabled while a
        /// stage is being edited.
        /// </summary>
        private XComboBox xComboBoxStageNumber;
        /// <summary>
        /// Stage input table; enabled only between EditStage and the next FillStage.
        /// </summary>
        private XTableLayoutPanel xTableLayoutPanelStage;
        private XTextBox xTextBoxStagePurge;
        private XLabel xLabelStageDeviation;
        private XLabel xLabelStageTime;
        private XLabel xLabelStageType;
        private XLabel xLabelStageSpeed;
        private XLabel xLabelStageTemperature;
        private XLabel xLabelStageDescription;
        private XLabel xLabelStageName;
        /// <summary>
        /// Gas selector: 0 is none, 1 is oxygen and 2 is nitrogen.
        /// </summary>
        private XComboBox xComboBoxStageGas;
        private XTextBox xTextBoxStageDeviation;
        /// <summary>
        /// Stage type selector whose index is used directly as the Procedure.StageType value.
        /// </summary>
        private XComboBox xComboBoxStageType;
        private XTextBox xTextBoxStageSpeed;
        private XTextBox xTextBoxStageTemperature;
        private XTextBox xTextBoxStageTime;
        private XLabel xLabelStagePurge;
        private XLabel xLabelStageGas;
        private XCheckBox xCheckBoxStageLidsClosed;
        private XTextBox xTextBoxStageDescription;
        private XTextBox xTextBoxStageName;
        private XTextBox xTextBoxResultFormat;
        private XTextBox xTextBoxResultCalibration;
        private XTextBox xTextBoxResultDescription;
        private XLabel xLabelResultName;
        private XLabel xLabelResultDescription;
        private XLabel xLabelRestultCalibration;
        private XLabel xLabelResultFormula;
        private XButton xButtonResultFormula;
        private ColumnHeader columnHeaderEnd;
        private XLabel xLabelStageLiquid;
        private XTextBox xTextBoxStageLiquid;
        private XLabel xLabelStageStability;
        private XTextBox xTextBoxStageStability;
        /// <summary>
        /// Creates and lays out every control and wires up their events. The form holds two panels:
        /// the list panel (list view plus New, Delete and Edit) and the editor panel (tabs General,
        /// Stages and Results plus Ok and Cancel), which starts hidden. The stage and result tabs
        /// each have a container whose first row holds the number combo and five small buttons,
        /// with the input table below spanning six columns. The stage table has twelve auto-sized
        /// rows and a final filler row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            xListViewList = new XListView();
            columnHeaderName = new ColumnHeader();
            columnHeaderDescription = new ColumnHeader();
            columnHeaderCreatedBy = new ColumnHeader();
            columnHeaderEnd = new ColumnHeader();
            errorProvider = new ErrorProvider(components);
            richTextBoxResultFormula = new RichTextBox();
            xTextBoxApplicationWeightMax = new XTextBox();
            xTextBoxApplicationWeightMin = new XTextBox();
            xButtonEdit = new XButton();
            xButtonDelete = new XButton();
            xButtonOk = new XButton();
            xTextBoxApplicationName = new XTextBox();
            xTextBoxStageTime = new XTextBox();
            xTextBoxStageTemperature = new XTextBox();
            xTextBoxStageSpeed = new XTextBox();
            xTextBoxStageDeviation = new XTextBox();
            xTextBoxStagePurge = new XTextBox();
            timerError = new Timer(components);
            xTableLayoutPanelGeneral = new XTableLayoutPanel();
            xTextBoxApplicationExport = new XTextBox();
            xTextBoxApplicationImport = new XTextBox();
            xTextBoxApplicationDescription = new XTextBox();
            xLabelApplicationWeightMax = new XLabel();
            xLabelApplicationExport = new XLabel();
            xLabelApplicationWeightMin = new XLabel();
            xLabelApplicationImport = new XLabel();
            xLabelApplicationDescription = new XLabel();
            xButtonApplicationImport = new XButton();
            xLabelApplicationName = new XLabel();
            xButtonApplicationExport = new XButton();
            xTableLayoutPanelStageContainer = new XTableLayoutPanel();
            xButtonStageAdd = new XButton();
            xComboBoxStageNumber = new XComboBox();
            xButtonStageDelete = new XButton();
            xButtonStageEdit = new XButton();
            xButtonStageOk = new XButton();
            xButtonStageCancel = new XButton();
            xTableLayoutPanelStage = new XTableLayoutPanel();
            xLabelStageDeviation = new XLabel();
            xTextBoxStageDescription = new XTextBox();
            xTextBoxStageName = new XTextBox();
            xLabelStagePurge = new XLabel();
            xLabelStageGas = new XLabel();
            xLabelStageTime = new XLabel();
            xLabelStageType = new XLabel();
            xLabelStageSpeed = new XLabel();
            xLabelStageTemperature = new XLabel();
            xLabelStageDescription = new XLabel();
            xLabelStageName = new XLabel();
            xComboBoxStageGas = new XComboBox();
            xComboBoxStageType = new XComboBox();
            xCheckBoxStageLidsClosed = new XCheckBox();
            xLabelStageLiquid = new XLabel();
            xTextBoxStageLiquid = new XTextBox();
            xLabelStageStability = new XLabel();
            xTextBoxStageStability = new XTextBox();
            xComboBoxResultNumber = new XComboBox();
            xTableLayoutPanelResult = new XTableLayoutPanel();
            xTextBoxResultFormat = new XTextBox();
            panelResultFormula = new Panel();
            xButtonResultFormula = new XButton();
            xTextBoxResultCalibration = new XTextBox();
            xTextBoxResultDescription = new XTextBox();
            xTextBoxResultName = new XTextBox();
            xLabelResultFormula = new XLabel();
            xLabelRestultCalibration = new XLabel();
            xLabelResultFormat = new XLabel();
            xLabelResultDescription = new XLabel();
            xLabelResultName = new XLabel();
            xTableLayoutPanelResultContainer = new XTableLayoutPanel();
            xButtonResultAdd = new XButton();
            xButtonResultDelete = new XButton();
            xButtonResultEdit = new XButton();
            xButtonResultOk = new XButton();
            xButtonResultCancel = new XButton();
            xTabControlApplication = new XTabControl();
            tabPageGeneral = new TabPage();
            tabPageStages = new TabPage();
            tabPageResults = new TabPage();
            xTableLayoutPanelList = new XTableLayoutPanel();
            xButtonNew = new XButton();
            xTableLayoutPanelApplication = new XTableLayoutPanel();
            xButtonCancel = new XButton();
            ((ISupportInitialize)errorProvider).BeginInit();
            xTableLayoutPanelGeneral.SuspendLayout();
            xTableLayoutPanelStageContainer.SuspendLayout();
            xTableLayoutPanelStage.SuspendLayout();
            xTableLayoutPanelResult.SuspendLayout();
            panelResultFormula.SuspendLayout();
            xTableLayoutPanelResultContainer.SuspendLayout();
            xTabControlApplication.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            tabPageStages.SuspendLayout();
            tabPageResults.SuspendLayout();
            xTableLayoutPanelList.SuspendLayout();
            xTableLayoutPanelApplication.SuspendLayout();
            SuspendLayout();
            //
            // xListViewList
            //
            xListViewList.Columns.AddRange(new ColumnHeader[] { columnHeaderName, columnHeaderDescription, columnHeaderCreatedBy, columnHeaderEnd });
            xTableLayoutPanelList.SetColumnSpan(xListViewList, 3);
            xListViewList.Dock = DockStyle.Fill;
            xListViewList.Location = new Point(0, 0);
            xListViewList.Margin = new Padding(0);
            xListViewList.Name = "xListViewList";
            xListViewList.Size = new Size(228, 124);
            xListViewList.TabIndex = 0;
            xListViewList.UseCompatibleStateImageBehavior = false;
            xListViewList.MouseDoubleClick += new MouseEventHandler(xListViewList_MouseDoubleClick);
            //
            // columnHeaderName
            //
            columnHeaderName.Tag = "Name";
            columnHeaderName.Text = "Name";
            columnHeaderName.Width = 42;
            //
            // columnHeaderDescription
            //
            columnHeaderDescription.Tag = "Description";
            columnHeaderDescription.Text = "Description";
            columnHeaderDescription.Width = 37;
            //
            // columnHeaderCreatedBy
            //
            columnHeaderCreatedBy.Tag = "CreatedBy";
            columnHeaderCreatedBy.Text = "Created by";
            columnHeaderCreatedBy.Width = 146;
            //
            // columnHeaderEnd
            //
            columnHeaderEnd.Tag = "#";
            columnHeaderEnd.Text = "";
            //
            // errorProvider
            //
            errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            errorProvider.ContainerControl = this;
            //
            // richTextBoxResultFormula
            //
            richTextBoxResultFormula.BorderStyle = BorderStyle.None;
            richTextBoxResultFormula.DetectUrls = false;
            richTextBoxResultFormula.Dock = DockStyle.Fill;
            richTextBoxResultFormula.HideSelection = false;
            errorProvider.SetIconPadding(richTextBoxResultFormula, -20);
            richTextBoxResultFormula.Location = new Point(0, 0);
            richTextBoxResultFormula.Margin = new Padding(0);
            richTextBoxResultFormula.Name = "richTextBoxResultFormula";
            richTextBoxResultFormula.ScrollBars = RichTextBoxScrollBars.Vertical;
            richTextBoxResultFormula.Size = new Size(132, 168);
            richTextBoxResultFormula.TabIndex = 0;
            richTextBoxResultFormula.Text = "";
            richTextBoxResultFormula.TextChanged += new EventHandler(richTextBoxResultFormula_TextChanged);
            richTextBoxResultFormula.KeyDown += new KeyEventHandler(richTextBoxResultFormula_KeyDown);
            //
            // xTextBoxApplicationWeightMax
            //
            xTextBoxApplicationWeightMax.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelGeneral.SetColumnSpan(xTextBoxApplicationWeightMax, 2);
            xTextBoxApplicationWeightMax.Location = new Point(111, 60);
            xTextBoxApplicationWeightMax.Margin = new Padding(0, 0, 3, 0);
            xTextBoxApplicationWeightMax.Name = "xTextBoxApplicationWeightMax";
            xTextBoxApplicationWeightMax.Size = new Size(100, 20);
            xTextBoxApplicationWeightMax.TabIndex = 3;
            //
            // xTextBoxApplicationWeightMin
            //
            xTextBoxApplicationWeightMin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelGeneral.SetColumnSpan(xTextBoxApplicationWeightMin, 2);
            xTextBoxApplicationWeightMin.Location = new Point(111, 40);
            xTextBoxApplicationWeightMin.Margin = new Padding(0, 0, 3, 0);
            xTextBoxApplicationWeightMin.Name = "xTextBoxApplicationWeightMin";
            xTextBoxApplicationWeightMin.Size = new Size(100, 20);
            xTextBoxApplicationWeightMin.TabIndex = 2;
            //
            // xButtonEdit
            //
            xButtonEdit.Location = new Point(150, 124);
            xButtonEdit.Margin = new Padding(0);
            xButtonEdit.Name = "xButtonEdit";
            xButtonEdit.Size = new Size(75, 23);
            xButtonEdit.TabIndex = 3;
            xButtonEdit.Text = "Edit";
            xButtonEdit.Tooltip = "Edit selected application";
            xButtonEdit.UseVisualStyleBackColor = true;
            xButtonEdit.Click += new EventHandler(xButtonEdit_Click);
            //
            // xButtonDelete
            //
            xButtonDelete.Location = new Point(75, 124);
            xButtonDelete.Margin = new Padding(0);
            xButtonDelete.Name = "xButtonDelete";
            xButtonDelete.Size = new Size(75, 23);
            xButtonDelete.TabIndex = 2;
            xButtonDelete.Text = "Delete";
            xButtonDelete.Tooltip = "Delete selected applications";
            xButtonDelete.UseVisualStyleBackColor = true;
            xButtonDelete.Click += new EventHandler(xButtonDelete_Click);
            //
            // xButtonOk
            //
            xButtonOk.Location = new Point(0, 306);
            xButtonOk.Margin = new Padding(0);
            xButtonOk.Name = "xButtonOk";
            xButtonOk.Size = new Size(75, 23);
            xButtonOk.TabIndex = 1;
            xButtonOk.Text = "Ok";
            xButtonOk.Tooltip = "Ok";
            xButtonOk.UseVisualStyleBackColor = true;
            xButtonOk.Click += new EventHandler(xButtonOk_Click);
            //
            // xTextBoxApplicationName
            //
            xTextBoxApplicationName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelGeneral.SetColumnSpan(xTextBoxApplicationName, 2);
            xTextBoxApplicationName.ForeColor = SystemColors.WindowText;
            xTextBoxApplicationName.Location = new Point(111, 0);
            xTextBoxApplicationName.Margin = new Padding(0, 0, 3, 0);
            xTextBoxApplicationName.Name = "xTextBoxApplicationName";
            xTextBoxApplicationName.Size = new Size(100, 20);
            xTextBoxApplicationName.TabIndex = 0;
            //
            // xTextBoxStageTime
            //
            xTextBoxStageTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageTime.Location = new Point(90, 101);
            xTextBoxStageTime.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageTime.Name = "xTextBoxStageTime";
            xTextBoxStageTime.Size = new Size(121, 20);
            xTextBoxStageTime.TabIndex = 5;
            //
            // xTextBoxStageTemperature
            //
            xTextBoxStageTemperature.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageTemperature.Location = new Point(90, 40);
            xTextBoxStageTemperature.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageTemperature.Name = "xTextBoxStageTemperature";
            xTextBoxStageTemperature.Size = new Size(121, 20);
            xTextBoxStageTemperature.TabIndex = 2;
            //
            // xTextBoxStageSpeed
            //
            xTextBoxStageSpeed.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageSpeed.Location = new Point(90, 60);
            xTextBoxStageSpeed.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageSpeed.Name = "xTextBoxStageSpeed";
            xTextBoxStageSpeed.Size = new Size(121, 20);
            xTextBoxStageSpeed.TabIndex = 3;
            //
            // xTextBoxStageDeviation
            //
            xTextBoxStageDeviation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageDeviation.Location = new Point(90, 121);
            xTextBoxStageDeviation.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageDeviation.Name = "xTextBoxStageDeviation";
            xTextBoxStageDeviation.Size = new Size(121, 20);
            xTextBoxStageDeviation.TabIndex = 6;
            //
            // xTextBoxStagePurge
            //
            xTextBoxStagePurge.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStagePurge.Location = new Point(90, 182);
            xTextBoxStagePurge.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStagePurge.Name = "xTextBoxStagePurge";
            xTextBoxStagePurge.Size = new Size(121, 20);
            xTextBoxStagePurge.TabIndex = 9;
            //
            // timerError
            //
            timerError.Interval = 4000;
            timerError.Tick += new EventHandler(timerError_Tick);
            //
            // xTableLayoutPanelGeneral
            //
            xTableLayoutPanelGeneral.ColumnCount = 3;
            xTableLayoutPanelGeneral.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelGeneral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            xTableLayoutPanelGeneral.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelGeneral.Controls.Add(xTextBoxApplicationExport, 1, 5);
            xTableLayoutPanelGeneral.Controls.Add(xTextBoxApplicationImport, 1, 4);
            xTableLayoutPanelGeneral.Controls.Add(xTextBoxApplicationDescription, 1, 1);
            xTableLayoutPanelGeneral.Controls.Add(xTextBoxApplicationName, 1, 0);
            xTableLayoutPanelGeneral.Controls.Add(xLabelApplicationWeightMax, 0, 3);
            xTableLayoutPanelGeneral.Controls.Add(xLabelApplicationExport, 0, 5);
            xTableLayoutPanelGeneral.Controls.Add(xLabelApplicationWeightMin, 0, 2);
            xTableLayoutPanelGeneral.Controls.Add(xLabelApplicationImport, 0, 4);
            xTableLayoutPanelGeneral.Controls.Add(xLabelApplicationDescription, 0, 1);
            xTableLayoutPanelGeneral.Controls.Add(xButtonApplicationImport, 2, 4);
            xTableLayoutPanelGeneral.Controls.Add(xLabelApplicationName, 0, 0);
            xTableLayoutPanelGeneral.Controls.Add(xTextBoxApplicationWeightMax, 1, 3);
            xTableLayoutPanelGeneral.Controls.Add(xTextBoxApplicationWeightMin, 1, 2);
            xTableLayoutPanelGeneral.Controls.Add(xButtonApplicationExport, 2, 5);
            xTableLayoutPanelGeneral.Dock = DockStyle.Fill;
            xTableLayoutPanelGeneral.Location = new Point(3, 3);
            xTableLayoutPanelGeneral.Margin = new Padding(0);
            xTableLayoutPanelGeneral.Name = "xTableLayoutPanelGeneral";
            xTableLayoutPanelGeneral.RowCount = 7;
            xTableLayoutPanelGeneral.RowStyles.Add(new RowStyle());
            xTableLayoutPanelGeneral.RowStyles.Add(new RowStyle());
            xTableLayoutPanelGeneral.RowStyles.Add(new RowStyle());
            xTableLayoutPanelGeneral.RowStyles.Add(new RowStyle());
            xTableLayoutPanelGeneral.RowStyles.Add(new RowStyle());
            xTableLayoutPanelGeneral.RowStyles.Add(new RowStyle());
            xTableLayoutPanelGeneral.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            xTableLayoutPanelGeneral.Size = new Size(214, 274);
            xTableLayoutPanelGeneral.TabIndex = 0;
            //
            // xTextBoxApplicationExport
            //
            xTextBoxApplicationExport.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxApplicationExport.ForeColor = SystemColors.WindowText;
            xTextBoxApplicationExport.Location = new Point(111, 100);
            xTextBoxApplicationExport.Margin = new Padding(0);
            xTextBoxApplicationExport.Name = "xTextBoxApplicationExport";
            xTextBoxApplicationExport.Size = new Size(89, 20);
            xTextBoxApplicationExport.TabIndex = 6;
            xTextBoxApplicationExport.KeyDown += new KeyEventHandler(xTextBoxApplicationExport_KeyDown);
            //
            // xTextBoxApplicationImport
            //
            xTextBoxApplicationImport.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxApplicationImport.ForeColor = SystemColors.WindowText;
            xTextBoxApplicationImport.Location = new Point(111, 80);
            xTextBoxApplicationImport.Margin = new Padding(0);
            xTextBoxApplicationImport.Name = "xTextBoxApplicationImport";
            xTextBoxApplicationImport.Size = new Size(89, 20);
            xTextBoxApplicationImport.TabIndex = 4;
            xTextBoxApplicationImport.KeyDown += new KeyEventHandler(xTextBoxApplicationImport_KeyDown);
            //
            // xTextBoxApplicationDescription
            //
            xTextBoxApplicationDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelGeneral.SetColumnSpan(xTextBoxApplicationDescription, 2);
            xTextBoxApplicationDescription.ForeColor = SystemColors.WindowText;
            xTextBoxApplicationDescription.Location = new Point(111, 20);
            xTextBoxApplicationDescription.Margin = new Padding(0, 0, 3, 0);
            xTextBoxApplicationDescription.Name = "xTextBoxApplicationDescription";
            xTextBoxApplicationDescription.Size = new Size(100, 20);
            xTextBoxApplicationDescription.TabIndex = 1;
            //
            // xLabelApplicationWeightMax
            //
            xLabelApplicationWeightMax.Anchor = AnchorStyles.Left;
            xLabelApplicationWeightMax.Location = new Point(3, 63);
            xLabelApplicationWeightMax.Name = "xLabelApplicationWeightMax";
            xLabelApplicationWeightMax.Size = new Size(105, 13);
            xLabelApplicationWeightMax.TabIndex = 3;
            xLabelApplicationWeightMax.Text = "Maximum weight, mg";
            xLabelApplicationWeightMax.Tooltip = "Maximum allowed sample weight";
            //
            // xLabelApplicationExport
            //
            xLabelApplicationExport.Anchor = AnchorStyles.Left;
            xLabelApplicationExport.Location = new Point(3, 103);
            xLabelApplicationExport.Name = "xLabelApplicationExport";
            xLabelApplicationExport.Size = new Size(37, 13);
            xLabelApplicationExport.TabIndex = 3;
            xLabelApplicationExport.Text = "Export";
            xLabelApplicationExport.Tooltip = "Use specified export definition file to configure export";
            //
            // xLabelApplicationWeightMin
            //
            xLabelApplicationWeightMin.Anchor = AnchorStyles.Left;
            xLabelApplicationWeightMin.Location = new Point(3, 43);
            xLabelApplicationWeightMin.Name = "xLabelApplicationWeightMin";
            xLabelApplicationWeightMin.Size = new Size(102, 13);
            xLabelApplicationWeightMin.TabIndex = 3;
            xLabelApplicationWeightMin.Text = "Minimum weight, mg";
            xLabelApplicationWeightMin.Tooltip = "Minimum allowed sample weight";
            //
            // xLabelApplicationImport
            //
            xLabelApplicationImport.Anchor = AnchorStyles.Left;
            xLabelApplicationImport.Location = new Point(3, 83);
            xLabelApplicationImport.Name = "xLabelApplicationImport";
            xLabelApplicationImport.Size = new Size(36, 13);
            xLabelApplicationImport.TabIndex = 3;
            xLabelApplicationImport.Text = "Import";
            xLabelApplicationImport.Tooltip = "Use specified import definition file to configure import";
            //
            // xLabelApplicationDescription
            //
            xLabelApplicationDescription.Anchor = AnchorStyles.Left;
            xLabelApplicationDescription.Location = new Point(3, 23);
            xLabelApplicationDescription.Name = "xLabelApplicationDescription";
            xLabelApplicationDescription.Size = new Size(60, 13);
            xLabelApplicationDescription.TabIndex = 3;
            xLabelApplicationDescription.Text = "Description";
            xLabelApplicationDescription.Tooltip = "Additional info about application";
            //
            // xButtonApplicationImport
            //
            xButtonApplicationImport.Anchor = AnchorStyles.None;
            xButtonApplicationImport.Location = new Point(200, 83);
            xButtonApplicationImport.Margin = new Padding(0);
            xButtonApplicationImport.MinimumSize = new Size(14, 14);
            xButtonApplicationImport.Name = "xButtonApplicationImport";
            xButtonApplicationImport.Size = new Size(14, 14);
            xButtonApplicationImport.TabIndex = 5;
            xButtonApplicationImport.Tooltip = "Specify import definition file";
            xButtonApplicationImport.UseVisualStyleBackColor = true;
            xButtonApplicationImport.Click += new EventHandler(xButtonApplicationImport_Click);
            //
            // xLabelApplicationName
            //
            xLabelApplicationName.Anchor = AnchorStyles.Left;
            xLabelApplicationName.Location = new Point(3, 3);
            xLabelApplicationName.Name = "xLabelApplicationName";
            xLabelApplicationName.Size = new Size(35, 13);
            xLabelApplicationName.TabIndex = 2;
            xLabelApplicationName.Text = "Name";
            xLabelApplicationName.Tooltip = "Unique application name";
            //
            // xButtonApplicationExport
            //
            xButtonApplicationExport.Anchor = AnchorStyles.None;
            xButtonApplicationExport.Location = new Point(200, 103);
            xButtonApplicationExport.Margin = new Padding(0);
            xButtonApplicationExport.MinimumSize = new Size(14, 14);
            xButtonApplicationExport.Name = "xButtonApplicationExport";
            xButtonApplicationExport.Size = new Size(14, 14);
            xButtonApplicationExport.TabIndex = 7;
            xButtonApplicationExport.Tooltip = "Specify export definition file";
            xButtonApplicationExport.UseVisualStyleBackColor = true;
            xButtonApplicationExport.Click += new EventHandler(xButtonApplicationExport_Click);
            //
            // xTableLayoutPanelStageContainer
            //
            xTableLayoutPanelStageContainer.ColumnCount = 6;
            xTableLayoutPanelStageContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            xTableLayoutPanelStageContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelStageContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelStageContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelStageContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelStageContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelStageContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            xTableLayoutPanelStageContainer.Controls.Add(xButtonStageAdd, 1, 0);
            xTableLayoutPanelStageContainer.Controls.Add(xComboBoxStageNumber, 0, 0);
            xTableLayoutPanelStageContainer.Controls.Add(xButtonStageDelete, 2, 0);
            xTableLayoutPanelStageContainer.Controls.Add(xButtonStageEdit, 3, 0);
            xTableLayoutPanelStageContainer.Controls.Add(xButtonStageOk, 4, 0);
            xTableLayoutPanelStageContainer.Controls.Add(xButtonStageCancel, 5, 0);
            xTableLayoutPanelStageContainer.Controls.Add(xTableLayoutPanelStage, 0, 1);
            xTableLayoutPanelStageContainer.Dock = DockStyle.Fill;
            xTableLayoutPanelStageContainer.Location = new Point(3, 3);
            xTableLayoutPanelStageContainer.Margin = new Padding(0);
            xTableLayoutPanelStageContainer.Name = "xTableLayoutPanelStageContainer";
            xTableLayoutPanelStageContainer.RowCount = 2;
            xTableLayoutPanelStageContainer.RowStyles.Add(new RowStyle());
            xTableLayoutPanelStageContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            xTableLayoutPanelStageContainer.Size = new Size(214, 274);
            xTableLayoutPanelStageContainer.TabIndex = 0;
            //
            // xButtonStageAdd
            //
            xButtonStageAdd.Anchor = AnchorStyles.None;
            xButtonStageAdd.Location = new Point(144, 3);
            xButtonStageAdd.Margin = new Padding(0);
            xButtonStageAdd.MinimumSize = new Size(14, 14);
            xButtonStageAdd.Name = "xButtonStageAdd";
            xButtonStageAdd.Size = new Size(14, 14);
            xButtonStageAdd.TabIndex = 1;
            xButtonStageAdd.Tooltip = "Add new stage";
            xButtonStageAdd.UseVisualStyleBackColor = true;
            xButtonStageAdd.Click += new EventHandler(xButtonStageAdd_Click);
            //
            // xComboBoxStageNumber
            //
            xComboBoxStageNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xComboBoxStageNumber.FormattingEnabled = true;
            xComboBoxStageNumber.Location = new Point(0, 0);
            xComboBoxStageNumber.Margin = new Padding(0);
            xComboBoxStageNumber.Name = "xComboBoxStageNumber";
            xComboBoxStageNumber.Size = new Size(144, 21);
            xComboBoxStageNumber.TabIndex = 0;
            //
            // xButtonStageDelete
            //
            xButtonStageDelete.Anchor = AnchorStyles.None;
            xButtonStageDelete.Location = new Point(158, 3);
            xButtonStageDelete.Margin = new Padding(0);
            xButtonStageDelete.MinimumSize = new Size(14, 14);
            xButtonStageDelete.Name = "xButtonStageDelete";
            xButtonStageDelete.Size = new Size(14, 14);
            xButtonStageDelete.TabIndex = 2;
            xButtonStageDelete.Tooltip = "Delete selected stage";
            xButtonStageDelete.UseVisualStyleBackColor = true;
            xButtonStageDelete.Click += new EventHandler(xButtonStageDelete_Click);
            //
            // xButtonStageEdit
            //
            xButtonStageEdit.Anchor = AnchorStyles.None;
            xButtonStageEdit.Location = new Point(172, 3);
            xButtonStageEdit.Margin = new Padding(0);
            xButtonStageEdit.MinimumSize = new Size(14, 14);
            xButtonStageEdit.Name = "xButtonStageEdit";
            xButtonStageEdit.Size = new Size(14, 14);
            xButtonStageEdit.TabIndex = 3;
            xButtonStageEdit.Tooltip = "Edit selected stage";
            xButtonStageEdit.UseVisualStyleBackColor = true;
            xButtonStageEdit.Click += new EventHandler(xButtonStageEdit_Click);
            //
            // xButtonStageOk
            //
            xButtonStageOk.Anchor = AnchorStyles.None;
            xButtonStageOk.Location = new Point(186, 3);
            xButtonStageOk.Margin = new Padding(0);
            xButtonStageOk.MinimumSize = new Size(14, 14);
            xButtonStageOk.Name = "xButtonStageOk";
            xButtonStageOk.Size = new Size(14, 14);
            xButtonStageOk.TabIndex = 4;
            xButtonStageOk.Tooltip = "Ok";
            xButtonStageOk.UseVisualStyleBackColor = true;
            xButtonStageOk.Click += new EventHandler(xButtonStageOk_Click);
            //
            // xButtonStageCancel
            //
            xButtonStageCancel.Anchor = AnchorStyles.None;
            xButtonStageCancel.Location = new Point(200, 3);
            xButtonStageCancel.Margin = new Padding(0);
            xButtonStageCancel.MinimumSize = new Size(14, 14);
            xButtonStageCancel.Name = "xButtonStageCancel";
            xButtonStageCancel.Size = new Size(14, 14);
            xButtonStageCancel.TabIndex = 5;
            xButtonStageCancel.Tooltip = "Cancel";
            xButtonStageCancel.UseVisualStyleBackColor = true;
            xButtonStageCancel.Click += new EventHandler(xButtonStageCancel_Click);
            //
            // xTableLayoutPanelStage
            //
            xTableLayoutPanelStage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelStage.ColumnCount = 2;
            xTableLayoutPanelStageContainer.SetColumnSpan(xTableLayoutPanelStage, 6);
            xTableLayoutPanelStage.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelStage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            xTableLayoutPanelStage.Controls.Add(xTextBoxStagePurge, 1, 9);
            xTableLayoutPanelStage.Controls.Add(xLabelStageDeviation, 0, 6);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageDescription, 1, 1);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageName, 1, 0);
            xTableLayoutPanelStage.Controls.Add(xLabelStagePurge, 0, 9);
            xTableLayoutPanelStage.Controls.Add(xLabelStageGas, 0, 8);
            xTableLayoutPanelStage.Controls.Add(xLabelStageTime, 0, 5);
            xTableLayoutPanelStage.Controls.Add(xLabelStageType, 0, 4);
            xTableLayoutPanelStage.Controls.Add(xLabelStageSpeed, 0, 3);
            xTableLayoutPanelStage.Controls.Add(xLabelStageTemperature, 0, 2);
            xTableLayoutPanelStage.Controls.Add(xLabelStageDescription, 0, 1);
            xTableLayoutPanelStage.Controls.Add(xLabelStageName, 0, 0);
            xTableLayoutPanelStage.Controls.Add(xComboBoxStageGas, 1, 8);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageDeviation, 1, 6);
            xTableLayoutPanelStage.Controls.Add(xComboBoxStageType, 1, 4);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageSpeed, 1, 3);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageTemperature, 1, 2);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageTime, 1, 5);
            xTableLayoutPanelStage.Controls.Add(xCheckBoxStageLidsClosed, 0, 11);
            xTableLayoutPanelStage.Controls.Add(xLabelStageLiquid, 0, 10);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageLiquid, 1, 10);
            xTableLayoutPanelStage.Controls.Add(xLabelStageStability, 0, 7);
            xTableLayoutPanelStage.Controls.Add(xTextBoxStageStability, 1, 7);
            xTableLayoutPanelStage.Location = new Point(0, 21);
            xTableLayoutPanelStage.Margin = new Padding(0);
            xTableLayoutPanelStage.Name = "xTableLayoutPanelStage";
            xTableLayoutPanelStage.RowCount = 13;
            for (int row = 0; row < 12; row++)
                xTableLayoutPanelStage.RowStyles.Add(new RowStyle());
            xTableLayoutPanelStage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            xTableLayoutPanelStage.Size = new Size(214, 253);
            xTableLayoutPanelStage.TabIndex = 6;
            //
            // xLabelStageDeviation
            //
            xLabelStageDeviation.Anchor = AnchorStyles.Left;
            xLabelStageDeviation.Location = new Point(3, 124);
            xLabelStageDeviation.Name = "xLabelStageDeviation";
            xLabelStageDeviation.Size = new Size(52, 13);
            xLabelStageDeviation.TabIndex = 3;
            xLabelStageDeviation.Text = "Deviation";
            xLabelStageDeviation.Tooltip = "Stage deviation";
            //
            // xTextBoxStageDescription
            //
            xTextBoxStageDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageDescription.ForeColor = SystemColors.WindowText;
            xTextBoxStageDescription.Location = new Point(90, 20);
            xTextBoxStageDescription.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageDescription.Name = "xTextBoxStageDescription";
            xTextBoxStageDescription.Size = new Size(121, 20);
            xTextBoxStageDescription.TabIndex = 1;
            //
            // xTextBoxStageName
            //
            xTextBoxStageName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageName.ForeColor = SystemColors.WindowText;
            xTextBoxStageName.Location = new Point(90, 0);
            xTextBoxStageName.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageName.Name = "xTextBoxStageName";
            xTextBoxStageName.Size = new Size(121, 20);
            xTextBoxStageName.TabIndex = 0;
            //
            // xLabelStagePurge
            //
            xLabelStagePurge.Anchor = AnchorStyles.Left;
            xLabelStagePurge.Location = new Point(3, 185);
            xLabelStagePurge.Name = "xLabelStagePurge";
            xLabelStagePurge.Size = new Size(46, 13);
            xLabelStagePurge.TabIndex = 3;
            xLabelStagePurge.Text = "Purge, s";
            xLabelStagePurge.Tooltip = "Purging time after setpoint is reached";
            //
            // xLabelStageGas
            //
            xLabelStageGas.Anchor = AnchorStyles.Left;
            xLabelStageGas.Location = new Point(3, 165);
            xLabelStageGas.Name = "xLabelStageGas";
            xLabelStageGas.Size = new Size(26, 13);
            xLabelStageGas.TabIndex = 3;
            xLabelStageGas.Text = "Gas";
            xLabelStageGas.Tooltip = "Gas to use";
            //
            // xLabelStageTime
            //
            xLabelStageTime.Anchor = AnchorStyles.Left;
            xLabelStageTime.Location = new Point(3, 104);
            xLabelStageTime.Name = "xLabelStageTime";
            xLabelStageTime.Size = new Size(41, 13);
            xLabelStageTime.TabIndex = 3;
            xLabelStageTime.Text = "Time, s";
            xLabelStageTime.Tooltip = "Stage time";
            //
            // xLabelStageType
            //
            xLabelStageType.Anchor = AnchorStyles.Left;
            xLabelStageType.Location = new Point(3, 84);
            xLabelStageType.Name = "xLabelStageType";
            xLabelStageType.Size = new Size(31, 13);
            xLabelStageType.TabIndex = 3;
            xLabelStageType.Text = "Type";
            xLabelStageType.Tooltip = "Stage type";
            //
            // xLabelStageSpeed
            //
            xLabelStageSpeed.Anchor = AnchorStyles.Left;
            xLabelStageSpeed.Location = new Point(3, 63);
            xLabelStageSpeed.Name = "xLabelStageSpeed";
            xLabelStageSpeed.Size = new Size(76, 13);
            xLabelStageSpeed.TabIndex = 3;
            xLabelStageSpeed.Text = "Speed, °C/min";
            xLabelStageSpeed.Tooltip = "Speed of heating";
            //
            // xLabelStageTemperature
            //
            xLabelStageTemperature.Anchor = AnchorStyles.Left;
            xLabelStageTemperature.Location = new Point(3, 43);
            xLabelStageTemperature.Name = "xLabelStageTemperature";
            xLabelStageTemperature.Size = new Size(84, 13);
            xLabelStageTemperature.TabIndex = 3;
            xLabelStageTemperature.Text = "Temperature, °C";
            xLabelStageTemperature.Tooltip = "Setpoint temperature";
            //
            // xLabelStageDescription
            //
            xLabelStageDescription.Anchor = AnchorStyles.Left;
            xLabelStageDescription.Location = new Point(3, 23);
            xLabelStageDescription.Name = "xLabelStageDescription";
            xLabelStageDescription.Size = new Size(60, 13);
            xLabelStageDescription.TabIndex = 3;
            xLabelStageDescription.Text = "Description";
            xLabelStageDescription.Tooltip = "Additional info about stage";
            //
            // xLabelStageName
            //
            xLabelStageName.Anchor = AnchorStyles.Left;
            xLabelStageName.Location = new Point(3, 3);
            xLabelStageName.Name = "xLabelStageName";
            xLabelStageName.Size = new Size(35, 13);
            xLabelStageName.TabIndex = 3;
            xLabelStageName.Text = "Name";
            xLabelStageName.Tooltip = "Stage name";
            //
            // xComboBoxStageGas
            //
            xComboBoxStageGas.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xComboBoxStageGas.FormattingEnabled = true;
            xComboBoxStageGas.Location = new Point(90, 161);
            xComboBoxStageGas.Margin = new Padding(0, 0, 3, 0);
            xComboBoxStageGas.Name = "xComboBoxStageGas";
            xComboBoxStageGas.Size = new Size(121, 21);
            xComboBoxStageGas.TabIndex = 8;
            //
            // xComboBoxStageType
            //
            xComboBoxStageType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xComboBoxStageType.FormattingEnabled = true;
            xComboBoxStageType.Location = new Point(90, 80);
            xComboBoxStageType.Margin = new Padding(0, 0, 3, 0);
            xComboBoxStageType.Name = "xComboBoxStageType";
            xComboBoxStageType.Size = new Size(121, 21);
            xComboBoxStageType.TabIndex = 4;
            xComboBoxStageType.SelectedIndexChanged += new EventHandler(xComboBoxStageType_SelectedIndexChanged);
            //
            // xCheckBoxStageLidsClosed
            //
            xCheckBoxStageLidsClosed.AutoSize = true;
            xTableLayoutPanelStage.SetColumnSpan(xCheckBoxStageLidsClosed, 2);
            xCheckBoxStageLidsClosed.Location = new Point(3, 222);
            xCheckBoxStageLidsClosed.Margin = new Padding(3, 0, 0, 0);
            xCheckBoxStageLidsClosed.Name = "xCheckBoxStageLidsClosed";
            xCheckBoxStageLidsClosed.Size = new Size(76, 17);
            xCheckBoxStageLidsClosed.TabIndex = 11;
            xCheckBoxStageLidsClosed.Text = "Closed lids";
            xCheckBoxStageLidsClosed.Tooltip = "Closed or opened lids during stage";
            xCheckBoxStageLidsClosed.UseVisualStyleBackColor = true;
            //
            // xLabelStageLiquid
            //
            xLabelStageLiquid.Anchor = AnchorStyles.Left;
            xLabelStageLiquid.Location = new Point(3, 205);
            xLabelStageLiquid.Name = "xLabelStageLiquid";
            xLabelStageLiquid.Size = new Size(35, 13);
            xLabelStageLiquid.TabIndex = 3;
            xLabelStageLiquid.Text = "Liquid";
            xLabelStageLiquid.Tooltip = "Liquid deviation or stability";
            //
            // xTextBoxStageLiquid
            //
            xTextBoxStageLiquid.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageLiquid.Location = new Point(90, 202);
            xTextBoxStageLiquid.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageLiquid.Name = "xTextBoxStageLiquid";
            xTextBoxStageLiquid.Size = new Size(121, 20);
            xTextBoxStageLiquid.TabIndex = 10;
            //
            // xLabelStageStability
            //
            xLabelStageStability.Anchor = AnchorStyles.Left;
            xLabelStageStability.Location = new Point(3, 144);
            xLabelStageStability.Name = "xLabelStageStability";
            xLabelStageStability.Size = new Size(63, 13);
            xLabelStageStability.TabIndex = 3;
            xLabelStageStability.Text = "Stability, mg";
            xLabelStageStability.Tooltip = "Stage stability";
            //
            // xTextBoxStageStability
            //
            xTextBoxStageStability.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTextBoxStageStability.Location = new Point(90, 141);
            xTextBoxStageStability.Margin = new Padding(0, 0, 3, 0);
            xTextBoxStageStability.Name = "xTextBoxStageStability";
            xTextBoxStageStability.Size = new Size(121, 20);
            xTextBoxStageStability.TabIndex = 7;
            //
            // xComboBoxResultNumber
            //
            xComboBoxResultNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xComboBoxResultNumber.FormattingEnabled = true;
            xComboBoxResultNumber.Location = new Point(0, 0);
            xComboBoxResultNumber.Margin = new Padding(0);
            xComboBoxResultNumber.Name = "xComboBoxResultNumber";
            xComboBoxResultNumber.Size = new Size(144, 21);
            xComboBoxResultNumber.TabIndex = 5;
            //
            // xTableLayoutPanelResult
            //
            xTableLayoutPanelResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelResult.ColumnCount = 3;
            xTableLayoutPanelResultContainer.SetColumnSpan(xTableLayoutPanelResult, 6);
            xTableLayoutPanelResult.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelResult.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            xTableLayoutPanelResult.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelResult.Controls.Add(xTextBoxResultFormat, 1, 3);
            xTableLayoutPanelResult.Controls.Add(panelResultFormula, 1, 4);
            xTableLayoutPanelResult.Controls.Add(xButtonResultFormula, 2, 4);
            xTableLayoutPanelResult.Controls.Add(xTextBoxResultCalibration, 1, 2);
            xTableLayoutPanelResult.Controls.Add(xTextBoxResultDescription, 1, 1);
            xTableLayoutPanelResult.Controls.Add(xTextBoxResultName, 1, 0);
            xTableLayoutPanelResult.Controls.Add(xLabelResultFormula, 0, 4);
            xTableLayoutPanelResult.Controls.Add(xLabelRestultCalibration, 0, 2);
            xTableLayoutPanelResult.Controls.Add(xLabelResultFormat, 0, 3);
            xTableLayoutPanelResult.Controls.Add(xLabelResultDescription, 0, 1);
            xTableLayoutPanelResult.Controls.Add(xLabelResultName, 0, 0);
            xTableLayoutPanelResult.Location = new Point(0, 21);
            xTableLayoutPanelResult.Margin = new Padding(0);
            xTableLayoutPanelResult.Name = "xTableLayoutPanelResult";
            xTableLayoutPanelResult.RowCount = 5;
            xTableLayoutPanelResult.RowStyles.Add(new RowStyle());
            xTableLayoutPanelResult.RowStyles.Add(new RowStyle());
            xTableLayoutPanelResult.RowStyles.Add(new RowStyle());
            xTableLayoutPanelResult.RowStyles.Add(new RowStyle());
            xTableLayoutPanelResult.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            xTableLayoutPanelResult.Size = new Size(214, 253);
            xTableLayoutPanelResult.TabIndex = 6;
            //
            // xTextBoxResultFormat
            //
            xTextBoxResultFormat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelResult.SetColumnSpan(xTextBoxResultFormat, 2);
            xTextBoxResultFormat.ForeColor = SystemColors.WindowText;
            xTextBoxResultFormat.Location = new Point(66, 60);
            xTextBoxResultFormat.Margin = new Padding(0, 0, 3, 0);
            xTextBoxResultFormat.Name = "xTextBoxResultFormat";
            xTextBoxResultFormat.Size = new Size(145, 20);
            xTextBoxResultFormat.TabIndex = 3;
            //
            // panelResultFormula
            //
            panelResultFormula.BorderStyle = BorderStyle.FixedSingle;
            panelResultFormula.Controls.Add(richTextBoxResultFormula);
            panelResultFormula.Dock = DockStyle.Fill;
            panelResultFormula.Location = new Point(66, 80);
            panelResultFormula.Margin = new Padding(0, 0, 0, 3);
            panelResultFormula.Name = "panelResultFormula";
            panelResultFormula.Size = new Size(134, 170);
            panelResultFormula.TabIndex = 4;
            //
            // xButtonResultFormula
            //
            xButtonResultFormula.Anchor = AnchorStyles.Top;
            xButtonResultFormula.Location = new Point(200, 80);
            xButtonResultFormula.Margin = new Padding(0);
            xButtonResultFormula.MinimumSize = new Size(14, 14);
            xButtonResultFormula.Name = "xButtonResultFormula";
            xButtonResultFormula.Size = new Size(14, 14);
            xButtonResultFormula.TabIndex = 4;
            xButtonResultFormula.Tooltip = "Insert predefined variable";
            xButtonResultFormula.UseVisualStyleBackColor = true;
            xButtonResultFormula.Click += new EventHandler(xButtonResultFormula_Click);
            //
            // xTextBoxResultCalibration
            //
            xTextBoxResultCalibration.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelResult.SetColumnSpan(xTextBoxResultCalibration, 2);
            xTextBoxResultCalibration.ForeColor = SystemColors.WindowText;
            xTextBoxResultCalibration.Location = new Point(66, 40);
            xTextBoxResultCalibration.Margin = new Padding(0, 0, 3, 0);
            xTextBoxResultCalibration.Name = "xTextBoxResultCalibration";
            xTextBoxResultCalibration.Size = new Size(145, 20);
            xTextBoxResultCalibration.TabIndex = 2;
            //
            // xTextBoxResultDescription
            //
            xTextBoxResultDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelResult.SetColumnSpan(xTextBoxResultDescription, 2);
            xTextBoxResultDescription.ForeColor = SystemColors.WindowText;
            xTextBoxResultDescription.Location = new Point(66, 20);
            xTextBoxResultDescription.Margin = new Padding(0, 0, 3, 0);
            xTextBoxResultDescription.Name = "xTextBoxResultDescription";
            xTextBoxResultDescription.Size = new Size(145, 20);
            xTextBoxResultDescription.TabIndex = 1;
            //
            // xTextBoxResultName
            //
            xTextBoxResultName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            xTableLayoutPanelResult.SetColumnSpan(xTextBoxResultName, 2);
            xTextBoxResultName.ForeColor = SystemColors.WindowText;
            xTextBoxResultName.Location = new Point(66, 0);
            xTextBoxResultName.Margin = new Padding(0, 0, 3, 0);
            xTextBoxResultName.Name = "xTextBoxResultName";
            xTextBoxResultName.Size = new Size(145, 20);
            xTextBoxResultName.TabIndex = 0;
            //
            // xLabelResultFormula
            //
            xLabelResultFormula.Anchor = AnchorStyles.Left;
            xLabelResultFormula.Location = new Point(3, 160);
            xLabelResultFormula.Name = "xLabelResultFormula";
            xLabelResultFormula.Size = new Size(44, 13);
            xLabelResultFormula.TabIndex = 3;
            xLabelResultFormula.Text = "Formula";
            xLabelResultFormula.Tooltip = "Formula used to calculate result value";
            //
            // xLabelRestultCalibration
            //
            xLabelRestultCalibration.Anchor = AnchorStyles.Left;
            xLabelRestultCalibration.Location = new Point(3, 43);
            xLabelRestultCalibration.Name = "xLabelRestultCalibration";
            xLabelRestultCalibration.Size = new Size(56, 13);
            xLabelRestultCalibration.TabIndex = 3;
            xLabelRestultCalibration.Text = "Calibration";
            xLabelRestultCalibration.Tooltip = "Calibration factor (single point or multipoint separated with semicolon)";
            //
            // xLabelResultFormat
            //
            xLabelResultFormat.Anchor = AnchorStyles.Left;
            xLabelResultFormat.Location = new Point(3, 63);
            xLabelResultFormat.Name = "xLabelResultFormat";
            xLabelResultFormat.Size = new Size(39, 13);
            xLabelResultFormat.TabIndex = 3;
            xLabelResultFormat.Text = "Format";
            xLabelResultFormat.Tooltip = "Format displaying result";
            //
            // xLabelResultDescription
            //
            xLabelResultDescription.Anchor = AnchorStyles.Left;
            xLabelResultDescription.Location = new Point(3, 23);
            xLabelResultDescription.Name = "xLabelResultDescription";
            xLabelResultDescription.Size = new Size(60, 13);
            xLabelResultDescription.TabIndex = 3;
            xLabelResultDescription.Text = "Description";
            xLabelResultDescription.Tooltip = "Additional info about result";
            //
            // xLabelResultName
            //
            xLabelResultName.Anchor = AnchorStyles.Left;
            xLabelResultName.Location = new Point(3, 3);
            xLabelResultName.Name = "xLabelResultName";
            xLabelResultName.Size = new Size(35, 13);
            xLabelResultName.TabIndex = 3;
            xLabelResultName.Text = "Name";
            xLabelResultName.Tooltip = "Result name";
            //
            // xTableLayoutPanelResultContainer
            //
            xTableLayoutPanelResultContainer.ColumnCount = 6;
            xTableLayoutPanelResultContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            xTableLayoutPanelResultContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelResultContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelResultContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelResultContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelResultContainer.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelResultContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            xTableLayoutPanelResultContainer.Controls.Add(xButtonResultAdd, 1, 0);
            xTableLayoutPanelResultContainer.Controls.Add(xComboBoxResultNumber, 0, 0);
            xTableLayoutPanelResultContainer.Controls.Add(xButtonResultDelete, 2, 0);
            xTableLayoutPanelResultContainer.Controls.Add(xButtonResultEdit, 3, 0);
            xTableLayoutPanelResultContainer.Controls.Add(xButtonResultOk, 4, 0);
            xTableLayoutPanelResultContainer.Controls.Add(xButtonResultCancel, 5, 0);
            xTableLayoutPanelResultContainer.Controls.Add(xTableLayoutPanelResult, 0, 1);
            xTableLayoutPanelResultContainer.Dock = DockStyle.Fill;
            xTableLayoutPanelResultContainer.Location = new Point(3, 3);
            xTableLayoutPanelResultContainer.Margin = new Padding(0);
            xTableLayoutPanelResultContainer.Name = "xTableLayoutPanelResultContainer";
            xTableLayoutPanelResultContainer.RowCount = 2;
            xTableLayoutPanelResultContainer.RowStyles.Add(new RowStyle());
            xTableLayoutPanelResultContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            xTableLayoutPanelResultContainer.Size = new Size(214, 274);
            xTableLayoutPanelResultContainer.TabIndex = 5;
            //
            // xButtonResultAdd
            //
            xButtonResultAdd.Anchor = AnchorStyles.None;
            xButtonResultAdd.Location = new Point(144, 3);
            xButtonResultAdd.Margin = new Padding(0);
            xButtonResultAdd.MinimumSize = new Size(14, 14);
            xButtonResultAdd.Name = "xButtonResultAdd";
            xButtonResultAdd.Size = new Size(14, 14);
            xButtonResultAdd.TabIndex = 1;
            xButtonResultAdd.Tooltip = "Add new result";
            xButtonResultAdd.UseVisualStyleBackColor = true;
            xButtonResultAdd.Click += new EventHandler(xButtonResultAdd_Click);
            //
            // xButtonResultDelete
            //
            xButtonResultDelete.Anchor = AnchorStyles.None;
            xButtonResultDelete.Location = new Point(158, 3);
            xButtonResultDelete.Margin = new Padding(0);
            xButtonResultDelete.MinimumSize = new Size(14, 14);
            xButtonResultDelete.Name = "xButtonResultDelete";
            xButtonResultDelete.Size = new Size(14, 14);
            xButtonResultDelete.TabIndex = 2;
            xButtonResultDelete.Tooltip = "Delete selected result";
            xButtonResultDelete.UseVisualStyleBackColor = true;
            xButtonResultDelete.Click += new EventHandler(xButtonResultDelete_Click);
            //
            // xButtonResultEdit
            //
            xButtonResultEdit.Anchor = AnchorStyles.None;
            xButtonResultEdit.Location = new Point(172, 3);
            xButtonResultEdit.Margin = new Padding(0);
            xButtonResultEdit.MinimumSize = new Size(14, 14);
            xButtonResultEdit.Name = "xButtonResultEdit";
            xButtonResultEdit.Size = new Size(14, 14);
            xButtonResultEdit.TabIndex = 3;
            xButtonResultEdit.Tooltip = "Edit selected result";
            xButtonResultEdit.UseVisualStyleBackColor = true;
            xButtonResultEdit.Click += new EventHandler(xButtonResultEdit_Click);
            //
            // xButtonResultOk
            //
            xButtonResultOk.Anchor = AnchorStyles.None;
            xButtonResultOk.Location = new Point(186, 3);
            xButtonResultOk.Margin = new Padding(0);
            xButtonResultOk.MinimumSize = new Size(14, 14);
            xButtonResultOk.Name = "xButtonResultOk";
            xButtonResultOk.Size = new Size(14, 14);
            xButtonResultOk.TabIndex = 4;
            xButtonResultOk.Tooltip = "Ok";
            xButtonResultOk.UseVisualStyleBackColor = true;
            xButtonResultOk.Click += new EventHandler(xButtonResultOk_Click);
            //
            // xButtonResultCancel
            //
            xButtonResultCancel.Anchor = AnchorStyles.None;
            xButtonResultCancel.Location = new Point(200, 3);
            xButtonResultCancel.Margin = new Padding(0);
            xButtonResultCancel.MinimumSize = new Size(14, 14);
            xButtonResultCancel.Name = "xButtonResultCancel";
            xButtonResultCancel.Size = new Size(14, 14);
            xButtonResultCancel.TabIndex = 5;
            xButtonResultCancel.Tooltip = "Cancel";
            xButtonResultCancel.UseVisualStyleBackColor = true;
            xButtonResultCancel.Click += new EventHandler(xButtonResultCancel_Click);
            //
            // xTabControlApplication
            //
            xTableLayoutPanelApplication.SetColumnSpan(xTabControlApplication, 2);
            xTabControlApplication.Controls.Add(tabPageGeneral);
            xTabControlApplication.Controls.Add(tabPageStages);
            xTabControlApplication.Controls.Add(tabPageResults);
            xTabControlApplication.Dock = DockStyle.Fill;
            xTabControlApplication.Location = new Point(0, 0);
            xTabControlApplication.Margin = new Padding(0);
            xTabControlApplication.Name = "xTabControlApplication";
            xTabControlApplication.SelectedIndex = 0;
            xTabControlApplication.Size = new Size(228, 306);
            xTabControlApplication.TabIndex = 0;
            //
            // tabPageGeneral
            //
            tabPageGeneral.BackColor = Color.Transparent;
            tabPageGeneral.Controls.Add(xTableLayoutPanelGeneral);
            tabPageGeneral.Location = new Point(4, 22);
            tabPageGeneral.Name = "tabPageGeneral";
            tabPageGeneral.Padding = new Padding(3);
            tabPageGeneral.Size = new Size(220, 280);
            tabPageGeneral.TabIndex = 0;
            tabPageGeneral.Text = "General";
            //
            // tabPageStages
            //
            tabPageStages.BackColor = Color.Transparent;
            tabPageStages.Controls.Add(xTableLayoutPanelStageContainer);
            tabPageStages.Location = new Point(4, 22);
            tabPageStages.Name = "tabPageStages";
            tabPageStages.Padding = new Padding(3);
            tabPageStages.Size = new Size(220, 280);
            tabPageStages.TabIndex = 1;
            tabPageStages.Text = "Stages";
            //
            // tabPageResults
            //
            tabPageResults.BackColor = Color.Transparent;
            tabPageResults.Controls.Add(xTableLayoutPanelResultContainer);
            tabPageResults.Location = new Point(4, 22);
            tabPageResults.Name = "tabPageResults";
            tabPageResults.Padding = new Padding(3);
            tabPageResults.Size = new Size(220, 280);
            tabPageResults.TabIndex = 2;
            tabPageResults.Text = "Results";
            //
            // xTableLayoutPanelList
            //
            xTableLayoutPanelList.ColumnCount = 3;
            xTableLayoutPanelList.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelList.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            xTableLayoutPanelList.Controls.Add(xListViewList, 0, 0);
            xTableLayoutPanelList.Controls.Add(xButtonNew, 0, 1);
            xTableLayoutPanelList.Controls.Add(xButtonDelete, 1, 1);
            xTableLayoutPanelList.Controls.Add(xButtonEdit, 2, 1);
            xTableLayoutPanelList.Location = new Point(6, 361);
            xTableLayoutPanelList.Name = "xTableLayoutPanelList";
            xTableLayoutPanelList.RowCount = 2;
            xTableLayoutPanelList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            xTableLayoutPanelList.RowStyles.Add(new RowStyle());
            xTableLayoutPanelList.Size = new Size(228, 147);
            xTableLayoutPanelList.TabIndex = 6;
            //
            // xButtonNew
            //
            xButtonNew.Location = new Point(0, 124);
            xButtonNew.Margin = new Padding(0);
            xButtonNew.Name = "xButtonNew";
            xButtonNew.Size = new Size(75, 23);
            xButtonNew.TabIndex = 1;
            xButtonNew.Text = "New";
            xButtonNew.Tooltip = "New application";
            xButtonNew.UseVisualStyleBackColor = true;
            xButtonNew.Click += new EventHandler(xButtonNew_Click);
            //
            // xTableLayoutPanelApplication
            //
            xTableLayoutPanelApplication.ColumnCount = 2;
            xTableLayoutPanelApplication.ColumnStyles.Add(new ColumnStyle());
            xTableLayoutPanelApplication.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            xTableLayoutPanelApplication.Controls.Add(xButtonOk, 0, 1);
            xTableLayoutPanelApplication.Controls.Add(xButtonCancel, 1, 1);
            xTableLayoutPanelApplication.Controls.Add(xTabControlApplication, 0, 0);
            xTableLayoutPanelApplication.Location = new Point(6, 26);
            xTableLayoutPanelApplication.Margin = new Padding(0, 3, 3, 3);
            xTableLayoutPanelApplication.Name = "xTableLayoutPanelApplication";
            xTableLayoutPanelApplication.RowCount = 2;
            xTableLayoutPanelApplication.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            xTableLayoutPanelApplication.RowStyles.Add(new RowStyle());
            xTableLayoutPanelApplication.Size = new Size(228, 329);
            xTableLayoutPanelApplication.TabIndex = 0;
            xTableLayoutPanelApplication.Visible = false;
            //
            // xButtonCancel
            //
            xButtonCancel.Location = new Point(75, 306);
            xButtonCancel.Margin = new Padding(0);
            xButtonCancel.Name = "xButtonCancel";
            xButtonCancel.Size = new Size(75, 23);
            xButtonCancel.TabIndex = 2;
            xButtonCancel.Text = "Cancel";
            xButtonCancel.Tooltip = "Cancel";
            xButtonCancel.UseVisualStyleBackColor = true;
            xButtonCancel.Click += new EventHandler(xButtonCancel_Click);
            //
            // FormApplications
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(437, 606);
            Controls.Add(xTableLayoutPanelApplication);
            Controls.Add(xTableLayoutPanelList);
            MinimumSize = new Size(245, 380);
            Name = "FormApplications";
            Text = "Application";
            Shown += new EventHandler(FormApplications_Shown);
            ((ISupportInitialize)errorProvider).EndInit();
            xTableLayoutPanelGeneral.ResumeLayout(false);
            xTableLayoutPanelGeneral.PerformLayout();
            xTableLayoutPanelStageContainer.ResumeLayout(false);
            xTableLayoutPanelStageContainer.PerformLayout();
            xTableLayoutPanelStage.ResumeLayout(false);
            xTableLayoutPanelStage.PerformLayout();
            xTableLayoutPanelResult.ResumeLayout(false);
            xTableLayoutPanelResult.PerformLayout();
            panelResultFormula.ResumeLayout(false);
            xTableLayoutPanelResultContainer.ResumeLayout(false);
            xTableLayoutPanelResultContainer.PerformLayout();
            xTabControlApplication.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            tabPageStages.ResumeLayout(false);
            tabPageResults.ResumeLayout(false);
            xTableLayoutPanelList.ResumeLayout(false);
            xTableLayoutPanelList.PerformLayout();
            xTableLayoutPanelApplication.ResumeLayout(false);
            xTableLayoutPanelApplication.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
