/*
 * Edits the configuration in a property grid and saves it with Config.Write. The grid gets a new
 * Wrapper around Config.Instance each time Config raises Changed, and the grid's object is set
 * only there.
 */
using System;
using System.Windows.Forms;

namespace Elrivio
{
  /// <summary>
  /// To be used for editing of fields in the <see cref="Config"/>.
  /// </summary>
  public partial class FormConfig : FormChild
  {
    public FormConfig()
    {
      InitializeComponent();
      Lng.ParentAdd(this, components);

      // Returning here also skips the Changed subscription, so the grid stays empty.
      if (!App.IsLng) return;

      Help.Subscribe(this);

      // Apply a designer properties
      Icon = Res.CreateIcon("Forms.config.ico");
      xButtonSave.Image = Res.GetImage("Buttons.save.ico");

      // Subscribe to change notification
      Config.Changed += Config_Changed;
    }

    private void Config_Changed()
    {
      // The event may come from another thread. Once the window handle exists the update is posted
      // to the UI thread; before that it is set directly.
      if (IsHandleCreated)
        BeginInvoke(new Action(() => { xPropertyGrid.SelectedObject = new Wrapper(Config.Instance); }));
      else
        xPropertyGrid.SelectedObject = new Wrapper(Config.Instance);
    }

    private void xButtonSave_Click(object sender, EventArgs e)
    {
      Config.Write();
      Close();
    }
  }
} // namespace Elrivio
