/*
 * Checks that a crucible's weights, point series and attributes survive Analyse.SaveResult and
 * Result.Deserialize, that Analyse.CalculateResults evaluates a procedure's formulas for each
 * crucible, and that LIMS.DoImport reads a semicolon-separated file into crucibles. Each test
 * calls TestEnv.Init and then Analyse.Init before working on Analyse.Result. The result's
 * DateTime, formatted as yyMMddHHmmss, is the key under which the result is saved and read back.
 * The import test answers its modal dialogs from a WinForms timer, because DoImport blocks until
 * they close.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    public class CrucibleTests
    {
        /// <summary>
        /// Every sample gets crucible weight 20.5 and group 2, and ResultSavedAndReadBack compares
        /// both after the round trip.
        /// </summary>
        static Crucible Sample(int position, string id, params double[] weights)
        {
            return new Crucible(position, id) { Weights = weights, WeightCrucible = 20.5, Group = 2 };
        }

        [Fact]
        public void ResultSavedAndReadBack()
        {
            TestEnv.Init();
            Analyse.Init();
            var result = Analyse.Result;
            var c = Sample(3, "S-3", 0.5, 0.4);
            c.WeightLid = 5.25;
            c.PointWeight = new[] { 0.5, 0.45 };
            c.PointTime = new[] { 0, 60 };
            c.PointTemperature = new[] { 25.0, 106.5 };
            c.PointPurge = new[] { false, true };
            c.PointStability = new[] { true, false };
            c.Attributes[4] = "lot 7";
            // Crucibles is passed by ref, so the call can store the grown array back into the
            // result.
            App.ArrayAdd(ref result.Crucibles, c);
            Analyse.SaveResult();

            // Reads the file back by the same yyMMddHHmmss key that names it, then takes the
            // crucible at position 3.
            var back = Crucible.InPosition(Result.Deserialize(result.DateTime.ToString("yyMMddHHmmss")).Crucibles, 3);
            // The file is removed before the asserts, so a failing assert leaves nothing behind.
            File.Delete(Result.FullPath(result.DateTime.ToString("yyMMddHHmmss")));   // no stages: not a result the browser lists
            // The values are compared as boxed objects, so their types must match too: Group must
            // be the int 2, not 2.0.
            Assert.Equal(new object[] { "S-3", 2, 20.5, 5.25 }, new object[] { back.Id, back.Group, back.WeightCrucible, back.WeightLid });
            Assert.Equal(c.Weights, back.Weights);
            Assert.Equal(c.PointWeight, back.PointWeight);
            Assert.Equal(c.PointTime, back.PointTime);
            Assert.Equal(c.PointTemperature, back.PointTemperature);
            Assert.Equal(c.PointPurge, back.PointPurge);
            Assert.Equal(c.PointStability, back.PointStability);
            Assert.Equal(c.Attributes, back.Attributes);
        }

        [Fact]
        public void AnalyseCalculatesResults()
        {
            TestEnv.Init();
            Analyse.Init();
            var result = Analyse.Result;
            result.Procedure = new Procedure
            {
                Results = new[]
                {
                    new Procedure.Result { Formula = "100 * (X[0] - X[1] + Y[1] - Y[0]) / X[0]" },
                    new Procedure.Result { Formula = "100 - Result[1]" },
                }
            };
            // TestFormula must report nothing for the first formula.
            Assert.Null(result.Procedure.TestFormula(result.Procedure.Results[0].Formula));
            // The reference at 20 provides Y: its weights 0 and 0.001 enter both samples' first
            // formula, while its own Results stay null.
            Crucible.InPosition(result.Crucibles, 20).Weights = new[] { 0, 0.001 };
            result.Crucibles = result.Crucibles.Concat(new[] { Sample(1, "S-1", 0.5, 0.4), Sample(2, "S-2", 1, 0.25) }).ToArray();
            // The loop below polls IsCalculating, so the results are read only after the
            // calculation has ended.
            Analyse.CalculateResults(true);
            while (Analyse.IsCalculating) Thread.Sleep(10);

            Assert.Null(Crucible.InPosition(result.Crucibles, 20).Results);
            var r1 = Crucible.InPosition(result.Crucibles, 1).Results;
            var r2 = Crucible.InPosition(result.Crucibles, 2).Results;
            // S-1 gives 100 * (0.5 - 0.4 + 0.001 - 0) / 0.5 = 20.2 and 100 - 20.2 = 79.8. S-2
            // gives 100 * (1 - 0.25 + 0.001) / 1 = 75.1 and 24.9. Rounding to 9 places absorbs
            // floating-point error.
            Assert.Equal(new[] { 20.2, 79.8, 75.1, 24.9 }, new[] { r1[0], r1[1], r2[0], r2[1] }.Select(r => System.Math.Round(r, 9)));
        }

        [Theory]
        [InlineData("\r\n")]
        [InlineData("\n")]
        public void ImportThroughShippedDefinition(string lineEnd)
        {
            TestEnv.Init();
            Analyse.Init();
            Analyse.Result.Procedure = new Procedure();
            // LIMS is told of the new, empty procedure before the import reads the file.
            LIMS.ProcedureChanged();
            string file = Path.Combine(App.PathLIMS, "two.csv");
            // Each line holds position;id;crucible weight;sample weight;lid weight. The theory's
            // line end makes both CRLF and LF files pass through the import.
            File.WriteAllText(file, "1;S-1;20.1234;0.5012;0" + lineEnd + "2;S-2;19.9876;0.4988;1.5" + lineEnd);

            // The program's file dialog gets the file; the message that the file ended is answered.
            var formMain = typeof(App).GetField("_formMain", BindingFlags.NonPublic | BindingFlags.Static);
            var oldMain = formMain.GetValue(null);
            // The private static _formMain is replaced by a plain Form during the import and put
            // back in finally.
            formMain.SetValue(null, new Form());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Ticks run on the message loop of the open modal dialog. ToArray copies the list
                // because forms close during the loop. A form whose type is nested in CommonDialog
                // gets the path in its editable combo box and is confirmed through its accept
                // button.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is FormMsg) f.DialogResult = DialogResult.OK;
                    else if (f.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        ((Button)f.AcceptButton).PerformClick();
                    }
            };
            timer.Start();
            // The timer is disposed and _formMain restored even when DoImport throws.
            try { LIMS.DoImport(); }
            finally { timer.Dispose(); formMain.SetValue(null, oldMain); }

            var c1 = Crucible.InPosition(Analyse.Result.Crucibles, 1);
            var c2 = Crucible.InPosition(Analyse.Result.Crucibles, 2);
            // The lid weight of 0 is compared as the double 0.0 because boxed values must match in
            // type.
            Assert.Equal(new object[] { "S-1", 20.1234, 0.5012, 0.0 }, new object[] { c1.Id, c1.WeightCrucible, c1.Weights.Single(), c1.WeightLid });
            Assert.Equal(new object[] { "S-2", 19.9876, 0.4988, 1.5 }, new object[] { c2.Id, c2.WeightCrucible, c2.Weights.Single(), c2.WeightLid });
        }
    }
}
