using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elrivio
{
    /// <summary>
    /// The instrument's state at a glance: controller link, balance, furnace temperature, setpoint
    /// and cover, and the current flow step with its error, refreshed on every Flow.TimerTick.
    /// </summary>
    public partial class FormStatus : FormChild
    {
        public FormStatus()
        {
            InitializeComponent();
            Lng.ParentAdd(this, components);
            if (!App.IsLng) return;
            Help.Subscribe(this);
            Icon = Res.CreateIcon("Forms.status.ico");
            Size = MinimumSize;
            Flow.TimerTick += new Flow.TimerTickDelegate(Flow_TimerTick);
        }

        void Flow_TimerTick()
        {
            xLabelControllerValue.Text = ElrivioCom.Offline ? Msg.FormBalance.Offline : ElrivioCom.Version;
            xLabelControllerValue.ForeColor = ElrivioCom.Offline ? Color.Red : Color.Green;

            xLabelBalanceValue.Tooltip = Balance.Text;
            xLabelBalanceValue.ForeColor = SystemColors.ControlText;
            switch (Balance.GetStatus)
            {
                case Balance.Status.Unknown:
                    xLabelBalanceValue.Text = Msg.FormBalance.Offline;
                    xLabelBalanceValue.ForeColor = Color.Red;
                    break;
                case Balance.Status.Blank:
                    xLabelBalanceValue.Text = "";
                    break;
                case Balance.Status.Unstable:
                    xLabelBalanceValue.Text = App.Str4(Balance.Weight);
                    break;
                case Balance.Status.Stable:
                    xLabelBalanceValue.Text = App.Str4(Balance.Weight);
                    xLabelBalanceValue.ForeColor = Color.Green;
                    break;
                case Balance.Status.NotReady:
                    xLabelBalanceValue.Text = Msg.FormBalance.NotReady;
                    xLabelBalanceValue.ForeColor = Color.Gray;
                    break;
                case Balance.Status.Error:
                    xLabelBalanceValue.Text = Msg.FormBalance.Error;
                    xLabelBalanceValue.ForeColor = Color.Red;
                    break;
                case Balance.Status.CalibrateStart:
                    xLabelBalanceValue.Text = Msg.FormBalance.CalibrateStart;
                    break;
                case Balance.Status.CalibratePrompt:
                    xLabelBalanceValue.Text = Msg.FormBalance.CalibratePrompt;
                    break;
                case Balance.Status.CalibrateProgress:
                    xLabelBalanceValue.Text = Msg.FormBalance.CalibrateProgress;
                    break;
                case Balance.Status.CalibrateEnd:
                    xLabelBalanceValue.Text = Msg.FormBalance.CalibrateEnd;
                    break;
            }

            xLabelTemperatureValue.Text = "{0:0.0}{1}".F(Heater.AverageTemperature, Msg.Units.Degree);
            xLabelTemperatureValue.ForeColor = Heater.AverageTemperature > 1100 ? Color.Red :
                Heater.IsStable ? Color.Green : SystemColors.ControlText;
            xLabelSetpointValue.Text = "{0}{1}".F(Heater.SetPoint, Msg.Units.Degree);

            // Both cover labels stay gray while the cover moves or the controller is offline.
            xLabelFurnaceClosed.ForeColor = !ElrivioCom.Offline && ElrivioCom.InFurnaceClosed ? Color.Green : Color.Gray;
            xLabelFurnaceOpened.ForeColor = !ElrivioCom.Offline && ElrivioCom.InFurnaceOpened ? Color.Green : Color.Gray;

            xLabelStepValue.Tooltip = Flow.GetFlowStep;
            xLabelStepValue.Text = Flow.GetFlowStepTime;
            xLabelStepValue.Blink(Flow.Paused);
            xLabelInfo.Text = Flow.GetFlowStepInfo;
            xLabelInfo.Blink(Flow.IsError);
        }
    }
}
