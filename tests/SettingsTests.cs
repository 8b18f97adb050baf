/*
 * Tests the settings dialogs and the Procedure logic behind them: the PID table editor, creating,
 * editing and deleting an application, formula compilation, upgrading old application files, and
 * calibration. Dialog-driven tests go through Drive, which supplies a main window and uses two
 * WinForms timers. One timer answers messages and file dialogs; the other feeds the queued steps
 * one at a time while the modal dialog runs. Handlers are called through their private _Click
 * methods rather than by clicking controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    public class SettingsTests
    {
        /// <summary>Windows fully built (App.LngInit once, as App.Run) and Analyse's result.</summary>
        static void Init()
        {
            TestEnv.Init();
            if (!App.IsLng) typeof(App).GetMethod("LngInit", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Analyse is initialised only when it has no result yet.
            if (Analyse.Result == null) Analyse.Init();
        }

        static void Click(Form form, string button)
        {
            // Calls the form's private handler named button + "_Click" directly, with a null
            // sender.
            form.GetType().GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static Control Find(Form form, string name) { return form.Controls.Find(name, true).Single(); }

        static void Type(Form form, params string[] boxAndText)
        {
            // Arguments come in pairs of control name and text; a name found more than once or not
            // at all makes Single throw.
            for (int i = 0; i < boxAndText.Length; i += 2) Find(form, boxAndText[i]).Text = boxAndText[i + 1];
        }

        /// <summary>
        /// Runs run() with a main window (FormMsg needs one) while one timer answers the program's messages with OK
        /// and its file dialogs with file, and another does the next step, one a tick (Mono fires no timer again
        /// while its tick waits in a dialog); after 30 s every dialog is cancelled.
        /// </summary>
        static void Drive(Action run, string file, params Action[] steps)
        {
            // Steps run in the given order, one per step tick.
            var queue = new Queue<Action>(steps);
            var end = DateTime.Now.AddSeconds(30);
            // Each file dialog is answered only once, so a dialog that is still closing is not
            // filled and accepted again.
            var answered = new HashSet<Form>();
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (DateTime.Now > end) { if (f.Modal) f.DialogResult = DialogResult.Cancel; }   // stuck: give up
                    else if (f is FormMsg) f.DialogResult = DialogResult.OK;
                    else if (f.GetType().DeclaringType == typeof(CommonDialog) && answered.Add(f))
                    {
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        // The click is posted with BeginInvoke, so it runs after this tick returns
                        // rather than inside it.
                        f.BeginInvoke(new Action(((Button)f.AcceptButton).PerformClick));
                    }
            };
            var step = new Timer { Interval = 50 };
            step.Tick += (s, e) =>
            {
                if (queue.Count == 0) return;
                // The step timer stops while a step runs, since a step may open a modal dialog and
                // stay inside the tick.
                step.Stop();
                queue.Dequeue()();
                step.Start();
            };
            var formMain = typeof(App).GetField("_formMain", BindingFlags.NonPublic | BindingFlags.Static);
            var oldMain = formMain.GetValue(null);
            formMain.SetValue(null, new Form());
            answer.Start();
            step.Start();
            try { run(); }
            finally { answer.Dispose(); step.Dispose(); formMain.SetValue(null, oldMain); }
        }

        [Fact]
        public void PidTableAddDeleteExportImport()
        {
            Init();
            string file = Path.Combine(App.PathSettings, "settings-test.pid");
            File.Delete(file);
            var old = Config.Instance.PID;
            Func<FormPID> form = () => Application.OpenForms.OfType<FormPID>().Last(f => f.Visible);
            Func<ListView> list = () => (ListView)Find(form(), "xListView");
            Action<string, string, string> add = (tmin, tmax, p) =>
            {
                Type(form(), "xTextBoxTMin", tmin, "xTextBoxTMax", tmax, "xTextBoxP", p);
                Click(form(), "xButtonAddReplace");
            };
            int afterDelete = -1, afterImport = -1;
            object value = null;
            try
            {
                // EditValue opens the PID dialog modally; the queued steps add two rows, export,
                // delete the first row, import the export back and press OK.
                Drive(() => value = new EditorPID().EditValue(null, null, old), file,
                    () => add("100", "500", "2,5"),
                    () => add("501", "1100", "4"),
                    () => Click(form(), "xButtonExport"),
                    () => { list().SelectedItems.Clear(); list().Items[0].Selected = true; Click(form(), "xButtonDelete"); afterDelete = list().Items.Count; },
                    () => { Click(form(), "xButtonImport"); afterImport = list().Items.Count; },
                    () => Click(form(), "xButtonOk"));

                Assert.True(File.Exists(file));
                // Deleting one of two rows leaves 1, and importing the two exported rows gives 2
                // again.
                Assert.Equal(new[] { 1, 2 }, new[] { afterDelete, afterImport });
                // OK stores the edited table in Config and returns that same object.
                Assert.Same(Config.Instance.PID, value);
                // 300 falls in the 100 to 500 row, whose P typed as 2,5 reads back as 2.5; 1100
                // falls in the 501 to 1100 row with P 4, and 1101 falls in no row.
                Assert.Equal(new[] { 2.5, 4 }, new[] { PID.Get(300).P, PID.Get(1100).P });
                Assert.Null(PID.Get(1101));
                var changed = (Action)typeof(Config).GetField("Changed", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.DoesNotContain(changed.GetInvocationList(), d => d.Target is FormPID);     // the closed dialog is off Config.Changed
            }
            finally { Config.Instance.PID = old; }
        }

        [Fact]
        public void ApplicationCreatedEditedDeleted()
        {
            Init();
            const string name = "Settings test";
            string file = Path.Combine(App.PathSettings, name + ".app");
            var form = new FormApplications();
            form.Show();
            var list = (ListView)Find(form, "xListViewList");
            Action select = () => list.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
            bool refused = false;
            Procedure created = null, edited = null;
            try
            {
                Drive(() =>
                {
                    Click(form, "xButtonNew");
                    Type(form, "xTextBoxApplicationName", name, "xTextBoxApplicationDescription", "dry", "xTextBoxApplicationWeightMin", "0");
                    Click(form, "xButtonOk");
                    refused = !File.Exists(file);     // no stages yet
                    Click(form, "xButtonStageAdd");
                    Type(form, "xTextBoxStageName", "Dry", "xTextBoxStageTemperature", "105", "xTextBoxStageTime", "10:00");
                    Click(form, "xButtonStageOk");
                    Click(form, "xButtonResultAdd");
                    Type(form, "xTextBoxResultName", "Loss", "richTextBoxResultFormula", "100 * (X[0] - X[1]) / X[0]");
                    Click(form, "xButtonResultOk");
                    Click(form, "xButtonOk");
                    // Reading the file back proves that OK saved the stage and result just added.
                    created = Procedure.Deserialize(name);

                    select();
                    Click(form, "xButtonEdit");
                    Type(form, "xTextBoxApplicationDescription", "edited");
                    Click(form, "xButtonOk");           // overwrite: OK
                    edited = Procedure.Deserialize(name);

                    select();
                    Click(form, "xButtonDelete");       // delete: OK
                }, null);
            }
            finally { form.Hide(); }

            Assert.True(refused);
            // The stage time typed as 10:00 comes back as 600 seconds.
            Assert.Equal(new object[] { "dry", 0, "Dry", 105, 600, "Loss" },
                new object[] { created.Note, created.MinimumWeight, created.Stages.Single().Name, created.Stages[0].Temperature, created.Stages[0].Time, created.Results.Single().Name });
            Assert.Equal("edited", edited.Note);
            Assert.False(File.Exists(file));
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == name);
        }

        [Fact]
        public void FormulaCompiledEvaluatedBadOneRefused()
        {
            TestEnv.Init();
            var procedure = new Procedure { Results = new[] { new Procedure.Result { Formula = "100 * (X[0] - X[1]) / X[0] + Y[0]" } } };
            // A null message means the formula compiled.
            Assert.Null(procedure.TestFormula(procedure.Results[0].Formula));
            // With X = 0.5 and 0.4 and Y[0] = 1: 100 * (0.5 - 0.4) / 0.5 + 1 = 21.
            Assert.Equal(21, procedure.CalculateResult(1, new[] { 0.5, 0.4 }, new[] { 1.0 }, 0, 0, 0, 0, new double[0]), 9);
            // With X[1] missing, the result is NaN instead of an exception.
            Assert.Equal(double.NaN, procedure.CalculateResult(1, new[] { 0.5 }, new[] { 1.0 }, 0, 0, 0, 0, new double[0]));
            // A formula cut off after / yields a message starting with FormulaErrors.
            Assert.StartsWith(Msg.Procedure.FormulaErrors, procedure.TestFormula("100 * (X[0] - X[1]) /"));
        }

        [Fact]
        public void OldApplicationStagesGetTypes()
        {
            TestEnv.Init();
            // A version 1.2 file with three stages: one with Deviation and Time, one with Time
            // only, and one empty.
            File.WriteAllText(Path.Combine(App.PathSettings, "settings-old.app"), "<Procedure><Version>1.2</Version><Stages>" +
                "<Stage><Deviation>0.5</Deviation><Time>60</Time></Stage><Stage><Time>60</Time></Stage><Stage /></Stages></Procedure>");
            var procedure = Procedure.Deserialize("settings-old");
            // The file is deleted before asserting, so a failure leaves no stray application
            // behind.
            Procedure.Delete("settings-old");
            // Loading raises the version to 2.0 and derives each stage's type from the fields it
            // has.
            Assert.Equal("2.0", procedure.Version);
            Assert.Equal(new[] { Procedure.StageType.Deviation, Procedure.StageType.Time, Procedure.StageType.Preheat },
                procedure.Stages.Select(s => s.StageType).ToArray());
        }

        [Fact]
        public void CalibrationScalesAndInterpolates()
        {
            // The first calibration is a single factor, 1,5; the second is a list of x;y pairs:
            // (0,0), (10,20) and (20,30).
            var procedure = new Procedure { Results = new[] { new Procedure.Result { Calibration = "1,5" }, new Procedure.Result { Calibration = "0;0;10;20;20;30" } } };
            // 2 times 1.5 gives 3; 5 lies midway from 0 to 10 and maps to 10; 15 lies midway from
            // 10 to 20 and maps to 25.
            Assert.Equal(new[] { 3.0, 10, 25 }, new[] { procedure.ApplyCalibration(0, 2), procedure.ApplyCalibration(1, 5), procedure.ApplyCalibration(1, 15) });
        }
    }
}
