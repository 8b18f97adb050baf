/*
 * Draws the weight curves of the crucibles picked in FormResults, with optional first derivative,
 * temperature, stage and stage-weight figures, and exports what is drawn. Each selection change or
 * checkbox click ends in RedrawGraph, which rebuilds the axis names, legend tips and the whole
 * figure list from Analyse.BrowseResult, steered by the FormGraph* flags in Config.Instance rather
 * than by the controls. RedrawGraph also refills _report with one row per weight sample, and the
 * "Graph and values" report later filters those rows against the visible area. Saving writes the
 * plotted curves to a log file, and both report items run Pdf.Graph on a worker thread while the
 * Report button is disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;

namespace Elrivio
{
    public partial class FormGraph : FormChild
    {
        private static FormGraph _instance = null;

        public FormGraph()
        {
            InitializeComponent();
            _instance = this;
            Lng.ParentAdd(this, components);

            // When App.IsLng is false, setup stops here: no icons, no checkbox state from Config,
            // no FormResults subscription and no first draw.
            if (!App.IsLng) return;

            Help.Subscribe(this);

            Icon = Res.CreateIcon("Forms.graph.ico");
            Size = MinimumSize;

            xButtonSave.Image = Res.GetImage("Buttons.export.ico");
            xButtonReport.Image = Res.GetImage("Buttons.report.ico");

            // RedrawGraph reads Config, not the checkboxes, so the boxes are set from Config to
            // match the first drawing.
            xCheckBoxTemperature.Checked = Config.Instance.FormGraphTemperature;
            xCheckBoxDerivative.Checked = Config.Instance.FormGraphFirstDerivative;
            xCheckBoxStages.Checked = Config.Instance.FormGraphStages;
            xCheckBoxWeights.Checked = Config.Instance.FormGraphWeights;
            xCheckBoxLoss.Checked = Config.Instance.FormGraphLoss;
            xCheckBoxHeater.Checked = Config.Instance.FormGraphHeater;

            // From here on, every selection change in FormResults replaces _selected and triggers
            // a full redraw.
            FormResults.SelectionChangedEvent += FormResults_SelectionChangedEvent;

            // X default 240 * 60 = 14400 and Y default 50 * 22 = 1100, with X in the same units as
            // PointTime.
            xGraph.DefaultZoom = new PointF(240 * 60, 50 * 22);
            xGraph.TimeX = true;

            RedrawGraph();
        }

        /// <summary>
        /// Positions of the crucibles to draw; it starts empty, so the first draw has axis names
        /// and tips but no crucible figures.
        /// </summary>
        List<int> _selected = new List<int>();
        /// <summary>
        /// Rows of label "[position] id", sample time, plotted Y, weight in mg and loss in percent,
        /// one per weight sample. A crucible's rows are contiguous because they are added in its
        /// own loop, and the values report's grouping relies on that.
        /// </summary>
        List<Tuple<string, double, double, double, double>> _report = new List<Tuple<string, double, double, double, double>>();

        void FormResults_SelectionChangedEvent(List<int> selected)
        {
            // The list reference itself is kept, not a copy of its items.
            _selected = selected;
            RedrawGraph();
        }

        void RedrawGraph()
        {
            // Heater temperature and stage markers belong to the whole result, not to one
            // crucible; these flags add them once even when several crucibles are selected.
            bool tempDone = false;
            bool stageDone = false;

            xGraph.NameX = Msg.Graph.Ort.Time;

            xGraph.NameY = Msg.Graph.Ort.Sample;
            // In loss mode the Y name is replaced; temperature is appended on a second line, not
            // swapped in.
            if (Config.Instance.FormGraphLoss) xGraph.NameY = Msg.Graph.Ort.Loss;
            if (Config.Instance.FormGraphTemperature) xGraph.NameY += "\n" + Msg.Graph.Ort.Temperature;

            // The tips use the same colours as the figures below: green weight, blue derivative,
            // red temperature.
            List<XGraph.Tip> tips = new List<XGraph.Tip>();
            if (Config.Instance.FormGraphLoss) tips.Add(new XGraph.Tip(Msg.Graph.Tip.WeightLoss, Color.Green));
            else tips.Add(new XGraph.Tip(Msg.Graph.Tip.Weight, Color.Green));
            if (Config.Instance.FormGraphFirstDerivative) tips.Add(new XGraph.Tip(Msg.Graph.Tip.FirstDerivative, Color.Blue));
            if (Config.Instance.FormGraphTemperature) if (Config.Instance.FormGraphHeater) tips.Add(new XGraph.Tip(Msg.Graph.Tip.TemperatureHeater, Color.Red));
                    else tips.Add(new XGraph.Tip(Msg.Graph.Tip.TemperatureCrucible, Color.Red));

            xGraph.Tips = tips.ToArray();

            List<XGraph.Figure> figures = new List<XGraph.Figure>();

            _report.Clear();

            // Crucibles are drawn in the order of BrowseResult.Crucibles, not in selection order.
            foreach (Crucible crucible in Analyse.BrowseResult.Crucibles) if (_selected.Contains(crucible.Position))
            {
                Crucible cruc = crucible;

                #region Weight
                if (cruc != null && cruc.PointWeight != null)
                {
                    List<PointF> points = new List<PointF>();

                    for (int i = 0; i < cruc.PointWeight.Length; i++)
                    {
                        int time = cruc.PointTime[i];
                        double weight = cruc.PointWeight[i] * 1000; // mg
                        double y = weight;
                        // Loss is per mille of the start weight Weights[0], with the crucible
                        // weight added to both sides when IsRef. Example: Weights[0] 0.5 and
                        // PointWeight 0.4 give 500 and 400 mg, so loss = 1000 / 500 * 400 = 800,
                        // shown as 80 after division by 10. A zero reference divides in double
                        // arithmetic, giving Infinity or NaN rather than an exception.
                        double loss = 1000f / (cruc.Weights[0] * 1000 + (cruc.IsRef ? cruc.WeightCrucible * 1000 : 0)) * (weight + (cruc.IsRef ? cruc.WeightCrucible * 1000 : 0));

                        if (Config.Instance.FormGraphLoss) y = loss;

                        points.Add(new PointF(time, (float)y));

                        string tip = string.Format("{0}\n{1} {2:0.#}{3} ({4:0.##}{5})\n{6} {7}\n{8} {9:0.#}{10}", i, Msg.Graph.Info.Weight, weight, Msg.Units.Mg, loss / 10f, Msg.Units.Percent, Msg.Graph.Info.Time, time.ToTime(), Msg.Graph.Info.Temperature, cruc.PointTemperature[i], Msg.Units.Degree);
                        // With several crucibles drawn, the tip adds position, id and group so
                        // overlapping points can be told apart.
                        if (_selected.Count > 1) tip += string.Format("\n\n{0} {1}\n{2} {3}\n{4} {5}",
                            Msg.Crucible.Position, cruc.Position,
                            Msg.Crucible.Id, cruc.Id,
                            Msg.Crucible.Group, cruc.Group);

                        figures.Add(new XGraph.FigurePoint(time, y, Color.Green, XGraph.PointShape.Circle, 3, 1, false, tip));

                        // Purge and instability markers are drawn at the same coordinates over the
                        // green circle. The length checks let these arrays be shorter than
                        // PointWeight.
                        if (cruc.PointPurge != null && i < cruc.PointPurge.Length && cruc.PointPurge[i])
                        {
                            figures.Add(new XGraph.FigurePoint(time, y, Color.Red, XGraph.PointShape.SolidCircle, 4, 1, false, tip));
                        }

                        if (cruc.PointStability != null && i < cruc.PointStability.Length && !cruc.PointStability[i])
                        {
                            figures.Add(new XGraph.FigurePoint(time, y, Color.Red, XGraph.PointShape.Circle, 5, 1, false, tip));
                        }
                        // Every sample is stored whatever the zoom; the visible-area filter is
                        // applied only when the values report is built.
                        _report.Add(new Tuple<string, double, double, double, double>(
                            Extension.F("[{0}] {1}", cruc.Position, cruc.Id),
                            time,
                            y,
                            weight,
                            loss / 10));
                    }
                    figures.Add(new XGraph.FigurePlot(points.ToArray(), Color.Green, 2, true));
                }
                #endregion

                #region First derivative
                // Each value is half the change from the previous sample, without dividing by the
                // time step; the first sample is compared with itself and gives 0. Example: 500,
                // 498, 495 mg give 0, -1, -1.5. In loss mode the same is done on per-mille values.
                if (Config.Instance.FormGraphFirstDerivative && cruc != null && cruc.PointWeight != null)
                {
                    List<PointF> points = new List<PointF>();

                    double last = double.NaN;
                    for (int i = 0; i < cruc.PointWeight.Length; i++)
                    {
                        int time = cruc.PointTime[i];
                        double weight = cruc.PointWeight[i] * 1000; // mg
                        double derivative;

                        if (Config.Instance.FormGraphLoss)
                        {
                            double w0 = cruc.Weights[0] * 1000;
                            if (cruc.IsRef)
                            {
                                weight += cruc.WeightCrucible * 1000;
                                w0 += cruc.WeightCrucible * 1000;
                            }
                            weight = 1000f / w0 * weight;
                        }

                        if (double.IsNaN(last)) last = weight;
                        derivative = (weight - last) / 2;
                        last = weight;
                        points.Add(new PointF(time, (float)derivative));
                    }

                    figures.Add(new XGraph.FigurePlot(points.ToArray(), Color.Blue, 1, true));
                }
                #endregion

                #region Temperature
                // Heater mode draws one shared curve from BrowseResult.Heater, putting index i at
                // time i * 60. Crucible mode draws, for each selected crucible, a separate red
                // segment from 0 up to the temperature at each sample time.
                if (Config.Instance.FormGraphTemperature && cruc != null) if (Config.Instance.FormGraphHeater)
                    {
                        if (Analyse.BrowseResult.Heater != null && !tempDone)
                        {
                            List<PointF> points = new List<PointF>();

                            for (int i = 0; i < Analyse.BrowseResult.Heater.Length; i++)
                            {
                                int time = i * 60;
                                float temp = (float)Analyse.BrowseResult.Heater[i];
                                points.Add(new PointF(time, temp));
                            }

                            figures.Add(new XGraph.FigurePlot(points.ToArray(), Color.Red, 1, true));
                            tempDone = true;
                        }
                    }
                    else
                    {
                        if (cruc.PointTemperature != null)
                        {
                            for (int i = 0; i < cruc.PointTemperature.Length; i++)
                            {
                                List<PointF> points = new List<PointF>();

                                int time = cruc.PointTime[i];
                                float temp = (float)cruc.PointTemperature[i];
                                points.Add(new PointF(time, 0));
                                points.Add(new PointF(time, temp));

                                figures.Add(new XGraph.FigurePlot(points.ToArray(), Color.Red, 1, true));
                            }
                        }
                    }
                #endregion

                #region Stages
                // Stages.Length bounds the loop, but Procedure.Stages is indexed too, so it needs
                // at least as many entries. Each stage gets a gray line and a point at (Stages[i],
                // 0) carrying the stage tip.
                if (Config.Instance.FormGraphStages && cruc != null && Analyse.BrowseResult.Stages != null && !stageDone)
                {
                    for (int i = 0; i < Analyse.BrowseResult.Stages.Length; i++)
                    {
                        Procedure.Stage stage = Analyse.BrowseResult.Procedure.Stages[i];
                        figures.Add(new XGraph.FigureLine(double.NegativeInfinity, Analyse.BrowseResult.Stages[i], Color.Gray, 1, true));
                        string tip = string.Format("{0}\n{1}\n{2} {3}{4}({5}{6})\n{7} ({8}, {9})\n{10}{11}",
                            stage.Name,
                            stage.Note,
                            Msg.Graph.Info.Setpoint, stage.Temperature, Msg.Units.Degree,
                            stage.Speed, Msg.Units.DegPerMinute,
                            Common.EnumLng(stage.StageType),
                            stage.Deviation, stage.Time.ToTime(),
                            stage.Oxygen ? Msg.Gas.Oxygen : "", stage.Nitrogen ? Msg.Gas.Nitrogen : "");
                        figures.Add(new XGraph.FigurePoint(Analyse.BrowseResult.Stages[i], 0, Color.Gray, XGraph.PointShape.Circle, 3, 1, false, tip));
                    }
                    stageDone = true;
                }
                #endregion

                #region Weights
                // Weights[0] is the start weight used as the loss reference, so drawing begins at
                // index 1, and Weights[i] is named after Procedure.Stages[i - 1]. NaN entries are
                // skipped.
                if (Config.Instance.FormGraphWeights && cruc != null)
                {
                    if (cruc.Weights != null)
                    {
                        for (int i = 1; i < cruc.Weights.Length; i++)
                            if (!double.IsNaN(cruc.Weights[i]))
                            {
                                double weight = cruc.Weights[i] * 1000; // mg
                                double y = weight;
                                double loss = 1000f / (cruc.Weights[0] * 1000 + (cruc.IsRef ? cruc.WeightCrucible * 1000 : 0)) * (weight + (cruc.IsRef ? cruc.WeightCrucible * 1000 : 0));

                                if (Config.Instance.FormGraphLoss) y = loss;

                                figures.Add(new XGraph.FigureLine(0, y, Color.Gray, 1, true));

                                string tip = string.Format("{0}\n{1} {2:0.#}{3} ({4:0.#}{5})", Analyse.BrowseResult.Procedure.Stages[i - 1].Name, Msg.Graph.Info.Weight, weight, Msg.Units.Mg, loss / 10, Msg.Units.Percent);
                                figures.Add(new XGraph.FigurePoint(0, y, Color.Gray, XGraph.PointShape.Circle, 3, 1, false, tip));
                            }
                    }
                }
                #endregion
            }
            // The figure array is replaced as a whole and Invalidate queues a repaint.
            xGraph.Figures = figures.ToArray();
            xGraph.Invalidate();
        }

        /// <summary>
        /// Writes a timestamp header, then a "Graph n" block for each FigurePlot in figure order,
        /// one "x; time; y;" line per saved point. Derivative and temperature plots count too, and
        /// each crucible-temperature segment becomes its own graph. Exceptions go to Error.Log
        /// only.
        /// </summary>
        private void xButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                using SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "log";
                saveFileDialog.Filter = string.Format("{0} (*.log)|*.log|{1} (*.*)|*.*", Msg.File.Log, Msg.File.All);
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = "graph.log";
                saveFileDialog.InitialDirectory = App.PathLog;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName))
                    {
                        writer.WriteLine("GraphLog made: " + DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss"));

                        int ordinal = 1;
                        if (xGraph.Figures != null)
                        {
                            foreach (XGraph.Figure figure in xGraph.Figures) if (figure is XGraph.FigurePlot)
                                {
                                    writer.WriteLine();
                                    writer.WriteLine("Graph " + ordinal++);
                                    XGraph.FigurePlot plot = figure as XGraph.FigurePlot;
                                    foreach (var p in plot.Save)
                                        writer.WriteLine(string.Format("{0}; {1}; {2:0.0};", (int)p.X, ((int)p.X).ToTime(), p.Y));
                                }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Error.Log("FormGraph.GraphLog", exception);
            }
        }

        /// <summary>
        /// All six flags are copied back whichever box was clicked, then the graph is rebuilt from
        /// scratch.
        /// </summary>
        private void xCheckBox_Click(object sender, EventArgs e)
        {
            Config.Instance.FormGraphTemperature = xCheckBoxTemperature.Checked;
            Config.Instance.FormGraphFirstDerivative = xCheckBoxDerivative.Checked;
            Config.Instance.FormGraphStages = xCheckBoxStages.Checked;
            Config.Instance.FormGraphWeights = xCheckBoxWeights.Checked;
            Config.Instance.FormGraphLoss = xCheckBoxLoss.Checked;
            Config.Instance.FormGraphHeater = xCheckBoxHeater.Checked;
            RedrawGraph();
        }

        private void xButtonReport_Click(object sender, EventArgs e)
        {
            // The menu opens at the button's top-left corner.
            xContextMenuStripReport.Show(xButtonReport, 0, 0);
        }

        private void toolStripMenuItemGraph_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the worker thread hands control back to the UI
            // thread through Invoke.
            xButtonReport.Enabled = false;
            new Thread(() =>
                {
                    Pdf.Graph(xGraph, null);
                    Invoke((Action)(() =>
                    {
                        xButtonReport.Enabled = true;
                    }));
                }).Start();
        }

        /// <summary>
        /// Joins consecutive _report rows with the same label into one line of "weight (loss
        /// units)" items, keeping only rows whose time and plotted Y fall in
        /// xGraph.VisibleRectangle. The result alternates label and data lines. Example: rows A at
        /// 500 mg / 100 and A at 480 mg / 96, both visible, then B off-screen, give the label A and
        /// "500 (100…); 480 (96…)"; B is left out.
        /// </summary>
        private void toolStripMenuItemGraphValues_Click(object sender, EventArgs e)
        {
            List<string> report = new List<string>();

            string name = "";
            string data = "";

            foreach (var r in _report)
            {
                if (r.Item1 != name)
                {
                    if (!String.IsNullOrEmpty(data))
                    {
                        report.Add(name);
                        report.Add(data);
                    }
                    name = r.Item1;
                    data = "";
                }

                // Item3 holds the Y plotted at the last redraw, weight or loss, so the check
                // matches what is shown on screen.
                if (xGraph.VisibleRectangle.Contains((float)r.Item2, (float)r.Item3))
                    data += (string.IsNullOrEmpty(data) ? "" : "; ") + Extension.F("{0:0.#} ({1:0.##}{2})", r.Item4, r.Item5, Msg.Units.Percent);
            }

            // The last label group has no following label to flush it, so it is added here.
            if (!String.IsNullOrEmpty(data))
            {
                report.Add(name);
                report.Add(data);
            }

            // The list is finished on the UI thread before the worker starts, so the thread only
            // reads a completed array.
            xButtonReport.Enabled = false;
            new Thread(() =>
            {
                Pdf.Graph(xGraph, report.ToArray());
                Invoke((Action)(() =>
                    {
                        xButtonReport.Enabled = true;
                    }));
            }).Start();
        }
    }
}
