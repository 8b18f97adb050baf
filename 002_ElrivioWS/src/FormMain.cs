/*
 * Main window: New... and Settings... open their dialogs modally, the language menu lists the *.lng
 * files beside the program, Exit closes (asking first when Config.Instance.ConfirmExit). The list
 * shows the current carousel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElrivioWS
{
  [DesignerCategory("Form")]
  public partial class FormMain : Form
  {
    public FormMain()
    {
      InitializeComponent();

      Lng.FormAdd(this, components);

      Icon = Res.CreateIcon(Res.Icons.Elrivio);

      LanguageMenu();
      CarouselList();
    }

    // The entries are rebuilt after each change of language: they are not form texts to translate.
    private void LanguageMenu()
    {
      menuLanguage.Text = Msg.Language.Select;
      menuLanguage.DropDownItems.Clear();
      foreach (string locale in Lng.GetLocales) {
        var item = new ToolStripMenuItem(locale == "" ? Msg.Language.SelectDefault : locale);
        item.Tag = locale;
        item.Checked = locale == Lng.Locale;
        item.Click += menuLocale_Click;
        menuLanguage.DropDownItems.Add(item);
      }
    }

    private void CarouselList()
    {
      listView.Items.Clear();
      foreach (var crucible in Carousel.Crucibles) {
        listView.Items.Add(new ListViewItem(new string[] { crucible.Position.ToString(), crucible.Id }));
      }
    }

    private void menuNew_Click(object sender, EventArgs e)
    {
      using (var form = new FormNew()) {
        if (form.ShowDialog(this) == DialogResult.OK) {
          CarouselList();
        }
        Lng.FormDelete(form);
      }
    }

    private void menuSettings_Click(object sender, EventArgs e)
    {
      using (var form = new FormSettings()) {
        form.ShowDialog(this);
        Lng.FormDelete(form);
      }
    }

    private void menuLocale_Click(object sender, EventArgs e)
    {
      string locale = (string)((ToolStripItem)sender).Tag;
      menuLanguage.DropDownItems.Clear();
      Lng.Locale = locale;
      LanguageMenu();
    }

    private void menuExit_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing && Config.Instance.ConfirmExit &&
          MessageBox.Show(this, Msg.Message.ConfirmApplicationExit, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
        e.Cancel = true;
      }
    }
  }
}
