/*
 * Checks Lng's translation. Setting Lng.Locale to a folder under App.PathLng rewrites a registered
 * form's texts and tooltips and the Msg strings, and setting it to null restores the defaults.
 * Text written by Lng.Write keeps its line breaks and backslashes when loaded again. Each test
 * registers its form with Lng.ParentAdd, then resets the locale, unregisters the form and deletes
 * its folder in finally, so later tests see the default language.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    public class LngTests
    {
        [Fact]
        public void LocaleSwitchesFormAndMsgAndBack()
        {
            TestEnv.Init();
            string dir = Path.Combine(App.PathLng, "xx");
            Directory.CreateDirectory(dir);
            // Keys name the form and control, the control's Tooltip, and a Msg string by its full
            // path.
            File.WriteAllText(Path.Combine(dir, "Test.Lng"),
                "# test\r\nFormLngSwitch.label=Sprache\r\nFormLngSwitch.label.Tooltip=Hilfe\r\nElrivio.Msg.FormLogin.Language=Standard\r\n");
            using (var form = new Form { Name = "FormLngSwitch" })
            {
                var label = new XLabel { Name = "label", Text = "Language", Tooltip = "Help" };
                form.Controls.Add(label);
                Lng.ParentAdd(form, null);
                try
                {
                    Lng.Locale = "xx";
                    Assert.Contains("xx", Lng.GetLocales);
                    Assert.Equal(new[] { "xx", "Sprache", "Hilfe", "Standard" }, new[] { Lng.Locale, label.Text, label.Tooltip, Msg.FormLogin.Language });
                    // Null brings every text back to its default, and Locale then reads as an
                    // empty string.
                    Lng.Locale = null;
                    Assert.Equal(new[] { "", "Language", "Help", "Default" }, new[] { Lng.Locale, label.Text, label.Tooltip, Msg.FormLogin.Language });
                }
                finally { Lng.Locale = null; Lng.ParentDelete(form); Directory.Delete(dir, true); }
            }
        }

        [Fact]
        public void LineBreakAndBackslashSurviveWriteAndLoad()
        {
            TestEnv.Init();
            string dir = Path.Combine(App.PathLng, "yy");
            using (var form = new Form { Name = "FormLngRoundTrip" })
            {
                var label = new Label { Name = "label", Text = "one\r\ntwo \\ three" };
                form.Controls.Add(label);
                Lng.ParentAdd(form, null);
                try
                {
                    // Write puts the registered form's default texts into FormLngRoundTrip.Lng.
                    // The copy in yy changes only two to zwei, so the escaped line break and
                    // backslash must come back unchanged.
                    Lng.Write();
                    Directory.CreateDirectory(dir);
                    File.WriteAllText(Path.Combine(dir, "FormLngRoundTrip.Lng"),
                        File.ReadAllText(Path.Combine(App.PathLng, "FormLngRoundTrip.Lng")).Replace("two", "zwei"));
                    Lng.Locale = "yy";
                    Assert.Equal("one\r\nzwei \\ three", label.Text);
                }
                finally { Lng.Locale = null; Lng.ParentDelete(form); if (Directory.Exists(dir)) Directory.Delete(dir, true); }
            }
        }
    }
}
