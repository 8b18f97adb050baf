/*
 * Describes an experiment procedure stored as XML in Settings/<name>.app through App.Serialize and
 * App.Deserialize, with a list of stages and a list of result definitions. After loading,
 * VersionCheck sets the runtime name and upgrades older stage data. Each result's formula text is
 * compiled at runtime into one in-memory assembly holding a static method per result.
 * CalculateResult compiles on first use and invokes the requested method by reflection, and
 * ApplyCalibration then maps the raw value through the result's calibration string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.CodeDom.Compiler;
using System.IO;

namespace Elrivio
{
    /// <summary>
    /// Experiment procedure.
    /// </summary>
    public class Procedure
    {
        /// <summary>
        /// Kept private behind a get-only Name, so XmlSerializer does not write it; it comes from
        /// the file name through VersionCheck.
        /// </summary>
        private string _name = "";

        /// <summary>
        /// Files older than 2.0 are upgraded in VersionCheck; a freshly constructed procedure
        /// already counts as current.
        /// </summary>
        public string Version = "2.0";
        public string Name { get { return _name; } }
        public string Note = "";
        public string CreatedBy = "";
        public int MinimumWeight = 400;
        public int MaximumWeight = 0;
        public string ImportDef = "..\\LIMS\\import.tgaws.txt";
        public string ExportDef = "";

        public Stage[] Stages;
        public Result[] Results;

        /// <summary>
        /// Type of stage ending criterion.
        /// </summary>
        [EnumLng(typeof(Msg.Stage))]
        public enum StageType
        {
            /// <summary>
            /// Preheat, NoWeighing and MaxTime all share the value 0, so code comparing by value
            /// cannot tell them apart.
            /// </summary>
            Preheat = 0,
            NoWeighing = 0,
            MaxTime = 0,
            Time = 1,
            Deviation = 2,
            Stability = 3,
        }

        public class Stage
        {
            public string Name = "";
            public string Note = "";
            public int Temperature = 0;
            public int Speed = 0;
            public StageType StageType = StageType.Time;

            public int Time = 0;
            public double Deviation = 0;
            public double Stability = 0;

            public bool Oxygen = false;
            public bool Nitrogen = false;
            public int Purging = 0;
            public double Liquid = 0;
            public bool Lids = false;
        }

        public class Result
        {
            public string Name = "";
            public string Note = "";
            public string Calibration = "";
            public string Format = "0.0000";
            public string Formula = "";
            public string FormatResult(double result)
            {
                // Uses the result's Format pattern with invariant culture, so the default "0.0000"
                // turns 1.5 into "1.5000".
                return result.ToString(Format, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// Compiled formula assembly; null until CompileFormulas succeeds, and left as is when a
        /// later compilation fails.
        /// </summary>
        private Assembly _assembly = null;

        /// <summary>
        /// Enumerate all procedures in the \Settings directory.
        /// </summary>
        /// <returns>Procedure names.</returns>
        public static string[] Enumerate()
        {
            // Only the names are returned; an empty directory gives an empty array.
            var list = Directory.GetFiles(App.PathSettings, "*.app");
            for (int i = 0; i < list.Length; i++) list[i] = Path.GetFileNameWithoutExtension(list[i]);
            return list;
        }

        /// <summary>
        /// Deserialize procedure.
        /// </summary>
        /// <param name="name">Name without extension.</param>
        /// <returns>Procedure or null.</returns>
        public static Procedure Deserialize(string name)
        {
            // An empty name returns null without touching the disk; a missing or unreadable file
            // also gives null through App.Deserialize.
            if (name == "") return null;
            var procedure = (Procedure)App.Deserialize(Path.Combine(App.PathSettings, name + ".app"), typeof(Procedure));
            if(procedure != null) procedure.VersionCheck(name);
            return procedure;
        }

        /// <summary>
        /// Set name of procedure and check data version.
        /// </summary>
        /// <param name="name">Name without extension.</param>
        public void VersionCheck(string name)
        {
            _name = name;
            // Only 1.1, 1.2 and 1.3 are upgraded; any other version string is left untouched.
            if(Version == "1.1" || Version == "1.2" || Version == "1.3")
            {
                // Older files had no stage type, so it is inferred: a positive Deviation wins over
                // a positive Time, and a stage with neither becomes Preheat.
                if (Stages != null)
                    foreach (var stage in Stages)
                        if (stage.Deviation > 0) stage.StageType = StageType.Deviation;
                        else if(stage.Time > 0) stage.StageType = StageType.Time;
                        else stage.StageType = StageType.Preheat;
                // The upgrade changes only the object in memory; the file keeps its old data until
                // Serialize is called.
                Version = "2.0";
            }
        }

        public void Serialize(string name)
        {
            // Writes the checksummed XML through App.Serialize, which logs rather than throws on
            // failure.
            App.Serialize(Path.Combine(App.PathSettings, name + ".app"), this);
        }
 
        public static void Delete(string name)
        {
            // A failed delete is logged and not rethrown.
            try
            {
                File.Delete(Path.Combine(App.PathSettings, name + ".app"));
            }
            catch(Exception e)
            {
                Error.Log("Procedure.Delete: " + name, e);
            }
        }

        public void CompileFormulas()
        {
            // On failure the error is logged and any previously compiled assembly stays in place.
            var result = CompileFormulas(Results);
            if (result is Exception)
            {
                Error.Log("Procedure.CompileFormulas: " + _name, result as Exception);
                return;
            }
            _assembly = result as Assembly;
        }

        /// <summary>
        /// Check formula for errors.
        /// </summary>
        /// <param name="formula">Formula to check.</param>
        /// <returns>Error message or null.</returns>
        public string TestFormula(string formula)
        {
            var result = new Result();
            result.Formula = formula;
            // Compiles the formula alone as Result1, in its own assembly, without touching
            // _assembly.
            var ret = CompileFormulas(new Result[] { result });
            if (ret is Exception) return (ret as Exception).Message;
            return null;
        }

        /// <summary>
        /// List of formula tokens
        /// </summary>
        public static string[] Tokens
        {
            get
            {
                // These are the local names the generated method declares, so a formula may use
                // any of them.
                return new string[] { "Blank", "EmptyCrucibleWeight", "LidWeight", 
                    "ReferenceLidWeight", "ReferenceWeight", "Result", "SampleWeight", "StageWeight" };
            }
        }

        /// <summary>
        /// Tooltip description for formula token.
        /// </summary>
        /// <param name="token">Token.</param>
        /// <returns>Tooltip description.</returns>
        public static string TokenTooltip(string token)
        {
            return Msg.GetValue(typeof(Msg.Procedure.Formula), token);
        }

        private object CompileFormulas(Result[] results)
        {
            try 
            {
                // Get C# provider
                var provider = CodeDomProvider.CreateProvider("C#");

                // Setup parameters
                var param = new CompilerParameters();
                // Every loaded non-dynamic assembly is referenced so formulas can use their types;
                // dynamic assemblies are excluded because they have no file location to reference.
                param.ReferencedAssemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(
                    item => !item.IsDynamic).Select(item => item.Location).ToArray());
                param.GenerateExecutable = false;
                param.GenerateInMemory = true;
                // Create source
                string code = "using System;namespace Evaluate{public static class Evaluate{";
                // Result definitions become methods named Result1, Result2 and so on, so the
                // method for Results[i] has number i+1.
                for (int i = 0; i < results.Length; i++)
                {
                    code += "public static double Result" + (i + 1);
                    code += "(double[] X,double[] Y,double A,double B,double C,double D,double[] R) {";
                    // Aliases bind the token names to the parameters: SampleWeight is X[0],
                    // StageWeight the whole X array, Blank the Y array, A to D the four weights,
                    // and Result the R array.
                    code += "var SampleWeight=X[0];var StageWeight=X;var Blank=Y;var EmptyCrucibleWeight=A;var LidWeight=B;";
                    code += "var ReferenceWeight=C;var ReferenceLidWeight=D;var Result=R;";
                    // The formula is pasted in as one return expression; the newline puts it at
                    // the start of its own line, so a reported error column counts from the
                    // formula's first character.
                    code += "return\n" + results[i].Formula + ";}\n";
                }
                code += "}}\n";
                // Compile
                var result = provider.CompileAssemblyFromSource(param, code);
                if (result.Errors.HasErrors)
                {
                    string errors = Msg.Procedure.FormulaErrors + "\n";
                    foreach (CompilerError error in result.Errors)
                        errors += string.Format("\n{0} ({1})", error.ErrorText, error.Column);
                    // Compiler messages with their columns are collected into the exception text,
                    // which TestFormula hands back to its caller.
                    throw new FormatException(errors);
                }
                return result.CompiledAssembly;
            }
            catch(Exception e)
            {
                // Exceptions are returned instead of thrown; both callers tell success from
                // failure by the runtime type of the result.
                return e;
            }
        }

        /// <summary>
        /// Calculate a result value.
        /// </summary>
        /// <param name="result">Result index.</param>
        /// <param name="x">Sample weight and stages.</param>
        /// <param name="y">Blanks.</param>
        /// <param name="a">intermediate A result.</param>
        /// <param name="b">intermediate B result.</param>
        /// <param name="c">intermediate C result.</param>
        /// <param name="d">intermediate D result.</param>
        /// <returns>Result value, NaN if formula fails or DivideByZero.</returns>
        public double CalculateResult(int result, double[] x, double[] y, double a, double b, double c, double d, double[] r)
        {
            // Compiles lazily; if compilation fails _assembly stays null, the next lines throw and
            // the catch returns NaN, and compilation is retried on every later call.
            if (_assembly == null) CompileFormulas();
            try
            {
                // The generated source declares one type, so index 0 is the Evaluate class.
                var evaluateType = _assembly.GetTypes()[0];
                // The index is appended as is, so it is 1-based: 1 selects the first Results
                // entry, and an unknown number leaves methodInfo null and gives NaN.
                var methodInfo = evaluateType.GetMethod("Result" + result);
                return (double)methodInfo.Invoke(null, new object[] { x, y, a, b, c, d, r });
            }
            catch
            {
                // Exceptions thrown by the formula itself, such as an out-of-range array index,
                // also end here as NaN.
                return double.NaN;
            }
        }
    
        /// <summary>
        /// Apply linear inter/extrapolation.
        /// </summary>
        /// <param name="index">Result index.</param>
        /// <param name="value">Result value.</param>
        /// <returns>Adjusted result.</returns>
        public double ApplyCalibration(int index, double value)
        {
            try
            {
                // Calibration is either one factor or a semicolon list of x;y points; an odd
                // trailing entry is ignored.
                var vals = Results[index].Calibration.Split(';');
                if(vals.Length == 1)    // Single value multiplier
                {
                    // An empty calibration leaves the value unchanged; "1.02" multiplies it by
                    // 1.02.
                    if (vals[0].Trim().Length == 0) return value;
                    return value * App.Double(vals[0]);
                }
                // Find limits
                double p0x = value < 0 ? -1.7976931348623158e+307 : 0;
                double p1x = value < 0 ? 0 : 1.7976931348623158e+307;
                double p0y = value < 0 ? -1.7976931348623158e+307 : 0;
                double p1y = value < 0 ? 0 : 1.7976931348623158e+307;
                // Picks the nearest point at or below the value as p0 and the nearest above as p1;
                // points whose x is zero or on the far side of zero are never chosen.
                for(int i = 0; i * 2 + 1 < vals.Length; i++)
                {
                    var x = App.Double(vals[i * 2]);
                    var y = App.Double(vals[i * 2 + 1]);
                    if (x <= value && x > p0x)
                    {
                        p0x = x;
                        p0y = y;
                    }
                    if (x > value && x < p1x)
                    {
                        p1x = x;
                        p1y = y;
                    }
                }
                // Line constants
                var lineMul = (p1y - p0y) / (p1x - p0x);
                var lineAdd = p0y - lineMul * p0x;
                // Calculate linear equation
                value = lineMul * value + lineAdd;
            }
            catch(Exception e)
            {
                // On error the value is logged and returned unadjusted.
                Error.Log(string.Format("Procedure.ApplyCalibration({0}, {1})", index, value), e);
            }
            return value;
        }

    }
}
