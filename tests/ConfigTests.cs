using System;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace Elrivio.Tests
{
    public class ConfigTests
    {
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
            Check("PIDAveragingTime", 5, "00:05");
            Check("CooldownTime", 90, "01:30");
            Check("HeaterGraph", 36000, "10:00:00");
            Assert.ThrowsAny<Exception>(() => TypeDescriptor.GetProperties(typeof(Config))["CooldownTime"].Converter.ConvertFromString("1:x"));

            var pid = TypeDescriptor.GetProperties(typeof(Config))["PID"].Converter;
            Assert.Equal(Msg.Config.Converter.NoItems, pid.ConvertToString(null));
            Assert.Equal("2 " + Msg.Config.Converter.Items, pid.ConvertToString(new PID[2]));
            Assert.False(pid.CanConvertFrom(typeof(string))); // read-only text: edited through EditorPID only

            // Descriptor creates the converter by its type name to show the default value
            var descriptor = new Descriptor(TypeDescriptor.GetProperties(typeof(Config))["CoupleType"]);
            Assert.EndsWith(Msg.Config.Converter.Default + " " + Msg.Config.Converter.TcN, descriptor.Description);
        }

        [Fact]
        public void ToTimeFormatsSeconds()
        {
            Assert.Equal("45", 45.ToTime());
            Assert.Equal("01:02", 62.ToTime());
            Assert.Equal("01:00:05", 3605.ToTime());
        }

        [Fact]
        public void ErrorLogAppendsToItsFile()
        {
            TestEnv.Init();
            string mark = Guid.NewGuid().ToString();
            Error.Log(mark, new InvalidOperationException("boom"));
            string log = File.ReadAllText(Path.Combine(App.PathLog, "error.log"));
            Assert.Contains(mark, log);
            Assert.Contains("boom", log);
        }
    }
}
