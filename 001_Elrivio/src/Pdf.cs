/*
 * Writes two PDF reports into App.PathLog with iTextSharp, a graph report and a results table, and
 * then opens each one with Show. Both follow the same order: create the file and writer, open the
 * document, build the fonts, add the logo and caption lines, add the content, close the document,
 * release the stream and show the file. The fonts are static fields that CreateFonts sets before
 * every report. AddCell records the widest content of each column so that the results table can be
 * sized to its text.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Elrivio
{
  public class Pdf
  {
    const string GraphReport = "graph.pdf";
    const string ResultsReport = "results.pdf";
    static Font _font8, _font10, _font10b, _font18;

    public static void Graph(XGraph graph, string[] items = null)
    {
      string file = Path.Combine(App.PathLog, GraphReport);
      var document = new Document(PageSize.A4);
      FileStream output; // iTextSharp.LGPLv2.Core leaves the stream open on Close
      try
      {
        // Any failure creating the file or the writer shows a message and returns before the
        // document is opened.
        PdfWriter.GetInstance(document, output = new FileStream(file, FileMode.Create));
      }
      catch
      {
        FormMsg.Show(Msg.Pdf.Open);
        return;
      }
      using var release = output; // also when writing throws (a missing logo)
      document.Open();
      // Must run before the first paragraph is added, because every paragraph uses the static
      // fonts.
      CreateFonts();

      // With no configured logo, the embedded image is scaled to 30%. UNDERLYING places the logo
      // behind the text that follows it.
      if (string.IsNullOrWhiteSpace(Config.Instance.ReportLogo))
      {
        var logoImage = Image.GetInstance(Res.GetStream("Images.syrerio.jpg"));
        logoImage.ScalePercent(30);
        logoImage.Alignment = Image.UNDERLYING;
        document.Add(logoImage);
      }
      else
      {
        var logo = Image.GetInstance(Config.Instance.ReportLogo);
        logo.Alignment = Image.UNDERLYING;
        document.Add(logo);
      }
      document.Add(new Paragraph(Msg.Pdf.Graph.Caption + "\n\n", _font18) { Alignment = Element.ALIGN_CENTER });
      document.Add(new Paragraph(Extension.F("{0} - {1}({2}) - {3:dd.MM.yyyy HH:mm}",
        App.Version, User.Name, User.GetLevelName(User.Level), Analyse.BrowseResult.DateTime), _font10));

      // The graph is drawn at three times the page content size and then shown at 100/3 percent.
      // For a 500pt-wide content area that means a 1500px bitmap displayed at 500pt, which gives a
      // sharper image.
      float scale = 3;
      float w = (PageSize.A4.Width - document.LeftMargin - document.RightMargin) * scale;
      // The graph takes 90% of the content height when it is alone, and 50% when item text follows
      // it.
      float h = (PageSize.A4.Height - document.TopMargin - document.BottomMargin) * scale * (items == null ? 0.9f : 0.5f);
      var bitmap = new System.Drawing.Bitmap((int)w, (int)h);
      using (var g = System.Drawing.Graphics.FromImage(bitmap)) { g.Clear(System.Drawing.Color.White); g.DrawImage(graph.GetImage((int)w, (int)h, scale), 0, 0); }
      var stream = new MemoryStream();
      bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
      var image = Image.GetInstance(stream.ToArray());
      image.ScalePercent(100 / scale);
      document.Add(image);

      if (items != null)
      {
        document.Add(new Paragraph("\n", _font10));
        // Reads items as pairs: each even entry is a bold heading and the next entry is its text.
        for (int i = 0; i < items.Length; i += 2)
        {
          document.Add(new Paragraph(items[i] + "\n", _font10b));
          document.Add(new Paragraph(items[i + 1] + "\n", _font10));
        }
      }

      // Close completes the PDF, and disposing the stream writes it out and releases the file
      // before Show opens it.
      document.Close();
      output.Dispose();
      Show(file);
    }

    public static void Results()
    {
      string file = Path.Combine(App.PathLog, ResultsReport);
      var document = new Document(PageSize.A4.Rotate());
      FileStream output; // iTextSharp.LGPLv2.Core leaves the stream open on Close
      try
      {
        PdfWriter.GetInstance(document, output = new FileStream(file, FileMode.Create));
      }
      catch
      {
        FormMsg.Show(Msg.Pdf.Open);
        return;
      }
      using var release = output; // also when writing throws (a missing logo)
      document.Open();
      CreateFonts();

      if (string.IsNullOrWhiteSpace(Config.Instance.ReportLogo))
      {
        var logoImage = Image.GetInstance(Res.GetStream("Images.syrerio.jpg"));
        logoImage.ScalePercent(30);
        logoImage.Alignment = Image.UNDERLYING;
        document.Add(logoImage);
      }
      else
      {
        var logo = Image.GetInstance(Config.Instance.ReportLogo);
        logo.Alignment = Image.UNDERLYING;
        document.Add(logo);
      }
      document.Add(new Paragraph(Msg.Pdf.Results.Caption, _font18) { Alignment = Element.ALIGN_CENTER });
      string caption = Extension.F("{0} - {1}({2}) - {3:dd.MM.yyyy HH:mm}",
        App.Version, User.Name, User.GetLevelName(User.Level), Analyse.BrowseResult.DateTime);
      if (Analyse.BrowseResult.Procedure != null)
        caption += Extension.F(" - {0} ({1})", Analyse.BrowseResult.ProcedureName, Analyse.BrowseResult.Procedure.Note);
      document.Add(new Paragraph(caption, _font10));

      // The columns are number, id and weight, plus one column per procedure result. Without a
      // procedure there are just the three columns.
      var table = new PdfPTable(3 + (Analyse.BrowseResult.Procedure?.Results.Length ?? 0)) { HeaderRows = 1, WidthPercentage = 100 };
      // Holds the largest cell width seen in each column. It is applied with SetWidths only after
      // all rows exist.
      var widths = new float[table.NumberOfColumns];
      AddCell(table, 0, Msg.Pdf.Results.N, _font10b, ref widths, Element.ALIGN_CENTER, 1, bleft: 0.5f, btop: 0.5f, bright: 0.5f, bbottom: 0.5f);
      AddCell(table, 1, Msg.Pdf.Results.Id, _font10b, ref widths, Element.ALIGN_CENTER, 1, btop: 0.5f, bright: 0.5f, bbottom: 0.5f);
      AddCell(table, 2, Msg.Pdf.Results.Weight, _font10b, ref widths, Element.ALIGN_CENTER, 1, btop: 0.5f, bright: 0.5f, bbottom: 0.5f);
      for (int i = 0; i < table.NumberOfColumns - 3; i++)
        AddCell(table, 3 + i, Analyse.BrowseResult.Procedure.Results[i].Name, _font10b, ref widths,
          Element.ALIGN_CENTER, 1, btop: 0.5f, bright: 0.5f, bbottom: 0.5f);
      // Checks groups 0 to 9. Group 0 gets neither a heading row nor average and deviation rows.
      for (int i = 0; i < 10; i++)
        if (Crucible.GroupExists(Analyse.BrowseResult.Crucibles, i))
        {
          if (i != 0)
            AddCell(table, -1, Extension.F("{0} {1}", Msg.Crucible.Group, i), _font8, ref widths, Element.ALIGN_CENTER, table.NumberOfColumns, bbottom: 0.5f);
          // results[j] collects every crucible's value for result column j, for the average and
          // deviation rows.
          var results = new List<List<double>>();
          for (int j = 0; j < table.NumberOfColumns - 3; j++)
            results.Add(new List<double>());
          // Reference crucibles are skipped, and junk ones are marked with an asterisk before
          // their position.
          foreach (var item in Analyse.BrowseResult.SortedCrucibles)
            if (item.Group == i && !item.IsRef)
            {
              AddCell(table, 0, (item.Junk ? "*" : "") + item.Position.ToString(), _font8, ref widths);
              AddCell(table, 1, item.Id, _font8, ref widths, Element.ALIGN_LEFT);
              AddCell(table, 2, item.Weights != null ? Extension.F("{0:0.0000}", item.Weights[0]) : "", _font8, ref widths);
              for (int j = 0; j < results.Count; j++)
              {
                // When a crucible has no results, it is shown as 0 and also counted as 0 in the
                // average.
                AddCell(table, 3 + j, Analyse.BrowseResult.Procedure.Results[j].FormatResult(item.Results == null ? 0 : item.Results[j]), _font8, ref widths);
                results[j].Add(item.Results == null ? 0 : item.Results[j]);
              }
            }
          // Statistics are added only for a non-zero group that has at least two crucibles and at
          // least one result column.
          if (i != 0 && results.Count > 0 && results[0].Count > 1)
          {
            // The label spans the number, id and weight columns and is not width-tracked.
            AddCell(table, -1, Msg.Pdf.Results.Average, _font8, ref widths, Element.ALIGN_CENTER, 3, btop: 0.5f);
            for (int j = 0; j < results.Count; j++)
              AddCell(table, 3 + j, Analyse.BrowseResult.Procedure.Results[j].FormatResult(App.CalculateAverage(results[j].ToArray())), _font8, ref widths, btop: 0.5f);
            AddCell(table, -1, Msg.Pdf.Results.Deviation, _font8, ref widths, Element.ALIGN_CENTER, 3);
            for (int j = 0; j < results.Count; j++)
              AddCell(table, 3 + j, Analyse.BrowseResult.Procedure.Results[j].FormatResult(App.CalculateDeviation(results[j].ToArray())), _font8, ref widths);
          }
        }
      document.Add(new Paragraph("\n", _font8));
      // Width values are relative, so the table stretches them to its 100% width.
      table.SetWidths(widths);
      document.Add(table);

      document.Close();
      output.Dispose();
      Show(file);
    }

    static void AddCell(PdfPTable table, int column, string text, Font font, ref float[] widths, int align = Element.ALIGN_RIGHT, int colspan = 1, float bleft = 0, float btop = 0, float bright = 0, float bbottom = 0)
    {
      var chunk = new Chunk(text, font);
      var cell = new PdfPCell(new Phrase(chunk))
      {
        NoWrap = true,
        HorizontalAlignment = align,
        Colspan = colspan,
        BorderWidthLeft = bleft,
        BorderWidthTop = btop,
        BorderWidthRight = bright,
        BorderWidthBottom = bbottom,
      };
      float w = chunk.GetWidthPoint() + cell.PaddingLeft + cell.PaddingRight;
      // Column -1 is used for spanning cells, whose width would distort any single column.
      if (column != -1 && widths[column] < w) widths[column] = w;
      table.AddCell(cell);
    }

    static void CreateFonts()
    {
      BaseFont bf;
      // Prefers Unicode TrueType fonts from the system font folder, embedded with Identity-H. If
      // neither file exists it falls back to built-in Times Roman with CP1250.
      string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arialuni.ttf");
      if (File.Exists(path))
        bf = BaseFont.CreateFont(path, BaseFont.IDENTITY_H, true);
      else
      {
        path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "l_10646.ttf");
        if (File.Exists(path))
          bf = BaseFont.CreateFont(path, BaseFont.IDENTITY_H, true);
        else
          bf = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1250, true);
      }
      _font8 = new Font(bf, 8);
      _font10 = new Font(bf, 10);
      _font10b = new Font(bf, 10, Font.BOLD);
      _font18 = new Font(bf, 18);
    }

    public static void Show(string file)
    {
      try
      {
        // Opens the file with its associated program. A Win32Exception shows a message that
        // includes the path instead.
        Process.Start(file);
      }
      catch (Win32Exception)
      {
        FormMsg.Show(Msg.Pdf.Show + "\n\n" + file);
      }
    }
  }
}
