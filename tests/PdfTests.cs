using System;
using System.IO;
using System.Reflection;
using iTextSharp.text.pdf;
using Xunit;

namespace Elrivio.Tests
{
    public class PdfTests
    {
        [Fact]
        public void GraphReportHasTheGraphOnWhite()
        {
            TestEnv.Init();
            if (Analyse.BrowseResult == null) Analyse.Init();
            new FormHeater().Dispose(); // reads its PointF zoom resources, as FormGraph does
            using (var form = new FormGraph())
            {
                var graph = (XGraph)typeof(FormGraph).GetField("xGraph", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                string file = Path.Combine(App.PathLog, "graph.pdf");
                File.Delete(file);
                // No viewer here: Pdf.Show falls back to FormMsg, which needs the main window the test host lacks
                try { Pdf.Graph(graph, new[] { "Name", "Values" }); } catch (NullReferenceException) { }

                using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { } // released for the next report

                var reader = new PdfReader(file);
                var xobjects = reader.GetPageN(1).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
                PrStream image = null;
                foreach (PdfName key in xobjects.Keys)
                {
                    var stream = (PrStream)PdfReader.GetPdfObject(xobjects.Get(key));
                    if (stream.GetAsNumber(PdfName.Width).IntValue > 1000) image = stream;
                }
                byte[] rgb = PdfReader.GetStreamBytes(image);
                int white = 0;
                for (int i = 0; i + 2 < rgb.Length; i += 3)
                    if (rgb[i] == 255 && rgb[i + 1] == 255 && rgb[i + 2] == 255) white++;
                Assert.True(white > rgb.Length / 3 / 2, "background not white"); // transparent pixels would come out black
                reader.Close();
            }
        }
    }
}
