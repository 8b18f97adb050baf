/*
 * Popup window kept out of the taskbar. It flashes its active state twice after creation and, when
 * activated from outside the application, has an owning FormMain redisplay its children. A 250 ms
 * timer drives the flash through ticks 1 to 4 and stops on the fifth; Sizeable maps straight onto
 * _sizing and repaints.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace Elrivio
{
    public class FormPopup : FormBase
    {
        private Timer _timerActivate = new Timer();
        private int _timerTicks;

        [DefaultValue(false)]
        public new bool ShowInTaskbar
        {
            get
            {
                return base.ShowInTaskbar;
            }
            set
            {
                base.ShowInTaskbar = value;
            }
        }

        [Description("True if window is sizeable, false if not."), DefaultValue(true)]
        public bool Sizeable { get { return _sizing; } set { _sizing = value; Invalidate(); } }

        //##Main Section

        public FormPopup()
        {
            _minimizing = false;
            ShowInTaskbar = false;

            _timerActivate.Interval = 250;
            _timerActivate.Tick += new EventHandler(TimerActivateTick);
            // In the designer the timer is not started, so nothing flashes there.
            if (!App.IsDesigner)
                _timerActivate.Start();
        }

        private void TimerActivateTick(object sender, EventArgs e)
        {
            _timerTicks++;
            // Ticks 1 and 3 draw the window inactive and ticks 2 and 4 active, so it ends active
            // after about one second; later ticks only stop the timer.
            switch (_timerTicks)
            {
                case 1:
                case 3:
                    _active = false;
                    Invalidate();
                    break;
                case 2:
                case 4:
                    _active = true;
                    Invalidate();
                    break;
                default:
                    _timerActivate.Stop();
                    break;
            }
        }

        //##Override

        protected override void OnClosing(CancelEventArgs e)
        {
            // Unlike FormChild, the close is not cancelled; only the window state is reset before
            // the base handler runs.
            WindowState = FormWindowState.Normal;
            base.OnClosing(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == Win32.WM_ACTIVATE && m.WParam.ToInt32() == Win32.WA_ACTIVE && Control.FromHandle(m.LParam) == null)
            {
                if (Owner is FormMain)
                    (Owner as FormMain).ActivateChilds();
            }
        }

        protected override void Dispose(bool disposing)
        {
            _timerActivate.Dispose();

            base.Dispose(disposing);
        }
    }
}
