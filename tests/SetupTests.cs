/*
 * Drives the program's setup windows and its Flow steps through reflection, calling private click
 * handlers and fields as a user would, and checks the crucible list left in Analyse.Result. Init
 * builds the crucible, results and browser windows only on the first call, so every test after
 * that works on the same instances, and any state a test changes is put back in its finally block.
 * Call waits for Analyse.IsCalculating to clear after each handler, so assertions see finished
 * results. Modal answers dialogs from a WinForms timer that ticks inside the modal loop. Tick,
 * Press and Step move Flow by hand instead of waiting for its own timer.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    /// <summary>
    /// Setting up a run: new session or recovered carousel, application, crucibles, ID and group, dump. The windows
    /// are built once after LngInit and stay registered, as in the program.
    /// </summary>
    public class SetupTests
    {
        /// <summary>
        /// Reaches private and static members alike; Get, Call and the other helpers pass it to
        /// every lookup.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Static so the windows outlive a single test; null means Init has not built them yet.
        /// </summary>
        static FormCrucibles _crucibles;
        static FormResults _results;
        static FormBrowser _browser;

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException rather than returning a default.
        /// </summary>
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        static void Call(object o, string name, object sender = null, EventArgs e = null)
        {
            // The handler receives EventArgs.Empty unless e is given; the loop that follows polls
            // every 10 ms until any recalculation the handler started has ended, and it does not
            // return while IsCalculating stays true.
            o.GetType().GetMethod(name, Any).Invoke(o, new[] { sender, e ?? EventArgs.Empty });
            while (Analyse.IsCalculating) Thread.Sleep(10);
        }
        /// <summary>
        /// Positions in list order; the assertions compare whole arrays, e.g. {1, 2, 3, 7, 20}.
        /// </summary>
        static int[] Positions { get { return Analyse.Result.Crucibles.Select(c => c.Position).ToArray(); } }
        /// <summary>
        /// One weight plus a crucible weight makes the crucible non-empty, which is what makes
        /// deleting a reference ask first.
        /// </summary>
        static Crucible Weighed(int position, string id) { return new Crucible(position, id) { Weights = new[] { 0.5 }, WeightCrucible = 20.25 }; }

        static void Init(params Crucible[] crucibles)
        {
            // Order matters: the folders and configuration come first, then the texts, then a
            // fresh Analyse result for the windows to show.
            TestEnv.Init();
            // Once App.IsLng is true, later calls skip LngInit.
            if (!App.IsLng) typeof(App).GetMethod("LngInit", Any).Invoke(null, null);
            Analyse.Init();
            // Drops a browsed result left by an earlier test, keeping it only when it is the very
            // same object as the current result.
            if (Analyse.BrowseResult != Analyse.Result) Analyse.BrowseResult = null;
            if (_crucibles == null)
            {
                // FormFlow is not kept here; Press finds it later through FormFlow._instance.
                new FormFlow();
                _crucibles = new FormCrucibles();
                _results = new FormResults();
                _browser = new FormBrowser();
                Get<XListView>(_results, "xListViewCrucibles").Handle.ToString();   // Mono selects rows once there is a handle
            }
            // With no arguments, the crucibles that Analyse.Init put in place stay, which the
            // tests show include position 20.
            if (crucibles.Length > 0) Analyse.Result.Crucibles = crucibles;
            // Runs even when no crucibles were passed, so the windows show the freshly initialised
            // list.
            Analyse.OnCrucibleModified();
        }

        /// <summary>Runs what opens a modal window (FormMsg, FormEditId) and does act on it once it is up.</summary>
        static void Modal(Action run, Action<Form> act)
        {
            // While run executes, a new empty Form is registered as _formMain if none was; the
            // earlier value, null included, is restored in finally.
            var main = typeof(App).GetField("_formMain", Any);
            var old = main.GetValue(null);
            if (old == null) main.SetValue(null, new Form());
            Form dialog = null;
            // A WinForms timer ticks through the message loop on the UI thread, so it still fires
            // while run is blocked in the dialog's modal loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the first visible FormMsg or FormEditId and stops the timer before act, so
                // act runs once; if no dialog appears, act never runs.
                dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is FormMsg || f is FormEditId));
                if (dialog != null) { timer.Stop(); act(dialog); }
            };
            timer.Start();
            try { run(); }
            finally { timer.Dispose(); main.SetValue(null, old); if (dialog != null) dialog.Dispose(); }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns that value from its
        /// ShowDialog.
        /// </summary>
        static Action<Form> Answer(DialogResult answer) { return f => f.DialogResult = answer; }

        static Action<Form> EditId(string id, int group, bool sequential)
        {
            return f =>
            {
                f.Controls.Find("xTextBoxId", true)[0].Text = id;
                ((ComboBox)f.Controls.Find("xComboBoxGroup", true)[0]).SelectedIndex = group;
                ((CheckBox)f.Controls.Find("xCheckBoxSequential", true)[0]).Checked = sequential;
                // Setting Checked raises CheckedChanged but not Click, so the click handler is
                // called by hand before OK.
                Call(f, "xCheckBoxSequential_Click");
                Call(f, "xButtonOk_Click");
            };
        }

        /// <summary>
        /// FormEditId keeps the last ID, group and sequential flag in static fields that carry over
        /// to the next dialog; this clears them so they do not leak into later tests.
        /// </summary>
        static void ResetEditId() { var t = typeof(FormEditId); t.GetField("_id", Any).SetValue(null, ""); t.GetField("_group", Any).SetValue(null, 0); t.GetField("_sequential", Any).SetValue(null, false); }

        /// <summary>
        /// Selects only the row whose crucible is at the given position and deselects every other
        /// row.
        /// </summary>
        static void SelectRow(int position) { foreach (ListViewItem item in Get<XListView>(_results, "xListViewCrucibles").Items) item.Selected = ((Crucible)item.Tag).Position == position; }

        /// <summary>
        /// The tests call this with 0 before Add to get the first free place.
        /// </summary>
        static void Select(int position) { typeof(XCrucibles).GetProperty("SelectedCrucible").SetValue(Get<XCrucibles>(_crucibles, "xCrucibles"), position); }

        // Flow steps as the 500 ms timer runs them; Press clicks a FormFlow button.
        static void Tick() { typeof(Flow).GetMethod("Timer_Tick", Any).Invoke(null, new object[] { null, EventArgs.Empty }); }
        /// <summary>
        /// Goes through Call, so it also waits for any calculation the button starts.
        /// </summary>
        static void Press(int button) { Call(typeof(FormFlow).GetField("_instance", Any).GetValue(null), "xButton" + button + "_Click"); }
        static void Step(string name)
        {
            // Builds a FlowStep delegate from the named private Flow method so that Flow.Step can
            // be handed any step by name.
            var step = Delegate.CreateDelegate(typeof(Flow).GetNestedType("FlowStep", Any), typeof(Flow).GetMethod(name, Any));
            typeof(Flow).GetMethod("Step", Any).Invoke(null, new object[] { step, true });
        }

        /// <summary>
        /// The carousel is saved and the result cleared, so only the saved copy still holds S-4.
        /// The loop passes through the offer twice: Skip must leave the saved carousel in place
        /// because the second pass is offered it again, and Import then brings it back.
        /// </summary>
        [Fact]
        public void NewSessionRecoversInterruptedCarousel()
        {
            Init(Weighed(4, "S-4"), Weighed(20, "Reference"));
            Analyse.CruciblesSerialize();           // as the interrupted analysis did when it started
            Analyse.Init();
            try
            {
                foreach (int button in new[] { 2, 1 })  // Skip, then Import
                {
                    Step("Weighing");
                    Tick();
                    Press(1);                       // Continue: a new analysis
                    Tick();
                    // After Continue, the new analysis holds only the reference at 20.
                    Assert.Equal(new[] { 20 }, Positions);
                    Tick();                         // the interrupted carousel is offered
                    Assert.True(Flow.IsError);
                    Press(button);
                    Tick();
                    Assert.StartsWith("WeighingApplicationCheck", Flow.GetFlowStep);
                }
                var c = Analyse.Result.Crucibles[0];
                // The imported crucible keeps its position, ID, weight and crucible weight, next
                // to the reference: two crucibles in all.
                Assert.Equal(new object[] { 4, "S-4", 0.5, 20.25, 2 }, new object[] { c.Position, c.Id, c.Weights[0], c.WeightCrucible, Positions.Length });
            }
            finally { Analyse.CruciblesDelete(); Step("Init"); }
        }

        /// <summary>
        /// Saves a procedure named Ash with no stages and a single result column, then picks it
        /// from the results window's menu by the item's text.
        /// </summary>
        [Fact]
        public void ApplicationSelectedFromResults()
        {
            Init();
            string last = Config.Instance.ProcedureLast;
            new Procedure { Stages = new Procedure.Stage[0], Results = new[] { new Procedure.Result { Name = "Ash %", Formula = "X[1]" } } }.Serialize("Ash");
            try
            {
                Call(_results, "Item_Click", new ToolStripMenuItem("Ash"));
                // The choice goes both into the current result and into Config.ProcedureLast,
                // which the finally block puts back.
                Assert.Equal(new[] { "Ash", "Ash" }, new[] { Analyse.Result.Procedure.Name, Config.Instance.ProcedureLast });
                Assert.Contains("Ash %", Get<XListView>(_results, "xListViewCrucibles").Columns.Cast<ColumnHeader>().Select(h => h.Text));
            }
            finally { Procedure.Delete("Ash"); Config.Instance.ProcedureLast = last; Analyse.Init(); }
        }

        /// <summary>
        /// With Evenly off, Add with nothing selected takes place 1, the first free one, and then
        /// the selected place 7. Fill 2 adds 2 and 3, giving {1, 2, 3, 7, 20}. Deleting the empty 7
        /// asks nothing, and a delete with nothing selected removes the last empty crucible, 3.
        /// </summary>
        [Fact]
        public void CruciblesAddedFilledDeleted()
        {
            Init();
            Get<CheckBox>(_crucibles, "xCheckBoxEvenly").Checked = false;
            Select(0);
            Call(_crucibles, "xButtonAdd_Click");                                   // first free place
            Select(7);
            Call(_crucibles, "xButtonAdd_Click");
            Call(_crucibles, "item_Click", new ToolStripMenuItem { Tag = 2 });      // Fill... 2
            Assert.Equal(new[] { 1, 2, 3, 7, 20 }, Positions);
            Call(_crucibles, "xButtonDelete_Click");                                // 7, empty: no question
            Select(0);
            Call(_crucibles, "xButtonDelete_Click");                                // the last empty one
            Assert.Equal(new[] { 1, 2, 20 }, Positions);
        }

        /// <summary>
        /// Starting from the list after Init, which holds 20, four Adds in a row are expected to
        /// land on 10, 15, 5 and 7, and Fill 2 then adds 12 and 17.
        /// </summary>
        [Fact]
        public void EvenlySpreadsIntoTheWidestGap()
        {
            Init();
            var evenly = Get<CheckBox>(_crucibles, "xCheckBoxEvenly");
            evenly.Checked = true;
            Select(0);
            try
            {
                foreach (int expected in new[] { 10, 15, 5, 7 })
                {
                    Call(_crucibles, "xButtonAdd_Click");
                    Assert.Contains(expected, Positions);
                }
                Call(_crucibles, "item_Click", new ToolStripMenuItem { Tag = 2 });
                Assert.Equal(new[] { 5, 7, 10, 12, 15, 17, 20 }, Positions);
            }
            finally { evenly.Checked = false; }
        }

        /// <summary>
        /// Fill 19 takes every free place from 1 to 19, so the next Add has no place left and sets
        /// the EmptyAdd error on the Add button instead of adding.
        /// </summary>
        [Fact]
        public void FullCarouselAndReferenceKept()
        {
            Init(Weighed(20, "R-1"));
            Select(0);
            Call(_crucibles, "item_Click", new ToolStripMenuItem { Tag = 19 });
            Call(_crucibles, "xButtonAdd_Click");
            Assert.Equal(Msg.FormCrucibles.EmptyAdd, Get<ErrorProvider>(_crucibles, "errorProvider").GetError(Get<Control>(_crucibles, "xButtonAdd")));
            Assert.Equal(Enumerable.Range(1, 20), Positions);

            Select(20);                                                             // a weighed reference asks first
            Modal(() => Call(_crucibles, "xButtonDelete_Click"), Answer(DialogResult.Cancel));
            Assert.Equal("R-1", Crucible.InPosition(Analyse.Result.Crucibles, 20).Id);
            Modal(() => Call(_crucibles, "xButtonDelete_Click"), Answer(DialogResult.OK));
            var reference = Crucible.InPosition(Analyse.Result.Crucibles, 20);
            // Confirming the delete empties the reference but leaves it at 20 with the reference
            // ID, so the count stays at 20.
            Assert.True(reference.IsEmpty && reference.Id == Msg.Crucible.Reference && Positions.Length == 20);
        }

        /// <summary>
        /// Renames S-3 to S-7 with group 4 through the edit dialog, then Alt+2 on the list moves
        /// the crucible's row into the list group named group2.
        /// </summary>
        [Fact]
        public void IdAndGroupEditedFromResults()
        {
            var sample = Weighed(3, "S-3");
            Init(sample, Weighed(20, "Reference"));
            try
            {
                SelectRow(3);
                Modal(() => Call(_results, "xButtonID_Click"), EditId("S-7", 4, false));
                Assert.Equal(new object[] { "S-7", 4 }, new object[] { sample.Id, sample.Group });
                Call(_results, "xListViewCrucibles_KeyDown", null, new KeyEventArgs(Keys.Alt | Keys.D2));
                Assert.Equal("group2", Get<XListView>(_results, "xListViewCrucibles").Items.Cast<ListViewItem>().Single(i => i.Tag == sample).Group.Name);
            }
            finally { ResetEditId(); }
        }

        /// <summary>
        /// A09 is given as a sequential ID to the first crucible. Reopening the dialog for the
        /// second offers A10, and cancelling leaves b unchanged. The untaken A10 is still the next
        /// ID, so Add with an empty format gives A10 at place 5, and with the format the test
        /// expects A11 followed by /06, the place in two digits.
        /// </summary>
        [Fact]
        public void SequentialIdsAdvanceOnlyWhenTaken()
        {
            Init(Weighed(1, "a"), Weighed(2, "b"), Weighed(20, "Reference"));
            bool generate = Config.Instance.FormCruciblesGenerateID;
            string format = Config.Instance.WeighingIDFormat;
            try
            {
                SelectRow(1);
                Modal(() => Call(_results, "xButtonID_Click"), EditId("A09", 1, true));
                SelectRow(2);
                string offered = null;
                Modal(() => Call(_results, "xButtonID_Click"), f => { offered = f.Controls.Find("xTextBoxId", true)[0].Text; f.DialogResult = DialogResult.Cancel; });
                Assert.Equal(new[] { "A10", "A09", "b" }, new[] { offered, Analyse.Result.Crucibles[0].Id, Analyse.Result.Crucibles[1].Id });

                Config.Instance.FormCruciblesGenerateID = true;                     // Add takes the next ones
                Config.Instance.WeighingIDFormat = "";
                Select(5);
                Call(_crucibles, "xButtonAdd_Click");
                Config.Instance.WeighingIDFormat = "{2}/{1:00}";
                Select(6);
                Call(_crucibles, "xButtonAdd_Click");
                Assert.Equal(new[] { "A10", "A11/06" }, new[] { 5, 6 }.Select(p => Crucible.InPosition(Analyse.Result.Crucibles, p).Id));
            }
            finally { Config.Instance.FormCruciblesGenerateID = generate; Config.Instance.WeighingIDFormat = format; ResetEditId(); }
        }

        /// <summary>
        /// Cancelling the question writes no result; confirming writes one, read back under the
        /// name made from the result's time as yyMMddHHmmss, e.g. 12:30:05 on 3 Feb 2024 gives
        /// 240203123005.
        /// </summary>
        [Fact]
        public void DumpSavesCurrentCarousel()
        {
            Init(Weighed(2, "S-2"), Weighed(20, "Reference"));
            int before = Result.Enumerate().Length;
            Modal(() => Call(_browser, "xButtonDump_Click"), Answer(DialogResult.Cancel));
            Assert.Equal(before, Result.Enumerate().Length);
            Modal(() => Call(_browser, "xButtonDump_Click"), Answer(DialogResult.OK));
            Get<System.Windows.Forms.Timer>(_browser, "timerUpdate").Enabled = false;  // the list reloads every result (job 26)
            // The dump is expected to be flagged Dump, noted dump, and to keep both crucible IDs
            // in order.
            var dump = Result.Deserialize(Analyse.Result.DateTime.ToString("yyMMddHHmmss"));
            Assert.True(dump.Dump && dump.Note == "dump");
            Assert.Equal(new[] { "S-2", "Reference" }, dump.Crucibles.Select(c => c.Id));
        }
    }
}
