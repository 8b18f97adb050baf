/*
 * Exercises the controller, balance, heater and motor windows and the heater's overheat limiter
 * over the devices named in StandIn. The constructor connects them for each test and Dispose
 * releases them. Windows are kept per type in a static cache and shown again by each test, and
 * their controls are driven through private fields and the protected OnClick. Pump lets messages
 * and device events flow while it polls a condition. The Answer timer closes messages, alarm
 * windows and file dialogs, while Beeps counts beeping commands in the ElrivioCom log while an
 * alarm is open. Each test resets the device values it changed in a finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    /// <summary>
    /// Service windows and the heater's safety alarms against the stand-ins (run with ./test.sh). As in the program, the
    /// devices raise their events through a main window while messages are pumped; dialogs are answered by a timer.
    /// </summary>
    [Collection("StandIn")]
    public class ServiceTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// One main window is shared by every test instance; the constructor points App._formMain
        /// and the device invokers at it.
        /// </summary>
        static readonly Form Main = new Form();
        /// <summary>
        /// Forms are cached per type, so later tests reuse a window instead of creating another.
        /// </summary>
        static readonly Dictionary<Type, Form> Windows = new Dictionary<Type, Form>();
        static readonly FieldInfo FormMain = typeof(App).GetField("_formMain", Any);
        /// <summary>
        /// Captured per test instance so Dispose can restore the program's main window.
        /// </summary>
        readonly object _oldMain = FormMain.GetValue(null);
        readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// _saveAs feeds file dialogs and _alarm keeps the last alarm text; _beeps and _alarmTicks
        /// count beeping commands and ticks with an alarm open.
        /// </summary>
        string _saveAs, _alarm;
        int _beeps, _alarmTicks;

        public ServiceTests()
        {
            TestEnv.Init();
            if (!App.IsLng) typeof(App).GetMethod("LngInit", Any).Invoke(null, null);
            ElrivioCom.Connect(StandIn.Controller);     // already connected when ElrivioComTests ran first
            FormMain.SetValue(null, Main);
            IntPtr handle = Main.Handle;    // the devices raise their events only through a created window
            ElrivioCom.SetInvoke(Main);
            Balance.SetInvoke(Main);
            ElrivioCom.Log += Beeps;
            _answer.Tick += Answer;
            _answer.Start();
            // The test starts only once the controller reports online, polled for up to 5 s.
            Assert.True(Pump(() => !ElrivioCom.Offline));
        }

        public void Dispose()
        {
            // The timer is disposed first, so no further answers fire while the devices are
            // detached.
            _answer.Dispose();
            ElrivioCom.Log -= Beeps;
            ElrivioCom.SetInvoke(null);
            Balance.SetInvoke(null);
            FormMain.SetValue(null, _oldMain);
            foreach (var form in Windows.Values) form.Hide();
        }

        /// <summary>OK to messages, the file name to file dialogs; an alarm window is closed once it has beeped.</summary>
        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f is FormMsg) f.DialogResult = DialogResult.OK;
                else if (f is FormAlarm && (_beeps > 0 || ++_alarmTicks > 30)) { _alarm = f.Controls.Find("xLabel", true).Single().Text; f.Close(); }
                else if (f.GetType().DeclaringType == typeof(CommonDialog))
                {
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = _saveAs;
                    ((Button)f.AcceptButton).PerformClick();
                }
        }

        /// <summary>Counts the commands that beep while an alarm window is open.</summary>
        void Beeps(bool send, byte[] data)
        {
            // Only sent frames count, and only those whose second byte is 0x43 and whose eighth
            // byte has its lowest bit set, while an alarm window is open.
            if (send && data[1] == 0x43 && (data[7] & 1) != 0 && Application.OpenForms.OfType<FormAlarm>().Any()) _beeps++;
        }

        static bool Pump(Func<bool> done, int ms = 5000)
        {
            // Polls every 20 ms, pumping messages first; returns false once ms elapse without
            // done, so Pump(() => false, n) is a plain n-millisecond wait.
            for (var clock = Stopwatch.StartNew(); clock.ElapsedMilliseconds < ms; Thread.Sleep(20))
            {
                Application.DoEvents();
                if (done()) return true;
            }
            return false;
        }

        static T Show<T>() where T : Form, new()
        {
            if (!Windows.ContainsKey(typeof(T))) Windows[typeof(T)] = new T();
            Windows[typeof(T)].Show();
            return (T)Windows[typeof(T)];
        }

        static T Get<T>(Form form, string name) { return (T)form.GetType().GetField(name, Any).GetValue(form); }

        static void Click(Form form, string name)
        {
            object item = form.GetType().GetField(name, Any).GetValue(form);
            // OnClick is protected, so reflection is used to raise the click of a button, check
            // box or menu item.
            item.GetType().GetMethod("OnClick", Any, null, new[] { typeof(EventArgs) }, null).Invoke(item, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ControllerWindowDrivesFurnaceAndLogs()
        {
            var form = Show<FormController>();
            Func<string, bool> box = name => Get<CheckBox>(form, name).Checked;
            // Logging is toggled on here and off again in finally, so the shared form keeps its
            // state for later tests.
            Click(form, "enableLoggingToolStripMenuItem");
            try
            {
                Click(form, "xCheckBoxOutFurnaceCover");
                // Each click is followed by a poll until the check boxes reflect the controller's
                // new state.
                Assert.True(Pump(() => box("xCheckBoxOutFurnaceCover") && box("xCheckBoxInFurnaceClosed")));
                Click(form, "xButtonFurnaceCushioning");
                Assert.True(Pump(() => !box("xCheckBoxInFurnaceClosed")));
                Click(form, "xButtonFurnaceClose");
                Assert.True(Pump(() => !box("xCheckBoxOutFurnaceCover") && box("xCheckBoxInFurnaceClosed")));
                Click(form, "xButtonFurnaceOpen");
                Assert.True(Pump(() => box("xCheckBoxOutFurnaceCushioning") && !box("xCheckBoxInFurnaceClosed")));
                // The log must hold at least one sent command starting with these bytes.
                Assert.Contains(Get<ListBox>(form, "listBoxLog").Items.Cast<string>(), s => s.StartsWith(">> Command { 01 43 00 06 "));
            }
            finally
            {
                Click(form, "xButtonFurnaceClose");
                Click(form, "enableLoggingToolStripMenuItem");
                // Waits for the furnace to report closed, so the next test starts from the same
                // state.
                Pump(() => box("xCheckBoxInFurnaceClosed"));
            }
        }

        [Fact]
        public void BalanceWindowShowsReadingTaresAndCalibrates()
        {
            // The balance is connected here and disconnected in finally, while the controller
            // stays connected after Dispose.
            Assert.True(Balance.Connect(StandIn.Balance));
            var form = Show<FormBalance>();
            var label = Get<XLabel>(form, "xLabelBalance");
            // A reading counts as shown when it is stable, formatted by App.Str4 and drawn in
            // green.
            Func<double, bool> shows = w => Balance.IsStable && label.Text == App.Str4(w) && label.ForeColor == System.Drawing.Color.Green;
            Click(form, "enableLoggingToolStripMenuItem");
            try
            {
                Stubs.BalanceStandIn.Hand = 7.5;
                // Setting Hand to 7.5 puts weight on the balance; taring then shows 0, and
                // removing it shows -7.5.
                Assert.True(Pump(() => Balance.IsStable && Balance.Weight > 7));
                Click(form, "xButtonTare");
                Assert.True(Pump(() => shows(0)));
                Stubs.BalanceStandIn.Hand = 0;
                Assert.True(Pump(() => shows(-7.5)));
                Assert.Contains(Get<ListBox>(form, "listBoxLog").Items.Cast<string>(), s => s.Contains("7.5000 g"));
                Click(form, "xButtonCalibrate");
                Assert.True(Pump(() => label.Text == Msg.FormBalance.CalibrateStart));
                // Calibration is given up to 10 s before its end text must appear.
                Assert.True(Pump(() => label.Text == Msg.FormBalance.CalibrateEnd, 10000));
                Click(form, "xButtonTare");
                Assert.True(Pump(() => shows(0)));
            }
            finally
            {
                Stubs.BalanceStandIn.Hand = 0;
                Click(form, "enableLoggingToolStripMenuItem");
                Balance.Disconnect();
            }
            // A fresh form is disposed at once; none of the StatusUpdated handlers may belong to a
            // disposed form.
            new FormBalance().Dispose();
            var updated = (Delegate)typeof(Balance).GetField("StatusUpdated", Any).GetValue(null);
            Assert.DoesNotContain(updated.GetInvocationList(), d => d.Target is Form f && f.IsDisposed);
        }

        [Fact]
        public void HeaterWindowSetsSetpointSpeedManualPowerAndSavesGraph()
        {
            var form = Show<FormHeater>();
            Get<XTextBox>(form, "xTextBoxSetpoint").Text = "80";
            Click(form, "xButtonSetpoint");
            Get<XTextBox>(form, "xTextBoxSpeed").Text = "30";
            Click(form, "xButtonSpeed");
            // The values typed into the boxes must reach Heater at once as 80 and 30.
            Assert.Equal(new[] { 80, 30 }, new[] { Heater.SetPoint, Heater.Speed });
            double start = Heater.Temperature;
            try
            {
                Click(form, "xCheckBoxManual");     // answers the warning
                Get<XTextBox>(form, "xTextBoxPower").Text = "255";
                Click(form, "xButtonPower");
                Assert.True(FormHeater.Manual);
                // Full power 255 must show on the label and raise the temperature more than 1 °C
                // above its starting value.
                Assert.True(Pump(() => Get<XLabel>(form, "xLabelPowerValue").Text == "255" && Heater.Temperature > start + 1));
                _saveAs = Path.Combine(App.PathLog, "heater-test.log");
                File.Delete(_saveAs);
                Click(form, "xButtonSave");
                // The saved graph log must contain a Graph 5 section.
                Assert.Contains("Graph 5", File.ReadAllText(_saveAs));
            }
            finally
            {
                // Manual mode is left only if it is still on, since clicking the box again toggles
                // it.
                if (FormHeater.Manual) Click(form, "xCheckBoxManual");
                Heater.SetPoint = Heater.Speed = 0;
                Stubs.ControllerStandIn.Temperature = 25;
            }
            Assert.True(Pump(() => ElrivioCom.Heater == 0));     // no PID rows: the regulation gives no power
        }

        [Fact]
        public void HeaterFollowsZelioWhenItsPortIsSet()
        {
            var form = Show<FormHeater>();
            // Setting ZelioPort switches the heater to the Zelio; finally clears it and waits for
            // an empty ComPort to switch back.
            Config.Instance.ZelioPort = StandIn.Zelio;
            try
            {
                Get<XTextBox>(form, "xTextBoxSetpoint").Text = "60";
                Click(form, "xButtonSetpoint");
                // The furnace of the controller stand-in stays at 25 °C: only the Zelio's temperature rises.
                Assert.True(Pump(() => Zelio.Instance.Setpoint == 60 && Heater.Temperature > 30 && ElrivioCom.OutCooling, 8000));
                // With the Zelio, the reference temperature label is hidden.
                Assert.False(Get<XLabel>(form, "xLabelTref").Visible);
            }
            finally
            {
                Heater.SetPoint = 0;
                Pump(() => Zelio.Instance.Setpoint == 0);
                Config.Instance.ZelioPort = "";
                Pump(() => Zelio.Instance.ComPort == "");
                // OutCooling is cleared by hand, since the Zelio run switched it on.
                ElrivioCom.OutCooling = false;
            }
        }

        [Fact]
        public void ZelioHeatsAtTheHeaterSpeed()
        {
            var form = Show<FormHeater>();
            Config.Instance.ZelioPort = StandIn.Zelio;
            try
            {
                Get<XTextBox>(form, "xTextBoxSpeed").Text = "30";
                Click(form, "xButtonSpeed");
                Get<XTextBox>(form, "xTextBoxSetpoint").Text = "100";
                Click(form, "xButtonSetpoint");
                Assert.True(Pump(() => Zelio.Instance.Ramp == 30 && Zelio.Instance.Setpoint == 100, 8000));
                Pump(() => false, 1000);    // readings taken since then
                double start = Heater.Temperature;
                var clock = Stopwatch.StartNew();
                Pump(() => false, 4000);
                // °C/min; without the ramp the Zelio stand-in heats at 120 °C/min
                Assert.InRange((Heater.Temperature - start) / clock.Elapsed.TotalMinutes, 15, 45);
            }
            finally
            {
                Heater.SetPoint = Heater.Speed = 0;
                Pump(() => Zelio.Instance.Setpoint == 0 && Zelio.Instance.Ramp == 0);
                Config.Instance.ZelioPort = "";
                Pump(() => Zelio.Instance.ComPort == "");
                ElrivioCom.OutCooling = false;
            }
        }

        [Fact]
        public void MotorWindowWritesAndReadsCalibration()
        {
            var form = Show<FormMotor>();
            var box = Get<XTextBox>(form, "xTextBoxCalibration");
            try
            {
                // 300 is written and the box cleared before reading, so the box shows 300 only if
                // the value came back from the device.
                box.SetInt(300);
                Click(form, "xButtonWrite");
                box.Text = "";
                Click(form, "xButtonRead");
                Assert.True(Pump(() => box.Text == "300" && ElrivioCom.MotorCalibration == 300));
                Assert.True(Pump(() => Get<XLabel>(form, "xLabelPositionValue").Text == ElrivioCom.MotorPosition.ToString()));
            }
            finally
            {
                // Calibration goes back to 200 and is awaited, so later tests see the same value.
                ElrivioCom.CalibrationSet(200);
                Pump(() => ElrivioCom.MotorCalibration == 200);
            }
        }

        /// <summary>
        /// Runs the heater limiter 14 status cycles with the stand-in's furnace and coil at the given temperatures (°C), then
        /// pumps messages while an alarm comes; returns the limiter's error after the 14 cycles.
        /// </summary>
        bool Limiter(double furnace, double coil)
        {
            var coilField = typeof(Stubs.ControllerStandIn).GetField("_coil", Any);
            Config.Instance.PID = new[] { new PID(0, 1200, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 1) };
            Config.Instance.HeaterHeatingLimiter = true;
            Heater.LogStart();
            ElrivioCom.SetInvoke(null);     // no cycles but the 14 here
            try
            {
                Stubs.ControllerStandIn.Temperature = furnace;
                coilField.SetValue(null, coil);
                int counter = ElrivioCom.Counter;
                // Two counter steps are required, so that at least one status read began after the
                // temperatures were set.
                Assert.True(Pump(() => ElrivioCom.Counter > counter + 1));    // a status read after the change
                for (int i = 0; i < 14; i++) Heater.Update();
                // The limiter's state is taken before events run again, since those events may
                // raise the alarm.
                bool error = Heater.LimiterError;
                ElrivioCom.SetInvoke(Main);
                // Up to 1.5 s is given for an alarm to arrive; it is not asserted here that one
                // comes.
                Pump(() => _alarm != null, 1500);
                return error;
            }
            finally
            {
                Stubs.ControllerStandIn.Temperature = 25;
                coilField.SetValue(null, 25.0);
                // The coil is awaited below 50 °C and Update runs once more, so the limiter sees
                // normal temperatures before logging stops.
                Pump(() => ElrivioCom.TCoupleCoil < 50);
                Heater.Update();
                Heater.LogStop();
                Config.Instance.HeaterHeatingLimiter = false;
                Config.Instance.PID = null;
            }
        }

        [Fact]
        public void CoilOverheatStopsHeaterWithBeepingAlarm()
        {
            // With the furnace at 1000 °C, a coil at 1150 °C must trip the limiter.
            Assert.True(Limiter(1000, 1150));
            Assert.Equal(Msg.Heater.ErrorOverheat, _alarm);
            Assert.True(_beeps > 0);
        }

        [Fact]
        public void HotFurnaceUnderCoilLimitIsNoOverheat()
        {
            // A furnace at 1115 °C with its coil at 1090 °C must not raise the limiter error.
            Assert.False(Limiter(1115, 1090));
            Assert.Null(_alarm);
        }
    }
}
