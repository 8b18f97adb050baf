/*
 * Drives the results table, the result browser, the graph window, the text report and the LIMS
 * export against one saved analysis built by Saved. That analysis gives known losses of 50, 25 and
 * 75. Forms are reached through private fields and methods by reflection, and calculations are
 * awaited with Wait. Modal messages and file dialogs are answered by the timer in Dialog. Each
 * test ends with Done, which hides its forms and removes them from the static events of Analyse
 * and FormResults, so later tests do not feed stale windows.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Matches non-public fields and methods, instance or static; public members are not found
        /// with these flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
        /// <summary>
        /// _message keeps the text of the last answered message; _last keeps
        /// Config.Instance.ProcedureLast so Done can put it back.
        /// </summary>
        static string _message, _last;
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        /// <summary>
        /// Joins every subitem text with '|', so a row reads like 01|S-1|1|50.00 and empty cells
        /// leave adjacent bars.
        /// </summary>
        static string Row(ListViewItem item) { return string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)); }
        /// <summary>
        /// Spins until no calculation runs, then pumps messages once so the forms handle the
        /// finished events.
        /// </summary>
        static void Wait() { while (Analyse.IsCalculating) Thread.Sleep(10); Application.DoEvents(); }

        /// <summary>
        /// Saves an application under name with one 600 s Dry stage at 105 and one result per
        /// formula, named name1, name2 and so on, with format 0.00.
        /// </summary>
        static void NewApp(string name, params string[] formulas)
        {
            new Procedure
            {
                Stages = new[] { new Procedure.Stage { Name = "Dry", Temperature = 105, Time = 600 } },
                Results = formulas.Select((f, i) => new Procedure.Result { Name = name + (i + 1), Formula = f, Format = "0.00" }).ToArray(),
            }.Serialize(name);
        }

        static Crucible C(int position, int group, params double[] weights)
        {
            // An empty weights list gives null Weights, which makes the empty crucible, but still
            // sets an empty PointWeight; every crucible weighs 20 and has graph points at 0 and
            // 600 s.
            return new Crucible(position, "S-" + position) { Group = group, WeightCrucible = 20, Weights = weights.Length == 0 ? null : weights,
                PointWeight = weights, PointTime = new[] { 0, 600 }, PointTemperature = new[] { 25.0, 105 } };
        }

        // An analysis with application "Loss" (reference, group 0, two in group 3, one empty), saved as the only result.
        static string Saved()
        {
            TestEnv.Init();
            if (!App.IsLng) typeof(App).GetMethod("LngInit", Any).Invoke(null, null);
            NewApp("Loss", "100 * (X[0] - X[1]) / X[0]");
            NewApp("Rest", "100 * X[1] / X[0]", "X[0]");
            _last = Config.Instance.ProcedureLast;
            Analyse.Init();
            Wait();
            Analyse.AssignProcedure("Loss");
            // Losses follow from 100 * (X[0] - X[1]) / X[0]: S-1 gives 100 * (1 - 0.5) / 1 = 50,
            // S-2 gives 25 and S-3 gives 75, while position 20 ends up as the reference row.
            Analyse.Result.Crucibles = new[] { C(20, 0, 0, 0), C(1, 0, 1, 0.5), C(2, 3, 1, 0.75), C(3, 3, 1, 0.25), C(4, 0) };
            Analyse.CalculateResults(true);
            Wait();
            // Clearing the results folder first makes this save the only file the browser finds.
            foreach (var file in Directory.GetFiles(App.PathResults)) File.Delete(file);
            typeof(Analyse).GetField("_stages", Any).SetValue(null, new[] { 600 }); // as Analyse.Ready leaves it
            Analyse.SaveResult();
            // The returned name is the result's time as yyMMddHHmmss, the value Result.FullPath
            // takes and the browser rows carry as Tag.
            return Analyse.Result.DateTime.ToString("yyMMddHHmmss");
        }

        // Hides the forms and takes them off the static events, for the tests that follow.
        static void Done(params Form[] forms)
        {
            // Every static delegate field of Analyse and FormResults is scanned, so any event the
            // forms subscribed to is covered.
            foreach (var field in typeof(Analyse).GetFields(Any).Concat(typeof(FormResults).GetFields(Any)).Where(f => f.FieldType.IsSubclassOf(typeof(Delegate))))
            {
                var d = (Delegate)field.GetValue(null);
                // Removing entries from the invocation list drops only handlers whose target is
                // one of these forms and keeps all others.
                foreach (var h in d == null ? new Delegate[0] : d.GetInvocationList()) if (forms.Contains(h.Target)) d = Delegate.Remove(d, h);
                field.SetValue(null, d);
            }
            foreach (var form in forms) form.Hide();
            Config.Instance.ProcedureLast = _last;
        }

        // Runs open; the program's messages are answered (text in _message), its file dialogs get file.
        static void Dialog(Action open, string file)
        {
            // FormMsg needs a main window, so a plain form takes App._formMain's place until open
            // returns.
            var formMain = typeof(App).GetField("_formMain", Any);
            var oldMain = formMain.GetValue(null);
            formMain.SetValue(null, new Form());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first, since answering a dialog can close it and change
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is FormMsg) { _message = f.Controls.Find("labelInfo", true)[0].Text; f.DialogResult = DialogResult.OK; }
                    else if (f.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        // The editable combo box of the file dialog takes the name, and its accept
                        // button confirms it.
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        ((Button)f.AcceptButton).PerformClick();
                    }
            };
            timer.Start();
            try { open(); }
            finally { timer.Dispose(); formMain.SetValue(null, oldMain); }
        }

        [Fact]
        public void ResultsTableGroupsReferenceAndEmpty()
        {
            Saved();
            var form = new FormResults();
            var list = Get<ListView>(form, "xListViewCrucibles");
            var rows = list.Items.Cast<ListViewItem>().Select(i => i.Group.Name + ":" + Row(i)).ToArray();
            // Row 4 is selected before the result shrinks to two crucibles, so the refill must
            // cope with a selection past the new rows.
            list.Items[4].Selected = true;      // a calculation ends with fewer crucibles than rows
            Analyse.Result.Crucibles = Analyse.Result.Crucibles.Take(2).ToArray();
            var refill = Record.Exception(() => typeof(FormResults).GetMethod("Analyse_CalculationFinished", Any).Invoke(form, null));
            Done(form);
            // Group 0 rows come first, then group 3, then the empty S-4 without weight or loss,
            // and last the reference S-20 with no result columns.
            Assert.Equal(new[] { "group0:01|S-1|1|50.00", "group3:02|S-2|1|25.00", "group3:03|S-3|1|75.00", "empty:04|S-4||", "reference:20|S-20" }, rows);
            Assert.Null(refill);
            Assert.Equal(2, list.Items.Count);
        }

        [Fact]
        public void BrowsedResultReevaluatedWithAnotherApplication()
        {
            string name = Saved();
            // Five copies of the saved file under other names give the browser six entries to
            // list.
            foreach (var old in new[] { "250101000000", "000101000000", "200101000000", "230101000000", "100101000000" })
                File.Copy(Result.FullPath(name), Result.FullPath(old));
            var results = new FormResults();
            var browser = new FormBrowser();
            var invoke = (Control)typeof(Analyse).GetField("_invoke", Any).GetValue(null);
            Analyse.SetInvoke(results); // the program gives its toolbar
            try
            {
                results.Show();
                browser.Show();
                var list = Get<ListView>(browser, "xListViewResults");
                // Up to 500 rounds are polled, until all six rows are there and none still shows
                // the empty image key.
                for (int i = 0; i < 500 && (list.Items.Count < 6 || list.Items.Cast<ListViewItem>().Any(item => item.ImageKey == "empty")); i++) { Wait(); Thread.Sleep(10); }
                var names = list.Items.Cast<ListViewItem>().Select(item => (string)item.Tag).ToArray();
                // The yyMMddHHmmss names sort by time, so an ordinal comparison checks the row
                // order.
                Assert.Equal(names.OrderBy(n => n, StringComparer.Ordinal), names); // oldest first, the newest selected
                Assert.Equal(name, list.SelectedItems[0].Tag);
                // 10:00 is the single 600 s stage.
                Assert.EndsWith("|Loss|4|10:00", Row(list.SelectedItems[0]));

                Get<CheckBox>(browser, "xCheckBoxShow").Checked = true;
                // Checking Show makes the browsed result a separate object from Analyse.Result;
                // unchecking it below makes them the same again.
                Assert.NotSame(Analyse.Result, Analyse.BrowseResult);
                Wait();
                // Choosing Rest from the application menu recalculates the browsed crucibles with
                // its two formulas.
                typeof(FormResults).GetMethod("Item_Click", Any).Invoke(results, new object[] { new ToolStripMenuItem("Rest"), EventArgs.Empty });
                Wait();
                var table = Get<ListView>(results, "xListViewCrucibles");
                Assert.Equal("Rest1|Rest2|", string.Join("|", table.Columns.Cast<ColumnHeader>().Skip(3).Select(c => c.Text)));
                // For S-2, Rest1 is 100 * 0.75 / 1 = 75.00 and Rest2 is X[0] = 1.00.
                Assert.Equal("02|S-2|1|75.00|1.00", Row(table.Items[1]));

                Get<CheckBox>(browser, "xCheckBoxShow").Checked = false;
                Assert.Same(Analyse.Result, Analyse.BrowseResult);
            }
            finally { Analyse.SetInvoke(invoke); Wait(); Done(results, browser); }
        }

        [Fact]
        public void GraphOfSelectedCruciblesSavedAsLog()
        {
            Saved();
            var results = new FormResults();
            var graph = new FormGraph();
            string log = Path.Combine(App.PathLog, "report-test.log");
            File.Delete(log);
            try
            {
                results.Show();
                graph.Show();
                var rows = Get<ListView>(results, "xListViewCrucibles").Items;
                // S-1 and S-2 are selected, so the graph log holds both.
                rows[0].Selected = rows[1].Selected = true;
                Dialog(Get<Button>(graph, "xButtonSave").PerformClick, log);
            }
            finally { Done(results, graph); }
            var lines = File.ReadAllLines(log);
            // Weights appear multiplied by 1000 in the log: S-1 goes from 1000.0 at 0 s to 500.0
            // at 600 s, which is also shown as 10:00.
            Assert.Equal(new[] { "Graph 1", "0; 0; 1000.0;", "600; 10:00; 500.0;" }, lines.Skip(2).Take(3)); // S-1, then S-2
            // S-2's weight of 0.75 at 600 s gives 750.0.
            Assert.Contains("600; 10:00; 750.0;", lines);
        }

        [Fact]
        public void GraphWeightsOfTheReferenceOnItsLossCurve()
        {
            Saved();
            bool loss = Config.Instance.FormGraphLoss, weights = Config.Instance.FormGraphWeights;
            // Both options are forced on so the loss curve and the weight lines are drawn; finally
            // restores the previous values.
            Config.Instance.FormGraphLoss = Config.Instance.FormGraphWeights = true;
            var graph = new FormGraph();
            try { typeof(FormGraph).GetMethod("FormResults_SelectionChangedEvent", Any).Invoke(graph, new object[] { new System.Collections.Generic.List<int> { 20 } }); }
            finally { Config.Instance.FormGraphLoss = loss; Config.Instance.FormGraphWeights = weights; Done(graph); }
            var figures = Get<XGraph>(graph, "xGraph").Figures;
            var curve = figures.OfType<XGraph.FigurePlot>().First(f => f.Color == System.Drawing.Color.Green).Points;
            // The weight line has slope K of zero; its offset B must match the last point of the
            // green curve to three decimals.
            Assert.Equal(curve.Last().Y, figures.OfType<XGraph.FigureLine>().Single(f => f.K == 0).B, 3); // the weight after stage 1 marks the curve's end
        }

        [Fact]
        public void TextReportListsReferenceGroupsAndStatistics()
        {
            Saved();
            var form = new FormResults();
            string log = Path.Combine(App.PathLog, "notepad.log"), file = Path.Combine(App.PathText, "notepad.txt");
            File.Delete(log);
            Environment.SetEnvironmentVariable("NOTEPAD_LOG", log);
            // Prepending the stubs folder makes the report's viewer call resolve to the stub,
            // whose command line is expected to end up in NOTEPAD_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(TestEnv.Root(), "stubs") + ":" + Environment.GetEnvironmentVariable("PATH")); // as stubs/start-elrivio.sh
            try { Get<ToolStripMenuItem>(form, "toolStripMenuItemText").PerformClick(); }
            finally { Done(form); }
            var lines = File.ReadAllLines(file);
            // The last ten lines hold the reference first, then group 0 with S-4's NaN loss, then
            // group 3 with the average 50.00 of 25 and 75 and the sample deviation sqrt(25² + 25²)
            // = 35.36.
            Assert.Equal(new[]
            {
                "20, S-20, 0.0000,  20.0000, 0.0000",
                " 1, S-1 , 1.0000,  20.0000, 0.0000, 50.00",
                " 4, S-4 , 0.0000,  20.0000, 0.0000,   NaN",
                "",
                "Group 3",
                " 2, S-2 , 1.0000,  20.0000, 0.0000, 25.00",
                " 3, S-3 , 1.0000,  20.0000, 0.0000, 75.00",
                "                                    -----",
                "                               AVG: 50.00",
                "                               STD: 35.36",
            }, lines.Skip(lines.Length - 10));
            // The viewer may start after the click returns, so the log is awaited for up to 5 s.
            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(50);
            Assert.EndsWith(" " + file, File.ReadAllText(log).Trim());
        }

        [Fact]
        public void TextReportOfCruciblesWithoutResults()
        {
            Saved();
            Analyse.Result.Crucibles = new[] { C(1, 3, 1, 0.5), C(2, 3, 1, 0.75) }; // no reference: no results
            Analyse.CalculateResults(true);
            Wait();
            var form = new FormResults();
            string file = Path.Combine(App.PathText, "notepad.txt");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(TestEnv.Root(), "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            try { Get<ToolStripMenuItem>(form, "toolStripMenuItemText").PerformClick(); }
            finally { Done(form); }
            var lines = File.ReadAllLines(file);
            // With only positions 1 and 2, no padding is added, and the missing loss prints as
            // 0.00 rather than NaN.
            Assert.Equal(new[] { "1, S-1, 1.0000,  20.0000, 0.0000,  0.00", "2, S-2, 1.0000,  20.0000, 0.0000,  0.00" }, lines.Skip(lines.Length - 5).Take(2));
        }

        [Fact]
        public void ExportFollowsTheApplicationsDefinition()
        {
            Saved();
            var form = new FormResults();
            string definition = Path.Combine(App.PathLIMS, "export.test.txt"), file = Path.Combine(App.PathLIMS, "export.csv");
            // The definition writes the application name and the first result name, a line break,
            // then crucible 2's name, its value in format 0.000 with a comma as point, and its
            // first result.
            File.WriteAllLines(definition, new[] { "; test", "destination=file", "path=" + file, "point=,", "var=appname", @"text=\t", "var=resultname 1",
                @"text=\r\n", "var=id 2", "text=;", "format={0:0.000}", "var=sample 2", "text=;", "var=result 2 1", @"text=\r\n" });
            File.Delete(file);
            try
            {
                form.Show();
                // The first export, made before the application points at the definition, must
                // only raise the ExportConfigMissing message.
                Dialog(Get<Button>(form, "xButtonExport").PerformClick, null); // a new application defines no export
                Assert.Equal(Msg.LIMS.Message.ExportConfigMissing, _message);
                Assert.False(File.Exists(file));

                var application = Procedure.Deserialize("Loss");
                application.ExportDef = definition;
                application.Serialize("Loss");
                // Assigning again reloads the changed application, so the second export sees
                // ExportDef.
                Analyse.AssignProcedure("Loss");
                Wait();
                Get<Button>(form, "xButtonExport").PerformClick();
            }
            finally { Done(form); }
            // Only the value after the format line takes three decimals (1 as 1,000); the result
            // stays 25.
            Assert.Equal("Loss\tLoss1\r\nS-2;1,000;25\r\n", File.ReadAllText(file));
        }
    }
}
