/*
 * Checks ElrivioWS's windows by reaching their private controls through reflection: a new analysis
 * from FormNew listed in FormMain, FormSettings rejecting and then keeping a balance setting, and
 * a .lng file translating menus and captions. Init loads the configuration only when none is
 * loaded yet. Every form is passed to Lng.FormDelete once the test is done with it. Files the
 * tests create in App.PathRoot are deleted in finally blocks.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ElrivioWS.Tests
{
    public class ElrivioWSTests
    {
        /// <summary>
        /// GetField returns null for a wrong name, so a misspelt field fails with a
        /// NullReferenceException here.
        /// </summary>
        static T Get<T>(object form, string name) { return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }

        static void Init() { if (Config.Instance == null) Config.Load(); }

        /// <summary>
        /// The form is shown first, because PerformClick raises Click only on a button that can be
        /// selected, and a button on a hidden form cannot.
        /// </summary>
        static void Ok(FormPopup form) { form.Show(); Get<Button>(form, "buttonOk").PerformClick(); }

        /// <summary>
        /// The language item is found by its Tag; First throws when no item carries that locale.
        /// </summary>
        static void Choose(FormMain main, string locale) { Get<ToolStripMenuItem>(main, "menuLanguage").DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == locale).PerformClick(); }

        /// <summary>
        /// Index 2 in comboBoxCrucibles gives three samples. Evenly spreads them to 5, 10 and 15,
        /// otherwise they take 1, 2 and 3. The reference is at 20 and listed fourth in both cases.
        /// </summary>
        [Theory]
        [InlineData(true, new[] { 5, 10, 15, 20 })]
        [InlineData(false, new[] { 1, 2, 3, 20 })]
        public void NewIsListedInMainWindow(bool evenly, int[] positions)
        {
            Init();
            using (var form = new FormNew())
            {
                Get<ComboBox>(form, "comboBoxCrucibles").SelectedIndex = 2;
                Get<CheckBox>(form, "checkBoxEvenly").Checked = evenly;
                Ok(form);
                Lng.FormDelete(form);
            }
            using (var main = new FormMain())
            {
                var items = Get<ListView>(main, "listView").Items.Cast<ListViewItem>().ToArray();
                Lng.FormDelete(main);
                Assert.Equal(positions, items.Select(i => int.Parse(i.Text)));
                Assert.Equal(Msg.Crucible.Reference, items[3].SubItems[1].Text);
            }
        }

        [Fact]
        public void SettingsAreValidatedAndKept()
        {
            Init();
            try
            {
                using (var form = new FormSettings())
                {
                    // An empty baud rate must keep the dialog open with DialogResult None and
                    // switch to the Balance tab that holds the field.
                    Get<TextBox>(form, "textBoxBaudRate").Text = "";
                    Ok(form);
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    Assert.Same(Get<TabPage>(form, "tabPageBalance"), Get<TabControl>(form, "tabControl").SelectedTab);

                    Get<TextBox>(form, "textBoxBaudRate").Text = "19200";
                    // Index 0 of the flow control list must read back as FlowControlEnum.None
                    // after the reload.
                    Get<ComboBox>(form, "comboBoxFlowControl").SelectedIndex = 0;
                    Ok(form);
                    Lng.FormDelete(form);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // Writing and then loading checks the values in the saved file, not only in the
                // instance in memory.
                Config.Write();
                Config.Load();
                Assert.Equal(19200, Config.Instance.Balance.BaudRate);
                Assert.Equal(Balance.FlowControlEnum.None, Config.Instance.Balance.FlowControl);
            }
            finally
            {
                // Without config.xml, Load goes back to its default configuration for the tests
                // that follow.
                File.Delete(App.PathRoot + "config.xml");
                Config.Load();
            }
        }

        [Fact]
        public void LngFileTranslatesForms()
        {
            Init();
            // Keys are the form's name followed by the control path, or the form's name alone for
            // its caption. The file's name gives the locale de.
            File.WriteAllLines(App.PathRoot + "de.lng", new[] { "FormMain.menuStrip.menuNew=Neu...", "FormNew=Neu" });
            var main = new FormMain();
            try
            {
                Assert.Contains("de", Lng.GetLocales);
                Choose(main, "de");
                Assert.Equal("Neu...", Get<ToolStripMenuItem>(main, "menuNew").Text);
                using (var form = new FormNew())
                {
                    Lng.FormDelete(form);
                    Assert.Equal("Neu", form.Text);
                }
            }
            finally
            {
                // Switching back to the empty locale restores the default texts before the window
                // and the .lng file are removed.
                Choose(main, "");
                Lng.FormDelete(main);
                main.Dispose();
                File.Delete(App.PathRoot + "de.lng");
                File.Delete(App.PathRoot + "error.log");
            }
        }
    }
}
