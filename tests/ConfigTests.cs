/*
 * Checks Config's property-grid converters both ways, then the configuration form. In the form
 * test, the Zelio port is picked in the grid's drop-down, set back to the disabled text, and
 * saved: it must reach config.xml as the empty port. Pick walks the grid's item tree and calls
 * members of Mono's grid entry by reflection, after Application.DoEvents has let the grid rebuild.
 * Further tests cover ToTime and the error log. Each test calls TestEnv.Init first, and the form
 * test restores and rewrites the configuration in its finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Both directions must agree: value shows as text, and text reads back to a value equal to
        /// it.
        /// </summary>
        static void Check(string property, object value, string text)
        {
            // The converter the property grid takes from Config's attribute
            var converter = TypeDescriptor.GetProperties(typeof(Config))[property].Converter;
            Assert.Equal(text, converter.ConvertToString(value));
            Assert.Equal(value, converter.ConvertFromString(text));
        }

        [Fact]
        public void ConvertersShowConfigValuesAndReadThemBack()
        {
            TestEnv.Init();
            Check("ShowNotepad", true, Msg.Config.Converter.Yes);
            Check("ShowNotepad", false, Msg.Config.Converter.No);
            Check("WeighingFurnaceClosed", true, Msg.Config.Converter.Close);
            Check("WeighingFurnaceClosed", false, Msg.Config.Converter.Open);
            Check("MainFormLocation", Config.FormLocation.BottomRight, Msg.Config.Converter.BottomRight);
            Check("CoupleType", Heater.TCType.K, Msg.Config.Converter.TcK);
            // Seconds are shown as mm:ss or hh:mm:ss: 90 s gives 01:30, and 36000 s gives
            // 10:00:00.
            Check("PIDAveragingTime", 5, "00:05");
            Check("CooldownTime", 90, "01:30");
            Check("HeaterGraph", 36000, "10:00:00");
            Assert.ThrowsAny<Exception>(() => TypeDescriptor.GetProperties(typeof(Config))["CooldownTime"].Converter.ConvertFromString("1:x"));

            var pid = TypeDescriptor.GetProperties(typeof(Config))["PID"].Converter;
            // The PID list shows only a count of its items, for example 2 for an array of two.
            Assert.Equal(Msg.Config.Converter.NoItems, pid.ConvertToString(null));
            Assert.Equal("2 " + Msg.Config.Converter.Items, pid.ConvertToString(new PID[2]));
            Assert.False(pid.CanConvertFrom(typeof(string))); // read-only text: edited through EditorPID only

            // Descriptor creates the converter by its type name to show the default value
            var descriptor = new Descriptor(TypeDescriptor.GetProperties(typeof(Config))["CoupleType"]);
            Assert.EndsWith(Msg.Config.Converter.Default + " " + Msg.Config.Converter.TcN, descriptor.Description);
        }

        /// <summary>
        /// Picks text in the drop-down list of the grid's row for property as Mono's grid does: the list holds the
        /// converter's texts of the standard values, and the picked text goes to the grid entry's SetValue.
        /// </summary>
        static GridItem Pick(PropertyGrid grid, string property, string text)
        {
            Application.DoEvents();     // the grid's new Wrapper after Config.Changed
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            // Declared first as null so that the lambda can call itself; it flattens the tree
            // depth-first, starting with the item itself.
            Func<GridItem, IEnumerable<GridItem>> all = null;
            all = item => new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(all));
            // Single fails the test if the property has no row or has more than one.
            GridItem row = all(root).Single(i => i.PropertyDescriptor != null && i.PropertyDescriptor.Name == property);
            Assert.Contains(text, ((ICollection)row.GetType().GetProperty("AcceptedValues").GetValue(row)).Cast<string>());
            // The second argument fills the out string of SetValue, so passing null is enough.
            row.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(row, new object[] { text, null });
            return row;
        }

        [Fact]
        public void ZelioPortDisabledInTheGridIsSavedAsTheEmptyPort()
        {
            TestEnv.Init();
            // Runs App's private LngInit when App.IsLng is false.
            if (!App.IsLng) typeof(App).GetMethod("LngInit", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.True(User.Login("Administrator", ""));   // the Zelio row is an [Admin] row
            var form = new FormConfig();
            form.Show();
            var grid = (PropertyGrid)form.Controls.Find("xPropertyGrid", true).Single();
            try
            {
                // Starting from the empty port makes the pick of COM3 a real change.
                Config.Instance.ZelioPort = "";
                Pick(grid, "ZelioPort", "COM3");
                Assert.Equal("COM3", Config.Instance.ZelioPort);
                // Picking the disabled text must clear the port, and the converter must show the
                // empty port as that same text.
                GridItem row = Pick(grid, "ZelioPort", Msg.Config.Converter.Disabled);
                Assert.False(Config.Instance.IsZelio);
                Assert.Equal(Msg.Config.Converter.Disabled, row.PropertyDescriptor.Converter.ConvertToString(Config.Instance.ZelioPort));
                // Calls the form's private Save handler, so the stored file is written as the form
                // writes it.
                form.GetType().GetMethod("xButtonSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                // Reads config.xml back from disk, which checks the saved value rather than the
                // one held in memory.
                Assert.Equal("", ((Config)App.Deserialize(Path.Combine(App.PathSettings, "config.xml"), typeof(Config))).ZelioPort);
            }
            finally
            {
                // Writes the empty port back so that tests run later find the same configuration.
                Config.Instance.ZelioPort = "";
                Config.Write();
                form.Hide();
            }
        }

        [Fact]
        public void ToTimeFormatsSeconds()
        {
            // Values under a minute show only seconds, values under an hour show mm:ss, and longer
            // values show hh:mm:ss.
            Assert.Equal("45", 45.ToTime());
            Assert.Equal("01:02", 62.ToTime());
            Assert.Equal("01:00:05", 3605.ToTime());
        }

        [Fact]
        public void ErrorLogAppendsToItsFile()
        {
            TestEnv.Init();
            // A fresh Guid lets the test find this entry even when error.log already holds entries
            // from earlier runs.
            string mark = Guid.NewGuid().ToString();
            Error.Log(mark, new InvalidOperationException("boom"));
            string log = File.ReadAllText(Path.Combine(App.PathLog, "error.log"));
            Assert.Contains(mark, log);
            Assert.Contains("boom", log);
        }
    }
}
