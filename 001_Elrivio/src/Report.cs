/*
 * Writes the result held in Analyse.BrowseResult as a plain text report and opens it in Notepad,
 * and routes F1 on a form to the help PDF of the current language. PrintResultsNotepad writes
 * header lines and, when the result has a procedure, builds a string table of all crucibles,
 * measures each column's widest cell and prints rows through GetLine. Crucibles are printed by
 * group, with average and standard deviation under groups 1 to 9. Help.Subscribe is called from
 * form constructors such as FormStatus, and both of its event paths end in Display.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

namespace Elrivio
{
  internal class Report
  {
    /// <summary>
    /// analysis true writes a new file named after the current time; false writes the fixed
    /// notepad.txt, replaced on every call.
    /// </summary>
    public static void PrintResultsNotepad(bool analysis)
    {
      string fileName = Path.Combine(App.PathText, analysis ? System.DateTime.Now.ToString("yyMMddHHmmss") + ".txt" : "notepad.txt");
      using (StreamWriter writer = new StreamWriter(fileName))
      {
        writer.WriteLine(Msg.Print.Text.Version + " " + App.Version);

        writer.WriteLine(Msg.Print.Text.Analyse + " " + Analyse.BrowseResult.DateTime.ToString("dd.MM.yy HH:mm"));
        writer.WriteLine(Msg.Print.Text.Operator + " " + User.Name + " " + User.GetLevelName(User.Level));
        writer.WriteLine(Msg.Print.Text.Caption + " " + Config.Instance.CaptionText);

        // Without a procedure only the header lines are written: no stages, no table and no header
        // or footer file.
        if (Analyse.BrowseResult.Procedure != null)
        {
          writer.WriteLine(Msg.Print.Text.Application + " " + Analyse.BrowseResult.ProcedureName + " " + Analyse.BrowseResult.Procedure.Note);
          if (Config.Instance.ReportExtraTitle)
          {
            writer.WriteLine();
            writer.WriteLine(Msg.Print.Text.ApplicationDescription);
            // Each stage line holds the name padded to 20, the temperature, the gases that are on,
            // the stage type, the deviation with a dot decimal, the time through ToTime (5400
            // gives "01:30:00") and the lid state.
            for (int i = 0; i < Analyse.BrowseResult.Procedure.Stages.Length; i++)
            {
              Procedure.Stage stage = Analyse.BrowseResult.Procedure.Stages[i];
              writer.Write(stage.Name.PadRight(20));
              writer.Write(stage.Temperature + " " + Msg.Units.Degree + ", ");
              writer.Write(stage.Oxygen ? Msg.Gas.Oxygen + ", " : "");
              writer.Write(stage.Nitrogen ? Msg.Gas.Nitrogen + ", " : "");
              writer.Write(Common.EnumLng(stage.StageType) + ", ");
              if (stage.Deviation > 0)
                writer.Write(Msg.Print.Text.Deviation + " " + stage.Deviation.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + ", ");
              if (stage.Time > 0)
                writer.Write(stage.Time.ToTime() + ", ");
              writer.WriteLine(stage.Lids ? Msg.Print.Text.LidsClose : Msg.Print.Text.LidsOpen);
            }
            writer.WriteLine();
            writer.WriteLine(Msg.Print.Text.TemperatureCalibration + " \"" + Config.Instance.TemperatureCalibration + "\"");
            writer.WriteLine(Msg.Print.Text.TrefType + " " + new ConverterEnumTCType().ConvertTo(Config.Instance.CoupleType, typeof(string)).ToString());
            writer.WriteLine(Msg.Print.Text.TrefOffset + " " + Config.Instance.TrefOffset.ToString());
            writer.WriteLine(Msg.Print.Text.MotorFactor + " " + ElrivioCom.MotorCalibration.ToString());
          }
          // The configured header file is copied verbatim.
          if (File.Exists(Config.Instance.ReportHeader))
          {
            using (StreamReader reader = new StreamReader(Config.Instance.ReportHeader))
            {
              writer.Write(reader.ReadToEnd());
            }
          }

          // Gather data to array
          string[][] line = new string[1 + Analyse.BrowseResult.Crucibles.Length][];
          // Row 0 holds the column titles and row k the k-th crucible of SortedCrucibles; five
          // fixed columns come first, then one per procedure result.
          for (int i = 0; i < line.Length; i++)
            line[i] = new string[5 + Analyse.BrowseResult.Procedure.Results.Length];

          line[0][0] = Msg.Print.Column.N;
          line[0][1] = Msg.Print.Column.Id;
          line[0][2] = Msg.Print.Column.Weight;
          line[0][3] = Msg.Print.Column.Crucible;
          line[0][4] = Msg.Print.Column.Lid;
          for (int res = 0; res < Analyse.BrowseResult.Procedure.Results.Length; res++)
            line[0][res + 5] = Analyse.BrowseResult.Procedure.Results[res].Name;

          for (int cruc = 1; cruc < line.Length; cruc++)
          {
            Crucible crucible = Analyse.BrowseResult.SortedCrucibles[cruc - 1];
            // A junk crucible is marked by a "*" in front of its position.
            line[cruc][0] = (crucible.Junk ? "*" : "") + crucible.Position.ToString();
            line[cruc][1] = crucible.Id;
            // Missing weights or results print as 0, and reference crucibles leave their result
            // cells empty.
            line[cruc][2] = App.Str4(crucible.Weights != null ? crucible.Weights[0] : 0);
            line[cruc][3] = App.Str4(crucible.WeightCrucible);
            line[cruc][4] = App.Str4(crucible.WeightLid);
            for (int res = 0; res < Analyse.BrowseResult.Procedure.Results.Length; res++)
              line[cruc][5 + res] = crucible.IsRef ? "" : Analyse.BrowseResult.Procedure.Results[res].FormatResult(crucible.Results == null ? 0 : crucible.Results[res]);
          }

          // Find max string length
          int[] max = new int[line[0].Length];
          for (int x = 0; x < line[0].Length; x++)
          {
            for (int y = 0; y < line.Length; y++)
            {
              // Null cells become "" here so the later padding never meets null; max[x] ends as
              // the widest cell of column x.
              if (line[y][x] == null)
                line[y][x] = "";
              if (line[y][x].Length > max[x])
                max[x] = line[y][x].Length;
            }
          }

          // fill is the width of the five fixed columns with their ", " separators; fillsp is the
          // width of the result columns, starting at -2 because the last column has no separator.
          // With max [2,6,7,7,4,5,5]: fill = 4+8+9+9+6 = 36, fillsp = -2+7+7 = 12.
          int fill = 0, fillsp = -2;
          for (int i = 0; i < max.Length; i++)
          {
            if (i < 5)
              fill += max[i] + 2;
            else
              fillsp += max[i] + 2;
          }

          // Print results
          writer.WriteLine();
          // The title row is left-aligned throughout.
          writer.WriteLine(GetLine(line[0], max, true, false, false));
          writer.WriteLine();
          // The last table row, the last crucible of SortedCrucibles, is printed as the reference
          // line, cut after the Lid column.
          writer.WriteLine(GetLine(line[line.Length - 1], max, false, true, false));         // Reference

          // Crucibles in measuring order
          for (int group = 0; group < 10; group++)
            if (Crucible.GroupExists(Analyse.BrowseResult.Crucibles, group))
            {
              // Group 0 is printed without a heading.
              if (group != 0)
              {
                writer.WriteLine();
                writer.WriteLine(Msg.Crucible.Group + " " + group.ToString());
              }

              // One list per result collects the values of this group's crucibles for the
              // statistics.
              ArrayList[] res = new ArrayList[Analyse.BrowseResult.Procedure.Results.Length];
              for (int r = 0; r < res.Length; r++)
                res[r] = new ArrayList();

              for (int cruc = 0; cruc < Analyse.BrowseResult.Crucibles.Length; cruc++)
              {
                Crucible crucible = Analyse.BrowseResult.SortedCrucibles[cruc];
                if (crucible.IsRef)                                                           // Ignore Reference
                  continue;
                if (crucible.Group != group)
                  continue;
                // Row cruc + 1 is the same crucible, since the table was built in SortedCrucibles
                // order.
                writer.WriteLine(GetLine(line[cruc + 1], max, false, false, false));

                for (int r = 0; r < res.Length; r++)
                  res[r].Add(crucible.Results == null ? 0 : crucible.Results[r]);
              }

              // Statistics appear only for groups 1 to 9 with at least two crucibles.
              if ((group != 0) && (res[0].Count > 1))                                         // Standard deviation
              {
                // The dashes start after fill spaces so they sit under the result columns only.
                writer.Write("".PadRight(fill));
                writer.WriteLine("".PadRight(fillsp, '-'));

                string[] stat = new string[line[0].Length];

                for (int r = 0; r < res.Length; r++)
                  stat[r + 5] = Analyse.BrowseResult.Procedure.Results[r].FormatResult(App.CalculateAverage((double[])res[r].ToArray(typeof(double))));
                // The label is right-aligned in fill - 1 characters plus a space, so it ends where
                // the first result column begins; GetLine with statistic true prints columns from
                // 5 on.
                writer.Write(Msg.Print.Text.Average.PadLeft(fill - 1) + " ");
                writer.WriteLine(GetLine(stat, max, false, false, true));

                for (int r = 0; r < res.Length; r++)
                  stat[r + 5] = Analyse.BrowseResult.Procedure.Results[r].FormatResult(App.CalculateDeviation((double[])res[r].ToArray(typeof(double))));
                writer.Write(Msg.Print.Text.StandardDeviation.PadLeft(fill - 1) + " ");
                writer.WriteLine(GetLine(stat, max, false, false, true));
              }
            }
          if (File.Exists(Config.Instance.ReportFooter))
          {
            using (StreamReader reader = new StreamReader(Config.Instance.ReportFooter))
            {
              writer.Write(reader.ReadToEnd());
            }
          }
        }
      }

      // The notepad.txt file always opens; a timestamped report opens only when ShowNotepad is
      // set.
      if (!analysis || Config.Instance.ShowNotepad)
        System.Diagnostics.Process.Start("notepad.exe", fileName);
    }

    static string GetLine(string[] row, int[] max, bool padright, bool reference, bool statistic)
    {
      string line = "";
      // Statistic rows start at column 5, skipping the five fixed columns.
      for (int i = statistic ? 5 : 0; i < row.Length; i++)
      {
        string s = row[i];
        if (s == null)
          s = "";
        // Column 1 (Id) is always left-aligned, like every cell of the title row; other cells are
        // right-aligned so numbers line up.
        if (padright || (i == 1))
          line += s.PadRight(max[i]);
        else
          line += s.PadLeft(max[i]);
        // The reference row stops after column 4, with no trailing separator.
        if (reference && (i == 4))      // print no more than Lid
          break;
        // ", " goes between cells, none after the last one.
        if (i < row.Length - 1)
          line += ", ";
      }
      return line;
    }
  }

  /// <summary>
  /// Implements application help.
  /// </summary>
  public class Help
  {
    public static void Subscribe(Form form)
    {
      // Mono raises HelpRequested on the focused control only, not on its form: there the form takes F1 first.
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        form.HelpRequested += new HelpEventHandler(Form_HelpRequested);
      else
      {
        // KeyPreview lets the form see F1 before the focused control does.
        form.KeyPreview = true;
        form.KeyDown += new KeyEventHandler(Form_KeyDown);
      }
    }

    public static void Display()
    {
      // Looks for help.<language>.pdf, e.g. help.de.pdf for locale "de-AT", and uses help.pdf for
      // the default locale or when that file is absent.
      string help = Path.Combine(App.PathHelp, "help.");
      if (!Lng.IsDefault(Lng.Locale))
        if (File.Exists(help + Lng.LanguageName(Lng.Locale) + ".pdf"))
          help = help + Lng.LanguageName(Lng.Locale) + ".";
      Pdf.Show(help + "pdf");
    }

    static void Form_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Display();
    }

    static void Form_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.F1) return;
      // Marking the key handled keeps F1 from also reaching the focused control.
      e.Handled = true;
      Display();
    }
  }
}
