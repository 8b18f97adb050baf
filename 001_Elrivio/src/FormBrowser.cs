/*
 * Lists saved analysis results and fills in their details one at a time. FillAnalysis adds a
 * placeholder row for each saved result, and a 1 ms timer reads one pending row per tick, newest
 * first, so the window stays responsive while files load. Each loaded row gets a date, operator,
 * procedure, sample count, duration and an icon. With Show ticked, selecting a row passes that
 * result to Analyse.BrowseResult, and unticking passes null. Dump saves the current run as a
 * result and reloads the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elrivio
{
  /// <summary>
  /// To be used to show old results.
  /// Results are deserialized with <see cref="Result.Deserialize"/>.
  /// </summary>
  public partial class FormBrowser : FormChild
  {
    // Image constants for list view
    private const string ImageBad = "bad";
    private const string ImageDump = "dump";
    private const string ImageEmpty = "empty";
    private const string ImageJunk = "junk";
    private const string ImageSample = "sample";



    /// <summary>
    /// Refreshes the list of saved results.
    /// </summary>
    public static void UpdateAnalysis() { _instance.FillAnalysis(); }



    /// <summary>
    /// Set by each constructor, so UpdateAnalysis always refreshes the browser created most
    /// recently.
    /// </summary>
    private static FormBrowser _instance = null;

    public FormBrowser()
    {
      InitializeComponent();
      _instance = this;
      Lng.ParentAdd(this, components);

      if (!App.IsLng) return;

      Help.Subscribe(this);

      // Apply a designer properties
      Icon = Res.CreateIcon("Forms.browser.ico");
      xButtonDump.Image = Res.GetImage("Crucibles.dump.ico");

      // Create images for list view
      xListViewResults.SmallImageList = new ImageList();
      xListViewResults.SmallImageList.Images.Add(ImageBad, Res.GetImage("Crucibles.bad.ico"));
      xListViewResults.SmallImageList.Images.Add(ImageDump, Res.GetImage("Crucibles.dump.ico"));
      xListViewResults.SmallImageList.Images.Add(ImageEmpty, Res.GetImage("Crucibles.empty.ico"));
      xListViewResults.SmallImageList.Images.Add(ImageJunk, Res.GetImage("Crucibles.junk.ico"));
      xListViewResults.SmallImageList.Images.Add(ImageSample, Res.GetImage("Crucibles.sample.ico"));
    }

    /// <summary>
    /// Creates file browser.
    /// </summary>
    private void FillAnalysis()
    {
      string[] results = Result.Enumerate();

      // A null or empty listing returns early and leaves the current rows as they are.
      if (results == null || results.Length == 0) return;
      // NTFS lists the names sorted (oldest first), other file systems (Mono) in no order.
      Array.Sort(results, StringComparer.OrdinalIgnoreCase);

      xListViewResults.BeginUpdate();

      // Every row restarts as a placeholder, so a refresh reads all files again.
      xListViewResults.Items.Clear();

      ListViewItem[] items = new ListViewItem[results.Length];
      for (int i = 0; i < results.Length; i++)
      {
        items[i] = new ListViewItem();
        // The Tag keeps the name from Result.Enumerate, which Deserialize and FullPath take later.
        items[i].Tag = results[i];
        // ImageEmpty marks a row as not yet read, and timerUpdate_Tick looks for exactly this key.
        items[i].ImageKey = ImageEmpty;
      }

      xListViewResults.Items.AddRange(items);

      xListViewResults.Items[results.Length - 1].Selected = true; // the last item will be selected
      xListViewResults.EnsureVisible(results.Length - 1);         // the last item will be visible

      xListViewResults.EndUpdate();

      // Starts loading tick by tick; timerUpdate_Tick turns both off when no placeholder is left.
      timerUpdate.Enabled = true;
      xBusy.Running = true;
    }

    /// <summary>
    /// Updates notes and comments.
    /// </summary>
    private void timerUpdate_Tick(object sender, EventArgs e)
    {
      // Scans from the bottom and handles only the first placeholder it finds, then returns, so
      // each tick reads one file.
      for (int i = xListViewResults.Items.Count - 1; i >= 0; i--)
      {
        if (xListViewResults.Items[i].ImageKey == ImageEmpty) // files to read
        {
          // Read result
          Result result = Result.Deserialize((string)xListViewResults.Items[i].Tag);
          // A file that cannot be read loses its row, and the next tick goes on with the rest.
          if (result == null) { xListViewResults.Items.RemoveAt(i); return; }

          // Obtain a summary report
          xListViewResults.Items[i].Text = result.DateTime.ToString("dd.MM.yyyy HH:mm:ss");
          // A new row already holds one subitem for its text, so these four fill the Operator to
          // Duration columns in order.
          xListViewResults.Items[i].SubItems.Add(result.Operator);
          xListViewResults.Items[i].SubItems.Add(result.ProcedureName);
          // With 5 crucibles stored, the column shows 4.
          xListViewResults.Items[i].SubItems.Add((result.Crucibles.Length - 1).ToString()); // -1 because first crucible is blank
          // A dump shows ---; otherwise the column shows the last Stages entry as formatted by
          // Extension.ToTime.
          xListViewResults.Items[i].SubItems.Add(result.Dump ? "---" : Extension.ToTime(result.Stages[result.Stages.Length - 1]));

          // Defines image according to content
          bool junk = false;
          foreach (Crucible crucible in result.Crucibles) if (crucible.Junk) { junk = true; break; }
          // Later assignments override earlier ones, so bad wins over dump, dump over junk, and
          // junk over sample.
          xListViewResults.Items[i].ImageKey = junk ? ImageJunk : ImageSample;
          if (result.Dump) xListViewResults.Items[i].ImageKey = ImageDump;

          // Check the file for corruption
          if (!App.IsCrcOk(Result.FullPath((string)xListViewResults.Items[i].Tag))) xListViewResults.Items[i].ImageKey = ImageBad;

          return;
        }
      }

      // List updated
      timerUpdate.Enabled = false;
      // Columns are sized only once every row holds its final text.
      xBusy.Running = false;

      // Update column headers widths
      xListViewResults.SizeContent();
    }



    private void FormBrowser_Shown(object sender, EventArgs e)
    {
      FillAnalysis();
    }

    private void xListViewResults_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With no selection or with Show unticked, the browsed result stays as it was.
      if (xCheckBoxShow.Checked && xListViewResults.SelectedItems.Count > 0)
        Analyse.BrowseResult = Result.Deserialize((string)xListViewResults.SelectedItems[0].Tag); // browse a selected analysis
    }

    private void xCheckBoxShow_CheckedChanged(object sender, EventArgs e)
    {
      if (xCheckBoxShow.Checked)
      {
        if (xListViewResults.SelectedItems.Count > 0)
          Analyse.BrowseResult = Result.Deserialize((string)xListViewResults.SelectedItems[0].Tag); // browse a selected analysis
      }
      else Analyse.BrowseResult = null; // return current analysis
    }

    private void xButtonDump_Click(object sender, EventArgs e)
    {
      // Saving and reloading happen only after the operator confirms with OK.
      if (FormMsg.Show(Msg.FormBrowser.Message.DumpConfirmation, MessageBoxButtons.OKCancel) == DialogResult.OK)
      {
        Analyse.SaveResult(true);  // save current carousel

        // Reloads every row, including the new dump.
        FillAnalysis(); // show new results in a list
      }
    }

    private void xButtonRefresh_Click(object sender, EventArgs e)
    {
      FillAnalysis();
    }
  }
} // namespace Elrivio
