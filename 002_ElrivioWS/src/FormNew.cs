/*
 * Offers a crucible count of 1 to 19 and a distribute-evenly option, both prefilled from
 * Config.Instance. On Ok both choices are stored back and passed to Carousel.New, and the Ok
 * button's DialogResult then closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElrivioWS
{
  [DesignerCategory("Form")]
  public partial class FormNew : FormPopup
  {
    public FormNew()
    {
      InitializeComponent();

      Lng.FormAdd(this, components);

      Icon = Res.CreateIcon(Res.Icons.Elrivio);

      if (Config.Instance.FormNewLocation.IsEmpty) {
        StartPosition = FormStartPosition.CenterScreen;
      } else {
        Location = Config.Instance.FormNewLocation;
      }

      for (int i = 0; i < 19; i++) {
        comboBoxCrucibles.Items.Add(i + 1);
      }

      // The count is stored one-based, so 5 saved crucibles selects index 4.
      comboBoxCrucibles.SelectedIndex = Config.Instance.FormNewCrucibles - 1;
      checkBoxEvenly.Checked = Config.Instance.FormNewEvenly;
    }

    private void FormNew_LocationChanged(object sender, EventArgs e)
    {
      // Position is remembered only for a normal window.
      if (WindowState == FormWindowState.Normal) {
        Config.Instance.FormNewLocation = Location;
      }
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
      Config.Instance.FormNewCrucibles = comboBoxCrucibles.SelectedIndex + 1;
      Config.Instance.FormNewEvenly = checkBoxEvenly.Checked;

      Carousel.New(comboBoxCrucibles.SelectedIndex + 1, checkBoxEvenly.Checked);
    }
  }
}
