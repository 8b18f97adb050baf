/*
 * Edits a working list of PID entries, each keyed by its Tmin/Tmax range. The array in _pid is
 * loaded from PID.GetPID whenever the configuration changes. The list view shows it, and selecting
 * a row copies that entry into the text boxes. Add/replace builds an entry from the boxes, and
 * Delete removes the selected rows. Import and export read or write the whole array as a file.
 * Nothing reaches Config.Instance until Ok is clicked, which stores _pid and raises
 * Config.OnChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Elrivio
{
  public partial class FormPID : FormPopup
  {
    /// <summary>
    /// Working copy edited by the dialog; null is shown as an empty list. Add, delete, import and
    /// reload replace the array as a whole rather than changing it in place.
    /// </summary>
    private PID[] _pid = null;

    public FormPID()
    {
      InitializeComponent();
      Lng.ParentAdd(this, components);

      if (App.IsLng)
      {
        Help.Subscribe(this);
        Icon = Res.CreateIcon("elrivio.ico");
        xButtonOk.Image = Res.GetImage("Buttons.ok.ico");
        xButtonCancel.Image = Res.GetImage("Buttons.cancel.ico");
        xButtonAddReplace.Image = Res.GetImage("Buttons.add.ico");
        xButtonDelete.Image = Res.GetImage("Buttons.delete.ico");
        xButtonImport.Image = Res.GetImage("Buttons.import.ico");
        xButtonExport.Image = Res.GetImage("Buttons.export.ico");
        // A saved width of zero means no geometry has been stored yet, so the form opens centred
        // instead.
        if (Config.Instance.FormPIDW != 0)
        {
          this.Location = new System.Drawing.Point(Config.Instance.FormPIDX, Config.Instance.FormPIDY);
          this.Size = new System.Drawing.Size(Config.Instance.FormPIDW, Config.Instance.FormPIDH);
        }
        else this.StartPosition = FormStartPosition.CenterScreen;

        Config.Changed += Config_Changed;
        // Called once by hand to load the list, because the subscription only fires on later
        // changes. FormPID_FormClosed removes the handler.
        Config_Changed();
      }
    }

    private void Config_Changed()
    {
      // Any unsaved edits held in _pid are dropped here and replaced by PID.GetPID.
      _pid = PID.GetPID;
      Refill();
    }

    private void Refill()
    {
      this.xListView.BeginUpdate();
      this.xListView.Items.Clear();
      if (_pid != null)
        foreach (PID pid in _pid)
        {
          // The row text joins the range ends, for example Tmin 20 and Tmax 80 gives "20/80". The
          // Tag keeps the PID object so that selection and delete can map rows back to array
          // entries.
          ListViewItem lvi = this.xListView.Items.Add(string.Format("{0}/{1}", pid.Tmin, pid.Tmax));
          lvi.SubItems.Add(pid.ToString());
          lvi.Tag = pid;
        }
      this.xListView.SizeContent();
      this.xListView.EndUpdate();

      // Clearing the items drops the selection, so the boxes go back to zero unless a caller
      // selects a row afterwards.
      this.Reselect();
    }

    private void Reselect()
    {
      if (this.xListView.SelectedItems.Count == 0)
      {
        this.xTextBoxTMin.SetInt(0);
        this.xTextBoxTMax.SetInt(0);
        this.xTextBoxP.SetDouble(0);
        this.xTextBoxPMin.SetDouble(0);
        this.xTextBoxPMax.SetDouble(0);
        this.xTextBoxI.SetDouble(0);
        this.xTextBoxIMin.SetDouble(0);
        this.xTextBoxIMax.SetDouble(0);
        this.xTextBoxD.SetDouble(0);
        this.xTextBoxDMin.SetDouble(0);
        this.xTextBoxDMax.SetDouble(0);
        this.xTextBoxThreshold.SetInt(0);
        this.xTextBoxSlope.SetDouble(0);
      }
      else
      {
        // Only the first selected row is shown when several are selected.
        PID pid = this.xListView.SelectedItems[0].Tag as PID;
        this.xTextBoxTMin.SetInt(pid.Tmin);
        this.xTextBoxTMax.SetInt(pid.Tmax);
        this.xTextBoxP.SetDouble(pid.P);
        this.xTextBoxPMin.SetDouble(pid.Pmin);
        this.xTextBoxPMax.SetDouble(pid.Pmax);
        this.xTextBoxI.SetDouble(pid.I);
        this.xTextBoxIMin.SetDouble(pid.Imin);
        this.xTextBoxIMax.SetDouble(pid.Imax);
        this.xTextBoxD.SetDouble(pid.D);
        this.xTextBoxDMin.SetDouble(pid.Dmin);
        this.xTextBoxDMax.SetDouble(pid.Dmax);
        this.xTextBoxThreshold.SetInt(pid.Threshold);
        this.xTextBoxSlope.SetDouble(pid.Slope);
      }
      // Ok is enabled only after the boxes are filled, so any TextChanged raised while filling
      // them does not leave it disabled.
      this.xButtonOk.Enabled = true;
    }

    private void FormPID_LocationChanged(object sender, EventArgs e)
    {
      // Geometry is stored only in the normal state, so minimised or maximised bounds never
      // overwrite the saved position and size.
      if (this.WindowState == FormWindowState.Normal)
      {
        Config.Instance.FormPIDX = this.Left;
        Config.Instance.FormPIDY = this.Top;
      }
    }

    private void FormPID_SizeChanged(object sender, EventArgs e)
    {
      if (this.WindowState == FormWindowState.Normal)
      {
        Config.Instance.FormPIDW = this.Width;
        Config.Instance.FormPIDH = this.Height;
      }
    }

    private void xListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.Reselect();
    }

    private void xButtonOk_Click(object sender, EventArgs e)
    {
      Config.Instance.PID = _pid;
      Config.OnChanged();
      this.DialogResult = DialogResult.OK;
    }

    private void xButtonDelete_Click(object sender, EventArgs e)
    {
      if (this.xListView.SelectedItems.Count > 0)
      {
        List<PID> list = _pid == null ? new List<PID>() : _pid.ToList<PID>();
        // Each selected row's tag is removed from the copy before a single rebuild.
        foreach (ListViewItem lvi in this.xListView.SelectedItems) list.Remove(lvi.Tag as PID);
        _pid = list.ToArray();
        this.Refill();
      }
    }

    private void xListView_KeyDown(object sender, KeyEventArgs e)
    {
      // Routes the Delete key through the button so both paths share one handler.
      if (e.KeyCode == Keys.Delete) this.xButtonDelete.PerformClick();
    }

    private void xTextBox_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        e.SuppressKeyPress = true;
        // Enter moves focus to the next tab stop. Suppressing the key press keeps the Enter from
        // reaching the text box.
        this.SelectNextControl((Control)sender, true, true, true, true);
      }
    }

    private void xTextBoxSlope_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        e.SuppressKeyPress = true;
        // Slope is the last field, so Enter wraps back to Tmin instead of leaving the field group.
        this.xTextBoxTMin.Focus();
      }
    }

    private void FormPID_FormClosed(object sender, FormClosedEventArgs e)
    {
      Lng.ParentDelete(this);
      Config.Changed -= Config_Changed;
    }

    private void xButtonImport_Click(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.DefaultExt = "pid";
      ofd.Filter = string.Format("{0} (*.pid)|*.pid|{1} (*.*)|*.*", Msg.File.Pid, Msg.File.All);
      ofd.FileName = "pid";
      ofd.InitialDirectory = App.PathSettings;
      ofd.RestoreDirectory = true;
      if (ofd.ShowDialog() == DialogResult.OK)
      {
        // An import replaces the whole working list and is not sorted here.
        this._pid = (PID[])App.Deserialize(ofd.FileName, typeof(PID[]));
        this.Refill();
      }
      ofd.Dispose();
    }

    private void xButtonExport_Click(object sender, EventArgs e)
    {
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.DefaultExt = "pid";
      sfd.Filter = string.Format("{0} (*.pid)|*.pid|{1} (*.*)|*.*", Msg.File.Pid, Msg.File.All);
      sfd.FileName = "pid";
      sfd.InitialDirectory = App.PathSettings;
      sfd.RestoreDirectory = true;
      if (sfd.ShowDialog() == DialogResult.OK)
        App.Serialize(sfd.FileName, this._pid);
      sfd.Dispose();
    }

    private void xTextBox_TextChanged(object sender, EventArgs e)
    {
      // Any typing disables Ok until Reselect fills the boxes again. Clicking Add then reselects
      // the row and turns Ok back on.
      this.xButtonOk.Enabled = false;
    }

    private void xButtonAddReplace_Click(object sender, EventArgs e)
    {
      PID pid = new PID();
      pid.Tmin = this.xTextBoxTMin.GetInt;
      pid.Tmax = this.xTextBoxTMax.GetInt;
      pid.P = this.xTextBoxP.GetDouble;
      pid.Pmin = this.xTextBoxPMin.GetDouble;
      pid.Pmax = this.xTextBoxPMax.GetDouble;
      pid.I = this.xTextBoxI.GetDouble;
      pid.Imin = this.xTextBoxIMin.GetDouble;
      pid.Imax = this.xTextBoxIMax.GetDouble;
      pid.D = this.xTextBoxD.GetDouble;
      pid.Dmin = this.xTextBoxDMin.GetDouble;
      pid.Dmax = this.xTextBoxDMax.GetDouble;
      pid.Threshold = this.xTextBoxThreshold.GetInt;
      pid.Slope = this.xTextBoxSlope.GetDouble;

      List<PID> list = this._pid == null ? new List<PID>() : this._pid.ToList<PID>();
      // An entry with the same Tmin and Tmax is replaced. For example, adding 20/80 removes an
      // existing 20/80 but keeps 20/90.
      list.RemoveAll(item => item.Tmin == pid.Tmin && item.Tmax == pid.Tmax);
      list.Add(pid);
      this._pid = PID.Sort(list);

      // Refill clears the selection, so the new entry is found again by its range and selected.
      // Selecting it raises SelectedIndexChanged, and Reselect then fills the boxes and re-enables
      // Ok.
      this.xListView.BeginUpdate();
      this.Refill();
      foreach (ListViewItem lvi in this.xListView.Items)
      {
        PID p = lvi.Tag as PID;
        if (p.Tmin == pid.Tmin && p.Tmax == pid.Tmax)
          lvi.Selected = true;
      }
      this.xListView.EndUpdate();
    }
  }
}
