/*
 * Drives Flow's steps through start-up, weighing, analysis, lids laid by hand, pause, ignore and
 * cooldown, with the controller and balance from Stubs. Run queues each test body to one STA
 * background thread, so every window and every reflection call into Flow's private members happens
 * on the thread that created FormFlow and FormCrucibles. The caller's thread waits and rethrows
 * any failure. Set records each configuration change so that Run can undo it. Enter jumps to a
 * named step, Until ticks Flow or only pumps messages until a condition holds, and Shows and Press
 * read and click FormFlow's numbered buttons.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Stubs;
using Xunit;

namespace Elrivio.Tests
{
    /// <summary>
    /// Flow's steps against the stand-ins (run with ./test.sh). The tests run on one thread of their own that owns the
    /// windows Flow drives; they call Flow's timer tick handler (every 500 ms, as the timer does, in the steps that count
    /// ticks to let the balance settle: WorkNextCrucible, WeighingSampleWeight; every 100 ms elsewhere, where the devices
    /// set the pace) and click FormFlow's buttons. WorkDelay's 16 s per position end once the balance is stable (or has
    /// held the crucible for a few seconds).
    /// </summary>
    [Collection("StandIn")]
    public class FlowTests
    {
        /// <summary>
        /// Covers every member kind, so that private static members of Flow and private fields of
        /// the forms can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        /// <summary>
        /// Filled by Set and run newest first in Run's finally, so a property set twice ends at its
        /// first value.
        /// </summary>
        static readonly List<Action> _restore = new List<Action>();
        /// <summary>
        /// Run configures this PID before every test; the start-up test removes it to make InitPID
        /// fail first.
        /// </summary>
        static readonly PID[] Pid = { new PID(0, 1200, 10, 0, 255, 0.05, 0, 60, 0, 0, 0, 5, 10) };
        /// <summary>
        /// Created once on the window thread. They are built again only when FormFlow's _instance
        /// is no longer _flow or _flow is disposed.
        /// </summary>
        static FormFlow _flow;
        static FormCrucibles _crucibles;
        /// <summary>
        /// Holds the time of the last tick outside WorkDelay, so that Tick can measure how long
        /// WorkDelay has lasted.
        /// </summary>
        static DateTime _delay;

        static FlowTests()
        {
            // WinForms windows need an STA thread. IsBackground lets the process exit even though
            // the loop never ends.
            var thread = new Thread(() => { foreach (var action in _queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        [Fact]
        public void StartUpChecksTheInstrumentAndCoolsDownToWeighing() => Run(() =>
        {
            // With no PID configured, start-up stops with an error in InitPID; the PID set
            // afterwards lets it go on.
            Set("PID", null);
            var steps = new List<string>();
            Enter("Init");
            // Records the step at every tick. The filter and Distinct below keep only the first
            // visit of each Init, Cooldown and Weighing step, in order.
            Until(() => { steps.Add(Current); return Current == "InitPID" && Flow.IsError; });
            Config.Instance.PID = Pid;
            Until(() => { steps.Add(Current); return Current == "Weighing" && Shows(1, Msg.Flow.Button.Continue); });
            Assert.Equal(new[] { "Init", "InitController", "InitBalance", "InitAir", "InitOutputs", "InitOxygen", "InitNitrogen",
                "InitBalanceTare", "InitMotor", "InitPID", "Cooldown", "CooldownWait", "Weighing" },
                steps.Where(s => s.StartsWith("Init") || s.StartsWith("Cooldown") || s == "Weighing").Distinct());
            // Weighing is reached with the furnace open, purge on and the carousel at 20.
            Assert.True(ElrivioCom.InFurnaceOpened && ElrivioCom.OutPurge);
            Assert.Equal(20, ElrivioCom.MotorPosition);
        });

        [Fact]
        public void WeighingTwoSamplesAndTheReference() => Run(() =>
        {
            Application(Stage(Procedure.StageType.Time, 25));
            // Fill with 0 grams yields each empty crucible's weight, rounded to 4 places, for 1, 2
            // and the reference at 20, in SortedCrucibles' order.
            var empty = new[] { 1, 2, 20 }.Select(p => Math.Round(BalanceStandIn.Fill(p, 0), 4));
            Analyse.AddEmptyCrucible(1);
            Analyse.AddEmptyCrucible(2);
            Enter("WeighingWaitUser");
            Until(() => Shows(2, Msg.Flow.Button.Weight));
            Press(2);
            // Weighing one sample brings the flow back to WeighingWaitUser with Weight offered
            // again.
            Until(() => Current == "WeighingWaitUser" && Shows(2, Msg.Flow.Button.Weight));
            var crucibles = Analyse.Result.SortedCrucibles;
            Assert.Equal(empty, crucibles.Select(c => Math.Round(c.WeightCrucible, 4)));
            // Each sample gets one weight between 0.2 and 1, and the reference gets 0.
            Assert.All(crucibles.Take(2), c => Assert.InRange(c.Weights.Single(), 0.2, 1));
            Assert.Equal(new double[] { 0 }, crucibles[2].Weights);
        }, 1, 2);

        [Fact]
        public void AnalysisSavesTheResultAndTheTextReport() => Run(() =>
        {
            Application(Stage(Procedure.StageType.Time, 105));
            Load(2, 0.5, "S-2");
            Enter("WeighingEmptyCheck");
            Until(() => Shows(1, Msg.Flow.Button.Continue));
            Press(1);
            Until(() => Current == "Work");
            // The controller now reaches the stage's 105. start, set one second early, bounds the
            // report's write time.
            ControllerStandIn.Temperature = 105;
            var start = DateTime.Now.AddSeconds(-1);
            Until(() => Current == "Cooldown");
            Assert.Equal(0, Heater.SetPoint);
            // Read from the saved file, so saving is checked as well. Two weights are the ones
            // before and after the stage.
            var sample = Crucible.InPosition(Result.Deserialize(Analyse.Result.DateTime.ToString("yyMMddHHmmss")).Crucibles, 2);
            Assert.Equal(2, sample.Weights.Length);
            Assert.InRange(sample.Results.Single(), 0.01, 8);
            // A text report newer than start must name the sample.
            Assert.Contains(Directory.GetFiles(App.PathText, "*.txt"), f => File.GetLastWriteTime(f) > start && File.ReadAllText(f).Contains("S-2"));
        }, 2);

        [Fact]
        public void LidsLaidByHandAreWeighedAndTakenOffTheSample() => Run(() =>
        {
            NoLids();
            Park(1);
            Enter("Work");
            Until(() => Current == "ExtraAddLidsPrompt" && Shows(1, Msg.Flow.Button.Continue));
            Press(1);
            // Waits until the balance holds the lids laid by hand before Continue is pressed
            // again.
            Until(() => Current == "ExtraAddLidsWait" && BalanceStandIn.HandLids && Shows(1, Msg.Flow.Button.Continue));
            Press(1);
            Until(() => Current == "Cooldown");
            var sample = Crucible.InPosition(Analyse.Result.Crucibles, 2);
            // Every crucible has a lid weight between 5 and 10. The sample's second weight still
            // reads 0.5 to 3 places, so the lid was taken off it.
            Assert.All(Analyse.Result.Crucibles, c => Assert.InRange(c.WeightLid, 5, 10));
            Assert.Equal(0.5, sample.Weights[1], 3);
        }, 2);

        [Fact]
        public void IgnoreEndsADeviationStageAndPauseHoldsTheFlow() => Run(() =>
        {
            Application(Stage(Procedure.StageType.Deviation, 25));
            Load(2, 0.5, "S-2");
            Enter("Work");
            Until(() => Current == "WorkNextCrucible");
            // OnClick is protected, so it is invoked through reflection to toggle the pause box
            // through its own handler.
            var pause = typeof(Control).GetMethod("OnClick", Any);
            pause.Invoke(Field(_flow, "xCheckBoxPause"), new object[] { EventArgs.Empty });
            // The step and its time are unchanged after four ticks, so the pause held the flow.
            string at = Flow.GetFlowStep + Flow.GetFlowStepTime;
            for (int i = 0; i < 4; i++) Tick();
            Assert.Equal(at, Flow.GetFlowStep + Flow.GetFlowStepTime);
            pause.Invoke(Field(_flow, "xCheckBoxPause"), new object[] { EventArgs.Empty });
            Assert.False(Flow.Paused);
            var xCrucibles = Field(_crucibles, "xCrucibles");
            // Selecting crucible 2 is what makes the Ignore button visible.
            xCrucibles.GetType().GetProperty("SelectedCrucible").SetValue(xCrucibles, 2);
            var ignore = (Button)Field(_crucibles, "xButtonIgnore");
            Assert.True(ignore.Visible);
            ignore.PerformClick();
            Until(() => Current == "Cooldown");
            // After Ignore ended the stage, the sample still got its second weight.
            Assert.Equal(2, Crucible.InPosition(Analyse.Result.Crucibles, 2).Weights.Length);
            Assert.False(ignore.Visible);
        }, 2);

        [Fact]
        public void CooldownOpensTheFurnaceAndWaitsBeforeWeighing() => Run(() =>
        {
            Set("CooldownTemperature", 60);
            ControllerStandIn.Temperature = 62;
            // The furnace is brought above 61 without ticking Flow, so Cooldown starts above its
            // 60 threshold.
            Until(() => Heater.Temperature > 61, tick: false);
            Enter("Cooldown");
            Until(() => Current == "CooldownWait");
            // By CooldownWait the furnace is under 60 and open, with fan and blower on.
            Assert.True(Heater.Temperature < 60 && ElrivioCom.InFurnaceOpened && ElrivioCom.OutFan && ElrivioCom.OutBlower);
            Until(() => Current == "Weighing" && Shows(1, Msg.Flow.Button.Continue));
            // Fan and blower are off again once Weighing is reached.
            Assert.False(ElrivioCom.OutFan || ElrivioCom.OutBlower);
            Assert.True(ElrivioCom.OutPurge && Heater.SetPoint == 0 && ElrivioCom.MotorPosition == 20);
        });

        /// <summary>Issue 11: Cancel (button 1) goes back to the menu without a weight, Balance (button 2) stores it.</summary>
        [Fact]
        public void BalanceButtonCancelLeavesTheSampleUnweighedAndBalanceStoresIt() => Run(() =>
        {
            Set("WeighingBalanceButton", true);
            Application(Stage(Procedure.StageType.Time, 25));
            BalanceStandIn.Fill(1, 0);
            Analyse.AddEmptyCrucible(1);
            Crucible.InPosition(Analyse.Result.Crucibles, 20).Weights = new double[] { 0 };
            var sample = Crucible.InPosition(Analyse.Result.Crucibles, 1);
            Enter("WeighingWaitUser");
            Until(() => Shows(2, Msg.Flow.Button.Weight));
            Press(2);
            Until(() => Current == "WeighingSampleWeight" && Shows(1, Msg.Flow.Button.Cancel) && Shows(2, Msg.Flow.Button.Balance));
            Press(1);
            Until(() => Current == "WeighingWaitUser" && Shows(2, Msg.Flow.Button.Weight));
            Assert.Null(sample.Weights);
            Press(2);
            // Balance is pressed only once the reading is stable and between 0.2 and 5, so the
            // stored weight is a settled one.
            Until(() => Current == "WeighingSampleWeight" && Balance.IsStable && Balance.Weight > 0.2 && Balance.Weight < 5);
            Press(2);
            Until(() => Current == "WeighingWaitUser");
            Assert.InRange(sample.Weights.Single(), 0.2, 0.5);
        }, 1);

        /// <summary>Issue 11: Cancel while the lids laid by hand are weighed brings the prompt back with its Continue.</summary>
        [Fact]
        public void NoLidsCancelWhileAddingLidsShowsContinueAgain() => Run(() =>
        {
            NoLids();
            Enter("Work");
            Until(() => Current == "ExtraAddLidsPrompt" && Shows(1, Msg.Flow.Button.Continue));
            Press(1);
            Until(() => Current == "ExtraAddLidsWait" && BalanceStandIn.HandLids && Shows(1, Msg.Flow.Button.Continue));
            Press(1);
            // Continue in ExtraAddLidsWait leads to ExtraAddLidsNext, where button 1 turns into
            // Cancel.
            Until(() => Current == "ExtraAddLidsNext" && Shows(1, Msg.Flow.Button.Cancel));
            Press(1);
            Until(() => Current == "ExtraAddLidsPrompt" && Shows(1, Msg.Flow.Button.Continue), 20);
        }, 2);

        /// <summary>
        /// Runs a test on the windows' thread: the windows Flow drives, the devices connected, a new analysis; then puts
        /// back the configuration and the stand-ins (the crucibles at positions emptied).
        /// </summary>
        static void Run(Action test, params int[] positions)
        {
            // Captures a failure on the window thread so that it can be rethrown on the test's
            // thread with its original stack trace.
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                _queue.Add(() =>
                {
                    // True only when this run connected the balance itself, so only that
                    // connection is closed afterwards.
                    bool balance = false;
                    string procedure = null;
                    try
                    {
                        TestEnv.Init();
                        procedure = Config.Instance.ProcedureLast;
                        // LngInit runs once per process, as App runs it before building windows.
                        if (!App.IsLng) typeof(App).GetMethod("LngInit", Any).Invoke(null, null);
                        if (Analyse.Result == null) Analyse.Init();
                        if (typeof(FormFlow).GetField("_instance", Any).GetValue(null) != _flow || _flow.IsDisposed)
                        {
                            new FormResults();
                            // The browser would read every result in Results, also those that other tests leave.
                            var browser = new FormBrowser();
                            ((System.Windows.Forms.Timer)Field(browser, "timerUpdate")).Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), browser, "timerUpdate_Tick");
                            (_crucibles = new FormCrucibles()).Show();
                            (_flow = new FormFlow()).Show();
                        }
                        // Each device is connected only while its private _port is null, so
                        // connections carry over between tests.
                        if (typeof(ElrivioCom).GetField("_port", Any).GetValue(null) == null) ElrivioCom.Connect(StandIn.Controller);
                        if (typeof(Balance).GetField("_port", Any).GetValue(null) == null) balance = Balance.Connect(StandIn.Balance);
                        // ElrivioCom is given _flow until SetInvoke(null) in finally.
                        ElrivioCom.SetInvoke(_flow);
                        ControllerStandIn.Speed = 4;
                        Set("PID", Pid);
                        Set("ShowNotepad", false);
                        // Pumps messages without ticking Flow until both devices answer and a
                        // temperature has been read.
                        Until(() => !ElrivioCom.Offline && Balance.IsOk && Heater.Temperature > 0, tick: false);
                        // Every test starts with _extraLids false.
                        typeof(Flow).GetField("_extraLids", Any).SetValue(null, false);
                        // Cleanup below runs whether or not the test failed: heater off, Set's
                        // changes undone newest first, ProcedureLast and the controller and
                        // balance values put back, and the given positions emptied.
                        test();
                    }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally
                    {
                        Flow.Paused = false;
                        Heater.SetPoint = 0;
                        ElrivioCom.Heater = 0;
                        ElrivioCom.SetInvoke(null);
                        if (balance) Balance.Disconnect();
                        for (int i = _restore.Count - 1; i >= 0; i--) _restore[i]();
                        _restore.Clear();
                        if (procedure != null) Config.Instance.ProcedureLast = procedure;
                        ControllerStandIn.Temperature = 25;
                        ControllerStandIn.Speed = 1;
                        ControllerStandIn.NoLids = BalanceStandIn.HandLids = false;
                        foreach (int position in positions) BalanceStandIn.Fill(position, 0);
                        done.Set();
                    }
                });
                // Blocks until the window thread has run the test and its cleanup.
                done.Wait();
            }
            // Throw keeps the original stack trace.
            if (error != null) error.Throw();
        }

        /// <summary>An instrument without the lid mechanism, a sample and an application whose stage needs lids.</summary>
        static void NoLids()
        {
            Set("DeviceNoLids", true);
            Set("NoLidsAddDelay", 0);
            ControllerStandIn.NoLids = true;
            Application(Stage(Procedure.StageType.Time, 25, true));
            Load(2, 0.5, "S-2");
        }

        /// <summary>Sets a configuration value until the test ends.</summary>
        static void Set(string name, object value)
        {
            // GetProperty returns null for an unknown name, so a misspelt name fails on the next
            // line.
            var property = typeof(Config).GetProperty(name);
            object old = property.GetValue(Config.Instance);
            _restore.Add(() => property.SetValue(Config.Instance, old));
            property.SetValue(Config.Instance, value);
        }

        static Procedure.Stage Stage(Procedure.StageType type, int temperature, bool lids = false)
        {
            return new Procedure.Stage { Name = type.ToString(), StageType = type, Temperature = temperature, Lids = lids };
        }

        /// <summary>A new analysis with a one-stage application (results: loss in %), selected as in FormResults.</summary>
        static void Application(Procedure.Stage stage)
        {
            new Procedure
            {
                MinimumWeight = 200,
                Stages = new[] { stage },
                Results = new[] { new Procedure.Result { Name = "Loss", Formula = "100 * (X[0] - X[1] + Y[1] - Y[0]) / X[0]" } },
            }.Serialize("FlowTest");
            // Waits for any running calculation before the new analysis, and again after the
            // procedure is assigned.
            Until(() => !Analyse.IsCalculating, tick: false);
            Analyse.NewAnalyse();
            Analyse.AssignProcedure("FlowTest");
            Until(() => !Analyse.IsCalculating, tick: false);
        }

        /// <summary>
        /// A sample of grams in the crucible at position and an empty reference, weighed beforehand (as a weighing station
        /// does; the results' formulas compile meanwhile), and the carousel's last target at 20, so that the analysis starts
        /// at 1.
        /// </summary>
        static void Load(int position, double grams, string id)
        {
            Analyse.Result.Crucibles = new[]
            {
                new Crucible(position, id) { WeightCrucible = BalanceStandIn.Fill(position, grams), Weights = new[] { grams } },
                new Crucible(20, Msg.Crucible.Reference) { WeightCrucible = BalanceStandIn.Fill(20, 0), Weights = new double[] { 0 } },
            };
            typeof(Flow).GetField("_motorRotatePosition", Any).SetValue(null, 20);
            Analyse.CalculateResults(false);
            Analyse.Start(Heater.AverageTemperature);
        }

        /// <summary>Turns the carousel to position (raised first, as Flow's MotorRotate does).</summary>
        static void Park(int position)
        {
            ElrivioCom.OutCrucibles = false;
            Until(() => ElrivioCom.InCrucibles, tick: false);
            ElrivioCom.MotorPosition = position;
            Until(() => !ElrivioCom.MotorBusy && ElrivioCom.MotorPosition == position, tick: false);
        }

        /// <summary>
        /// The step's name is the text of GetFlowStep before its first space.
        /// </summary>
        static string Current { get { return Flow.GetFlowStep.Split(' ')[0]; } }

        static object Field(object form, string name) { return form.GetType().GetField(name, Any).GetValue(form); }

        /// <summary>Enters a step afresh, as Flow's steps do.</summary>
        static void Enter(string step)
        {
            var type = typeof(Flow).GetNestedType("FlowStep", Any);
            // Builds a FlowStep delegate for the private method named step. An unknown name makes
            // GetMethod return null and CreateDelegate throw.
            typeof(Flow).GetMethod("Step", Any).Invoke(null, new object[] { Delegate.CreateDelegate(type, typeof(Flow).GetMethod(step, Any)), true });
        }

        static void Tick()
        {
            // Sleeps as long as the timer would for the current step and pumps messages. In
            // WorkDelay it then clears _workCycle, ending the wait early, once the crucibles are
            // raised, the balance is stable, or 2 s have passed.
            Thread.Sleep(Current == "WorkNextCrucible" || Current == "WeighingSampleWeight" ? 500 : 100);
            System.Windows.Forms.Application.DoEvents();
            // A drying sample keeps the balance unstable: Analyse.Ready then takes the last 3 s average.
            if (Current != "WorkDelay") _delay = DateTime.Now;
            else if (ElrivioCom.InCrucibles || Balance.IsStable || DateTime.Now > _delay.AddSeconds(2))
                typeof(Flow).GetField("_workCycle", Any).SetValue(null, DateTime.MinValue);
            // Flow's private timer handler is called directly, with no sender.
            typeof(Flow).GetMethod("Timer_Tick", Any).Invoke(null, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs Flow (or only the devices' events) until done holds.</summary>
        static void Until(Func<bool> done, int seconds = 60, bool tick = true)
        {
            // The condition is checked before every tick. On timeout the assert names the step and
            // its info, showing where Flow stopped.
            for (var end = DateTime.Now.AddSeconds(seconds); !done(); )
            {
                Assert.True(DateTime.Now < end, "Flow stays in " + Flow.GetFlowStep + ": " + Flow.GetFlowStepInfo);
                if (tick) Tick();
                else
                {
                    // Without tick, Flow's step does not advance; only messages and device events
                    // are pumped, every 50 ms.
                    Thread.Sleep(50);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        static Button Button(int number) { return (Button)Field(_flow, "xButton" + number); }

        /// <summary>
        /// The text is matched by its start only.
        /// </summary>
        static bool Shows(int number, string text) { return Button(number).Visible && Button(number).Text.StartsWith(text); }

        static void Press(int number)
        {
            // Fails instead of clicking a hidden button, on which PerformClick would do nothing.
            Assert.True(Button(number).Visible);
            Button(number).PerformClick();
        }
    }
}
