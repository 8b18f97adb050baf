/*
 * Reads two definition files named by the current procedure, then uses them to import crucible
 * data from a text file and to export crucible and procedure values to a new file.
 * ProcedureChanged stores both file names and calls InitImport and InitExport. Those parse each
 * definition into an ordered item list and a few settings, all held in static fields. DoImport
 * walks the chosen data file with a single cursor and fills or creates crucibles in
 * Analyse.BrowseResult. DoExport writes literal text and formatted values from those crucibles.
 * Both Do methods depend on the state left by the last ProcedureChanged.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Elrivio
{
  /// <summary>
  /// LIMS interface configuration.
  /// </summary>
  public class LIMS
  {
    // Current paths
    static string _lastImport = null;
    static string _lastExport = null;

    /// <summary>
    /// With no procedure selected this returns at once, so the definitions loaded for the previous
    /// procedure stay in effect.
    /// </summary>
    public static void ProcedureChanged()
    {
	    // Invoke Export/Import configuration
      if (Analyse.BrowseResult.Procedure == null)
        return;

      // Import file
      _lastImport = Analyse.BrowseResult.Procedure.ImportDef;
      // InitImport reads _lastImport, so the name must be stored before it runs; the same holds
      // for _lastExport and InitExport.
      InitImport();

      // Export file
      _lastExport = Analyse.BrowseResult.Procedure.ExportDef;
      InitExport();
    }

    #region Import

    /// <summary>
    /// One "var" or "go" line of the import definition, already lower-cased, as space-separated
    /// tokens: name, index, length, options. For example, "id 3 0 \"" gives Value "id", Index 3,
    /// Length 0 and Options "\"". For data fields Index is the crucible position; for "skip" it is
    /// a character count.
    /// </summary>
    class ItemImport
    {
      public string Value;
      public int Index;
      public int Length;
      public string Options;

      public ItemImport(string item)
      {
        // Missing tokens default to 0 or "". A token that is not a number makes int.Parse throw,
        // and InitImport catches that and leaves import unconfigured.
        string[] list = item.Split(' ');
        Value = list[0];
        Index = list.Length >= 2 ? int.Parse(list[1]) : 0;
        Length = list.Length >= 3 ? int.Parse(list[2]) : 0;
        Options = list.Length >= 4 ? list[3] : "";
      }

      /// <summary>
      /// Used only to label the current step in error messages.
      /// </summary>
      public override string ToString()
      {
        return "Value: " + Value + " Index: " + Index.ToString() + " Length: " + Length.ToString() + " Options: " + Options;
      }
    }
    /// <summary>
    /// Null means no items were defined or the definition failed to parse.
    /// </summary>
    static ItemImport[] _import = null;
    static string _importPath;
    static string _importDecimalPoint;
    static bool _importFile = false;
    static char _importCsvSeparator;

    /// <summary>
    /// Three checks come before the dialog: an empty definition name, an item list that is null,
    /// and a source other than "file". Only the last of these returns without a message.
    /// </summary>
    public static void DoImport()
    {
      if (_lastImport == "")
      {
	// No import configured
        FormMsg.Show(Msg.LIMS.Message.ImportConfigMissing);
        return;
      }
      if (_import == null)
      {
	// Import configured as none
        FormMsg.Show(Msg.LIMS.Message.ImportNothing);
        return;
      }
      if (!_importFile)
        return;

      // lastdo names the current step so the catch block can report where the failure happened.
      string lastdo = "open file dialog";
      try
      {
        OpenFileDialog of = new OpenFileDialog();
        of.RestoreDirectory = true;
        of.InitialDirectory = _importPath;
        if (of.ShowDialog() == DialogResult.OK)
        {
          lastdo = "read data";
          string data = "";
          using (StreamReader reader = new StreamReader(of.FileName))
          {
            data = reader.ReadToEnd();
          }

          // Decimal point setting
          NumberFormatInfo info = new NumberFormatInfo();
          // A fresh NumberFormatInfo with only the decimal separator changed, used for every
          // weight parse below.
          info.NumberDecimalSeparator = _importDecimalPoint;

	  // Now pointer in data
          lastdo = "array";
          // Cursor into data; -1 marks that the end of the data was reached.
          int index = 0;

          // Process each item
          for (int i = 0; i < _import.Length; i++)
          {
            ItemImport x = _import[i];
            lastdo = "syntax " + x.ToString();

	    // End of data?
            if ((index == -1) | (index >= data.Length))
            {
              FormMsg.Show(Msg.LIMS.Message.ImportErrorNoData + " (" + (_import.Length - i).ToString() + ")");
              return;
            }

            // Variable
            if (x.Value == "nextline")
            {
	      // Go to begining of next line
              index = data.IndexOf('\n', index) + 1;
              if (index == 0)
                index = -1;
              continue;
            }
            else
	    // Skip
            if (x.Value == "skip")
            {
	      // Skip length variable does not exist
              index += x.Index;
              continue;
            }

            string s = "";

            // A length of 0 means the field is delimited rather than fixed width.
            if (x.Length == 0)
            {
	      // Identificator length will be read until ";" or CR
	      // Find first ; csv separator or "\n" - see which one is closer
              int i1 = data.IndexOf(_importCsvSeparator, index);
              int i2 = data.IndexOf('\n', index);
              // Whichever of the separator or the newline comes first ends the field. With data
              // "A;B\nC" this reads "A" (index 2), then "B" (index 4), then "C" (index -1).
              if ((i1 > -1) && ((i2 == -1) || (i1 < i2)))
              {
                s = data.Substring(index, i1 - index);
                // The +1 steps over the separator itself.
                index += s.Length + 1;
              }
              else
              {
                if ((i2 > -1) && ((i1 == -1) || (i2 < i1)))
                {
                  // Trims a trailing CR so CRLF files give the same values as LF files.
                  s = data.Substring(index, i2 - index).TrimEnd('\r');
                  index = i2 + 1;
                }
                else
                {
	          // This is the end of file, add until the end
                  s = data.Substring(index);
                  // Any later item then hits the end-of-data message.
                  index = -1;
                }
              }
            }
            else
            {
	      // Fixed length of variable
              s = data.Substring(index, x.Length);
              index += s.Length;
            }

            // Empty fields are ignored entirely, so no crucible is created and no value is
            // overwritten.
            if (s.Length > 0)
            {
              lastdo += " Var: " + s;

              // A quote in the options strips at most one leading and one trailing double quote.
              if (x.Options.Contains("\""))
              {
                if (s[0] == '"')
                  s = s.Remove(0, 1);
                if (s[s.Length - 1] == '"')
                  s = s.Remove(s.Length - 1, 1);
              }

              // Creates the crucible at position Index on first use, so later fields for the same
              // position update that same object.
              if (x.Value != "")
                if (Crucible.InPosition(Analyse.BrowseResult.Crucibles, x.Index) == null)
                  App.ArrayAdd<Crucible>(ref Analyse.BrowseResult.Crucibles, new Crucible(x.Index, null));

              if (x.Value == "id")
                Crucible.InPosition(Analyse.BrowseResult.Crucibles, x.Index).Id = s;
              if (x.Value == "crucible")
                Crucible.InPosition(Analyse.BrowseResult.Crucibles, x.Index).WeightCrucible = double.Parse(s, info);
              if (x.Value == "sample")
                Crucible.InPosition(Analyse.BrowseResult.Crucibles, x.Index).Weights = new double[] { double.Parse(s, info) };
              if (x.Value == "lid")
                Crucible.InPosition(Analyse.BrowseResult.Crucibles, x.Index).WeightLid = double.Parse(s, info);
              // The single character after the nine letters of "attribute" picks the slot;
              // "attribute2" writes Attributes[2].
              if (x.Value.StartsWith("attribute"))
                Crucible.InPosition(Analyse.BrowseResult.Crucibles, x.Index).Attributes[int.Parse(x.Value.Substring(9, 1))] = s;
            }
          }
        }
      }
      catch (System.Exception exp)
      {
        // The error is both logged and shown, together with the last step and any field text read.
        Error.Log("LIMS.DoImport " + lastdo, exp);
        FormMsg.Show(Msg.LIMS.Message.ImportError + "\n" + lastdo + "\n" + exp.ToString());
      }
    }

    /// <summary>
    /// Import settings return to their defaults before parsing, so an empty name leaves nothing
    /// configured. LimsImportFileName is not reset.
    /// </summary>
    static void InitImport()
    {
      string lastdo = "deinit";

      try
      {
        _importFile = false;
        _importPath = "";
        _importDecimalPoint = ".";
        _importCsvSeparator = ';';
        _import = null;

        if (_lastImport == "")
          return;

        lastdo = "open file";
        // The definition path is relative to App.PathBin.
        using (StreamReader reader = new StreamReader(Path.Combine(App.PathBin, _lastImport)))
        {
          lastdo = "read line";
          string line;
          while ((line = reader.ReadLine()) != null)
          {
            line = line.Trim();

            if (line.Length == 0)   // Empty line
              continue;
            if (line[0] == ';')     // Comment
              continue;

            lastdo = "syntax " + line;
            // Split a line to parameter and value
            string p = line.Split('=')[0].Trim().ToLower();
            string value = line.Split(new char[] { '=' }, 2)[1].Trim();
            // The keywords are compared in lower case, while path, filename and point keep the
            // value's original case.
            string v = value.Trim().ToLower();

            if (p == "source")      // Source of LIMS CVS
            {
              if (v == "file")
                _importFile = true;
            }
            else
            if (p == "path")
            {
              _importPath = value;
            }
            else
            if (p == "filename")
            {
              Analyse.BrowseResult.LimsImportFileName = value;
            }
            else
            if (p == "point")
            {
              _importDecimalPoint = value;
            }
            else
            if (p == "csv")
            {
              // Only the first character is used; an empty value throws.
              _importCsvSeparator = value[0];
            }
            else
            if (p == "var")
            {
              // "var" and "go" both append in file order, which is the order the fields are
              // consumed from the data.
              App.ArrayAdd<ItemImport>(ref _import, new ItemImport(v));
            }
            else
            if (p == "go")
            {
              App.ArrayAdd<ItemImport>(ref _import, new ItemImport(v));
            }
            else
              throw new System.Exception("Unknown parameter or value " + p + "=" + v);
          }
        }
      }
      catch (System.Exception exp)
      {
        Error.Log(string.Format("InitImport {0} {1}", lastdo, _lastImport), exp);
        // Leaves _import null, so DoImport reports that there is nothing to import.
        _import = null;
      }
    }
    #endregion

    #region Export

    /// <summary>
    /// Either literal text (Parameter false) or a named variable written through a composite format
    /// string.
    /// </summary>
    class ItemExport
    {
      public string Value;
      public string Format;
      public bool Parameter;

      public ItemExport(string value)
      {
        Value = value;
        Parameter = false;
      }

      public ItemExport(string value, string format)
      {
        Value = value;
        Format = format;
        Parameter = true;
      }
    }
    /// <summary>
    /// An empty _exportDecimalPoint keeps the current culture's separator.
    /// </summary>
    static ItemExport[] _export = null;
    static string _exportPath;
    static string _exportOpenWith;
    static string _exportDecimalPoint;
    static bool _exportFile = false;

    /// <summary>
    /// check only controls the missing-configuration message; the "nothing to export" message is
    /// shown either way.
    /// </summary>
    public static void DoExport(bool check)
    {
      if (_lastExport == "")
      {
        if (check)
          FormMsg.Show(Msg.LIMS.Message.ExportConfigMissing);
        return;
      }
      if (_export == null)
      {
        FormMsg.Show(Msg.LIMS.Message.ExportNothing);
        return;
      }
      if (!_exportFile)
        return;

      string lastdo = "file";
      try
      {
        // _exportPath is a composite format string: {0} is the current time and {1} is the import
        // file name, e.g. "out_{0:yyyyMMddHHmm}_{1}.txt".
        string fileName = string.Format(_exportPath, System.DateTime.Now, Analyse.BrowseResult.LimsImportFileName);
        lastdo = "open file";
        // false overwrites any existing file of that name.
        using (StreamWriter writer = new StreamWriter(fileName, false))
        {
          lastdo = "array";
          foreach (ItemExport x in _export)
          {
            if (!x.Parameter)        // Text
            {
              // Regex.Unescape turns sequences such as \n and \t into real characters, so text
              // items can write line breaks and tabs.
              writer.Write(Regex.Unescape(x.Value));
              continue;
            }

            // Var
            lastdo = "syntax " + x.Value + " format " + x.Format;
            // These variables need no position and are written through their own format.
            if (x.Value == "datetime")
            {
              writer.Write(string.Format(x.Format, System.DateTime.Now));
              continue;
            }
            if (x.Value == "username")
            {
              writer.Write(string.Format(x.Format, User.Name));
              continue;
            }
            if (x.Value == "userlevel")
            {
              writer.Write(string.Format(x.Format, User.GetLevelName(User.Level)));
              continue;
            }
            if (x.Value == "appname")
            {
              writer.Write(string.Format(x.Format, Analyse.BrowseResult.Procedure.Name));
              continue;
            }
            if (x.Value == "appnote")
            {
              writer.Write(string.Format(x.Format, Analyse.BrowseResult.Procedure.Note));
              continue;
            }

            // Custom decimal point
            NumberFormatInfo info = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
            if (!String.IsNullOrEmpty(_exportDecimalPoint))
              info.NumberDecimalSeparator = _exportDecimalPoint;

            // Else split first word
            string[] list = x.Value.Split(' ');
            int pos = int.Parse(list[1]);
            // Result names use a 1-based position; "resultname 2" writes Results[1].Name. A
            // position beyond the result count falls through, where no crucible field matches, so
            // nothing is written.
            if (pos - 1 < Analyse.BrowseResult.Procedure.Results.Length)
            {
              if (list[0] == "resultname")
              {
                writer.Write(string.Format(x.Format, Analyse.BrowseResult.Procedure.Results[pos - 1].Name));
                continue;
              }
            }
            // Else find crucible
            Crucible c = Crucible.InPosition(Analyse.BrowseResult.Crucibles, pos);
            if (c != null)
            {
              if (list[0] == "id")
              {
                writer.Write(string.Format(x.Format, c.Id));
                continue;
              }
              if (list[0] == "crucible")
              {
                writer.Write(string.Format(info, x.Format, c.WeightCrucible));
                continue;
              }
              if (list[0] == "sample")
              {
                // Writes the first weight, or 0 when Weights is null.
                writer.Write(string.Format(info, x.Format, c.Weights != null ? c.Weights[0] : 0));
                continue;
              }
              if (list[0] == "lid")
              {
                writer.Write(string.Format(info, x.Format, c.WeightLid));
                continue;
              }
              if (list[0].StartsWith("attribute"))
              {
                writer.Write(string.Format(x.Format, c.Attributes[int.Parse(list[0].Substring(9, 1))]));
                continue;
              }
              // "result 3 2" writes Results[1] of the crucible at position 3. Nothing is written
              // if that result is absent.
              if (list[0] == "result")
              {
                int r = int.Parse(list[2]);
                r--;
                if (c.Results != null && r < c.Results.Length)
                  writer.Write(string.Format(info, x.Format, c.Results[r]));
                continue;
              }
            }
          }
        }
        // This runs after the using block, so the file is closed before the program opens it.
        lastdo = "open with";
        if (_exportOpenWith != "")
          System.Diagnostics.Process.Start(_exportOpenWith, fileName);
      }
      catch (System.Exception exp)
      {
        // Failures are logged and shown with the last step reached.
        Error.Log("LIMS.DoExport " + lastdo, exp);
        FormMsg.Show(Msg.LIMS.Message.ExportError + "\n" + lastdo + "\n" + exp.ToString());
      }
    }

    /// <summary>
    /// Same line syntax as InitImport, but it resets the export settings and adds text, format and
    /// var items.
    /// </summary>
    static void InitExport()
    {
      string lastdo = "deinit";

      try
      {
        _exportFile = false;
        _exportPath = "";
        _exportOpenWith = "";
        _exportDecimalPoint = "";
        _export = null;

        if (_lastExport == "")
          return;

        lastdo = "open file";
        using (StreamReader reader = new StreamReader(Path.Combine(App.PathBin, _lastExport)))
        {
          string line;
          // A "format" line applies only to the next "var" and then resets. "format={0:F2}"
          // followed by "var=sample 1" stores format "{0:F2}", and the var after that gets "{0}".
          string format = "{0}";

          lastdo = "read line";
          while ((line = reader.ReadLine()) != null)
          {
            line = line.Trim();

            if (line.Length == 0)   // Empty line
              continue;
            if (line[0] == ';')     // Comment
              continue;

            lastdo = "syntax " + line;
            // Split a line to parameter and value
            string p = line.Split('=')[0].Trim().ToLower();
            // Not trimmed here, so text and format values keep leading spaces after '='. The other
            // parameters trim their values.
            string value = line.Split(new char[] { '=' }, 2)[1];
            string v = value.Trim().ToLower();

            if (p == "destination")      // Destination of LIMS CVS
            {
              if (v == "file")
                _exportFile = true;
            }
            else
            if (p == "path")
            {
              _exportPath = value.Trim();
            }
            else
            if (p == "openwith")
            {
              _exportOpenWith = value.Trim();
            }
            else
            if (p == "point")
            {
              _exportDecimalPoint = value.Trim();
            }
            else
            if (p == "text")               // Non var text
            {
              App.ArrayAdd<ItemExport>(ref _export, new ItemExport(value));
            }
            else
            if (p == "var")
            {
              // The variable name is stored lower-cased, matching the comparisons in DoExport.
              App.ArrayAdd<ItemExport>(ref _export, new ItemExport(v, format));
              format = "{0}";
            }
            else
            if (p == "format")
            {
              format = value;
            }
            else
              throw new System.Exception("Unknown parameter or value " + p + "=" + v);
          }
        }
      }
      catch (System.Exception exp)
      {
        Error.Log(string.Format("InitExport {0} {1}", lastdo, _lastExport), exp);
        // A failed parse leaves _export null, so DoExport reports that there is nothing to export.
        _export = null;
      }
    }
    #endregion
  }
}
