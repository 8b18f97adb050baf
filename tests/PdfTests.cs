/*
 * Checks the PDF reports built with iTextSharp. The graph report must carry the graph as an image
 * on a white background, and the graph's own image must be fully opaque. The results report must
 * still come out as one page when the browsed result has no application, or when its crucibles
 * have no reference. Each test builds its forms against the shared Analyse state and reads the
 * written file back with PdfReader.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using iTextSharp.text.pdf;
using Xunit;

namespace Elrivio.Tests
{
    public class PdfTests
    {
        /// <summary>
        /// The PDF image has no alpha channel, so the graph image is checked pixel by pixel for a
        /// mostly white background.
        /// </summary>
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
                // Deleting first means the later PdfReader can only succeed on a file written by
                // this run.
                File.Delete(file);
                // No viewer here: Pdf.Show falls back to FormMsg, which needs the main window the test host lacks
                try { Pdf.Graph(graph, new[] { "Name", "Values" }); } catch (NullReferenceException) { }

                // Opening with FileShare.None throws if the report still holds the file open, so
                // this proves the writer let it go.
                using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { } // released for the next report

                var reader = new PdfReader(file);
                var xobjects = reader.GetPageN(1).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
                PrStream image = null;
                // Only an XObject wider than 1000 pixels is taken as the graph; smaller images are
                // passed over.
                foreach (PdfName key in xobjects.Keys)
                {
                    var stream = (PrStream)PdfReader.GetPdfObject(xobjects.Get(key));
                    if (stream.GetAsNumber(PdfName.Width).IntValue > 1000) image = stream;
                }
                byte[] rgb = PdfReader.GetStreamBytes(image);
                int white = 0;
                // The stream is read as packed RGB triplets; the bound i + 2 < rgb.Length keeps a
                // trailing partial triplet out of the count.
                for (int i = 0; i + 2 < rgb.Length; i += 3)
                    if (rgb[i] == 255 && rgb[i + 1] == 255 && rgb[i + 2] == 255) white++;
                // rgb.Length / 3 is the pixel count and / 2 halves it: a 1200-pixel image gives
                // 3600 bytes and needs more than 600 white pixels.
                Assert.True(white > rgb.Length / 3 / 2, "background not white"); // transparent pixels would come out black
                reader.Close();
            }
        }

        [Fact]
        public void GraphImageHasTheGraphsBackground()
        {
            TestEnv.Init();
            if (Analyse.BrowseResult == null) Analyse.Init();
            using (var form = new FormGraph())
            {
                var graph = (XGraph)typeof(FormGraph).GetField("xGraph", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // A 200 by 100 image gives 20000 pixels, each checked for an alpha of 255.
                using (var image = (System.Drawing.Bitmap)graph.GetImage(200, 100))
                    for (int x = 0; x < image.Width; x++)
                        for (int y = 0; y < image.Height; y++)
                            Assert.Equal(255, image.GetPixel(x, y).A); // no transparent pixel, which turns black without an alpha channel
            }
        }

        // A browsed result without its application, then one whose crucibles have no results (no reference).
        [Fact]
        public void ResultsReportWithoutApplicationOrResults()
        {
            TestEnv.Init();
            if (Analyse.BrowseResult == null) Analyse.Init();
            var application = new Procedure { Stages = new Procedure.Stage[0], Results = new[] { new Procedure.Result { Name = "Loss", Format = "0.00" } } };
            string file = Path.Combine(App.PathLog, "results.pdf");
            try
            {
                foreach (var procedure in new[] { null, application })
                {
                    while (Analyse.IsCalculating) Thread.Sleep(10);
                    Analyse.BrowseResult = new Result { Procedure = procedure, Crucibles = new[] { new Crucible(1, "S-1") { Group = 3, Weights = new[] { 1.0 } }, new Crucible(2, "S-2") { Group = 3, Weights = new[] { 1.0 } } } };
                    while (Analyse.IsCalculating) Thread.Sleep(10);
                    File.Delete(file);
                    try { Pdf.Results(); } catch (NullReferenceException) { } // Pdf.Show, as above
                    var reader = new PdfReader(file);
                    // One page is expected in both rounds, whatever data is missing.
                    Assert.Equal(1, reader.NumberOfPages);
                    reader.Close();
                }
            }
            finally { Analyse.BrowseResult = null; }
        }
    }
}
