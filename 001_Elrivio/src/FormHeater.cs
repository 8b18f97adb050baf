/*
 * Shows live heater readings in a child window and plots a rolling history of them. Administrators
 * can also change the setpoint and speed, and can set power directly in manual mode. The
 * constructor subscribes to ElrivioCom.StatusUpdated. Each status event refreshes the labels,
 * appends one sample to each of five history lists, trims them and calls RedrawGraph. RedrawGraph
 * rebuilds the graph's legend and plots from those lists. Clear empties the lists, and Save writes
 * the plots the graph currently holds to a text log. The static Manual flag follows the Manual
 * check box and is readable from elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Elrivio
{
    public partial class FormHeater : FormChild
    {
        /// <summary>
        /// Set only by xCheckBoxManual_Click; every other caller can only read it.
        /// </summary>
        public static bool Manual { get; private set; }
        /// <summary>
        /// The five history lists are kept parallel: each status update adds one value to all five
        /// and trims all five together, so they stay the same length.
        /// </summary>
        List<double> _graphSetpoint = new List<double>();
        List<double> _graphPower = new List<double>();
        List<double> _graphCoil = new List<double>();
        List<double> _graphTemperature = new List<double>();
        List<double> _graphPID = new List<double>();

        public FormHeater()
        {
            InitializeComponent();
            Lng.ParentAdd(this, components);
            // When App.IsLng is false, construction ends after registering with Lng. The icons,
            // integer inputs, graph setup and the StatusUpdated subscription are then all skipped.
            if (!App.IsLng)
                return;
            Help.Subscribe(this);
            Icon = Res.CreateIcon("Forms.heater.ico");
            xButtonClear.Image = Res.GetImage("Buttons.cancel.ico");
            xButtonSave.Image = Res.GetImage("Buttons.export.ico");
            xLabelTemperature.Font = new Font(xLabelTemperature.Font.FontFamily, xLabelTemperature.Font.Size * 3);
            xTextBoxSetpoint.SetInt();
            xTextBoxPower.SetInt();
            xTextBoxSpeed.SetInt();
            xGraph.DefaultZoom = new PointF(3600, 1100);
            xGraph.TimeX = true;
            RedrawGraph();
            // Non-administrators see only the readout labels; every input, the graph and its
            // buttons stay hidden for them.
            xTextBoxSetpoint.Visible = xButtonSetpoint.Visible = xTextBoxSpeed.Visible = xButtonSpeed.Visible =
                xCheckBoxManual.Visible = xGraph.Visible = xButtonClear.Visible = xButtonSave.Visible = User.IsAdministrator;
            ElrivioCom.StatusUpdated += ElrivioCom_StatusUpdated;
        }

        private void ElrivioCom_StatusUpdated()
        {
            xLabelTemperature.Text = "{0:0.0}".F(Heater.AverageTemperature);
            xLabelTemperature.Tooltip = "{0:0.0}{1}".F(Heater.Temperature, Msg.Units.Degree);
            // The over-1100 check is tested before IsStable. For example, an average of 1105 shows
            // red even while the heater reports stable.
            xLabelTemperature.ForeColor = Heater.AverageTemperature > 1100 ? Color.Red :
                Heater.IsStable ? Color.Green : SystemColors.ControlText;
            xLabelPowerValue.Text = ElrivioCom.Heater.ToString();
            xLabelSpeedValue.Text = Heater.Speed.ToString();
            xLabelPowerValue.ForeColor = Heater.LimiterError ? Color.Red : SystemColors.ControlText;
            xLabelSlopeValue.Text = "{0:0.0}".F(Heater.Slope);
            // These diagnostic rows are shown only when the configuration is not Zelio.
            xLabelTref.Visible = xLabelTrefValue.Visible = xLabelFtc.Visible = xLabelFtcValue.Visible = xLabelCtc.Visible = xLabelCtcValue.Visible =
                xLabelMode.Visible = xLabelModeValue.Visible = xLabelP.Visible = xLabelPValue.Visible = xLabelI.Visible = xLabelIValue.Visible =
                    xLabelD.Visible = xLabelDValue.Visible = !Config.Instance.IsZelio;
            xLabelTrefValue.Text = "{0:0.0}".F(ElrivioCom.TRef);
            xLabelTrefValue.Tooltip = "{0:0.###}{1}".F(ElrivioCom.TRefV, Msg.Units.V, Heater.Slope);
            xLabelFtcValue.Text = "{0:0.0}".F(ElrivioCom.TCouple);
            xLabelFtcValue.Tooltip = "{0:0.0}{1} {2:0.0}{3}".F(ElrivioCom.TCoupleV, Msg.Units.V, ElrivioCom.TCoupleRaw, Msg.Units.Degree);
            xLabelCtcValue.Text = "{0:0.0}".F(ElrivioCom.TCoupleCoil);
            xLabelCtcValue.Tooltip = "{0:0.0}{1} ({2:0.0}{3})".F(ElrivioCom.TCoupleCoilV, Msg.Units.V, Heater.SlopeTcc, Msg.Units.DegPerMinute);
            xLabelModeValue.Tooltip = Heater.Info;

            xLabelSetpointValue.Text = Heater.SetPoint.ToString();
            xLabelSpeedValue.Text = Heater.Speed.ToString();
            xLabelPower.Visible = xLabelPowerValue.Visible = true;
            xLabelModeValue.Text = Heater.Heating ? Msg.Heater.Heating : Msg.Heater.Regulating;
            xLabelPValue.Text = "{0:0.####}".F(Heater.P);
            xLabelIValue.Text = "{0:0.####}".F(Heater.I);
            xLabelDValue.Text = "{0:0.####}".F(Heater.D);

            // The coil series is stored as TCoupleCoil plus TRef. For example, a coil reading of
            // 20 with TRef 25 is plotted as 45.
            _graphSetpoint.Add(Heater.PIDSetpoint);
            _graphPower.Add(ElrivioCom.Heater);
            _graphCoil.Add(ElrivioCom.TCoupleCoil + ElrivioCom.TRef);
            _graphTemperature.Add(Heater.Temperature);
            _graphPID.Add(Heater.PIDTemperature);
            // The limit is HeaterGraph * 2 + 1 samples; with HeaterGraph 100 the list reaches 202,
            // and the oldest entry is dropped to return it to 201. Only one entry is removed per
            // update, so the length holds steady once the limit is reached.
            if (_graphSetpoint.Count > Config.Instance.HeaterGraph * 2 + 1)
            {
                _graphSetpoint.RemoveAt(0);
                _graphPower.RemoveAt(0);
                _graphCoil.RemoveAt(0);
                _graphTemperature.RemoveAt(0);
                _graphPID.RemoveAt(0);
            }
            RedrawGraph();
        }

        /// <summary>
        /// Tips and figures are added in the same order and colours, so the legend lines up with
        /// the plots. In Zelio mode only setpoint and temperature remain.
        /// </summary>
        void RedrawGraph()
        {
            xGraph.NameX = Msg.Graph.Ort.Time;
            xGraph.NameY = Msg.Graph.Ort.Temperature + "\n" + Msg.Graph.Ort.Power;
            List<XGraph.Tip> tips = new List<XGraph.Tip>();
            tips.Add(new XGraph.Tip(Msg.Graph.Tip.Setpoint, Color.Green));
            if (!Config.Instance.IsZelio)
            {
                tips.Add(new XGraph.Tip(Msg.Graph.Tip.Power, Color.Red));
                tips.Add(new XGraph.Tip(Msg.Graph.Tip.PID, Color.Gray));
                tips.Add(new XGraph.Tip(Msg.Graph.Tip.TemperatureCoil, Color.Blue));
            }
            tips.Add(new XGraph.Tip(Msg.Graph.Tip.Temperature, Color.Black));
            xGraph.Tips = tips.ToArray();
            List<XGraph.Figure> figures = new List<XGraph.Figure>();
            figures.Add(new XGraph.FigurePlot(_graphSetpoint, Color.Green, 0.5, 0, 1, true));
            if (!Config.Instance.IsZelio)
            {
                figures.Add(new XGraph.FigurePlot(_graphPower, Color.Red, 0.5, 0, 2, true));
                figures.Add(new XGraph.FigurePlot(_graphPID, Color.Gray, 0.5, 0, 1, true));
                figures.Add(new XGraph.FigurePlot(_graphCoil, Color.Blue, 0.5, 0, 1, true));
            }
            figures.Add(new XGraph.FigurePlot(_graphTemperature, Color.Black, 0.5, 0, 2, true));
            xGraph.Figures = figures.ToArray();
            xGraph.Invalidate();
        }

        /// <summary>
        /// Checking the box shows a message first. The Manual flag, the power box and the power
        /// button are then all switched to match the check state.
        /// </summary>
        private void xCheckBoxManual_Click(object sender, EventArgs e)
        {
            if (xCheckBoxManual.Checked)
                FormMsg.Show(Msg.FormHeater.Manual);
            xTextBoxPower.Visible = xButtonPower.Visible = Manual = xCheckBoxManual.Checked;
            xCheckBoxManual.Blink(xCheckBoxManual.Checked);
        }

        /// <summary>
        /// Input that fails the integer check is ignored without any message; the same rule applies
        /// to the power and speed buttons.
        /// </summary>
        private void xButtonSetpoint_Click(object sender, EventArgs e)
        {
            if (xTextBoxSetpoint.IsIntOk)
                Heater.SetPoint = xTextBoxSetpoint.GetInt;
        }

        private void xButtonPower_Click(object sender, EventArgs e)
        {
            if (xTextBoxPower.IsIntOk)
                ElrivioCom.Heater = xTextBoxPower.GetInt;
        }

        private void xButtonSpeed_Click(object sender, EventArgs e)
        {
            if (xTextBoxSpeed.IsIntOk)
                Heater.Speed = xTextBoxSpeed.GetInt;
        }

        /// <summary>
        /// RedrawGraph is not called here; it runs again on the next status update.
        /// </summary>
        private void xButtonClear_Click(object sender, EventArgs e)
        {
            _graphSetpoint.Clear();
            _graphPower.Clear();
            _graphCoil.Clear();
            _graphTemperature.Clear();
            _graphPID.Clear();
        }

        /// <summary>
        /// Writes a timestamped header, then one numbered "Graph n" block for each FigurePlot in
        /// xGraph.Figures. Each point is written as X truncated to an integer, that integer
        /// formatted by ToTime, and Y with one decimal. Any exception is passed to Error.Log rather
        /// than shown.
        /// </summary>
        private void xButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "log";
                dialog.Filter = "{0} (*.log)|*.log|{1} (*.*)|*.*".F(Msg.File.Log, Msg.File.All);
                dialog.RestoreDirectory = true;
                dialog.FileName = "heater.log";
                dialog.InitialDirectory = App.PathLog;
                if (dialog.ShowDialog() == DialogResult.OK)
                    using (StreamWriter w = new StreamWriter(dialog.FileName))
                    {
                        w.WriteLine("HeaterLog made: " + DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss"));
                        // Counts only plot figures, in Figures order. Outside Zelio mode, Graph 1
                        // is setpoint, then power, PID, coil and temperature.
                        int ordinal = 1;
                        if (xGraph.Figures != null)
                            foreach (XGraph.Figure figure in xGraph.Figures)
                                if (figure is XGraph.FigurePlot)
                                {
                                    w.WriteLine();
                                    w.WriteLine("Graph " + ordinal++);
                                    XGraph.FigurePlot figurePlot = figure as XGraph.FigurePlot;
                                    foreach (PointF point in figurePlot.Save)
                                        w.WriteLine("{0}; {1}; {2:0.0};".F((int)point.X, ((int)point.X).ToTime(), point.Y));
                                }
                    }
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                Error.Log("FormGraph.GraphLog", ex);
            }
        }
    }
}
