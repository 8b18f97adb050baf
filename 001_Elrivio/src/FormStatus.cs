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

            FormBalance.ShowBalance(xLabelBalanceValue);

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
