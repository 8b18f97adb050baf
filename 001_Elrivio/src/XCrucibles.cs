/*
 * Draws a 20-position carousel as a round body with numbered crucible circles, colored from the
 * Crucibles states, and animates its turning toward the motor position given by Steps. A 50 ms
 * timer moves the drawn position forward in about ten increments and wraps at one full turn; every
 * repaint places each circle through Crucible from that position. Hovering over a circle asks
 * RequiredInfo for text and shows it as a tooltip after a 500 ms delay. A left click selects the
 * circle under the mouse, which is then drawn enlarged and pulled toward the center.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elrivio
{
    //---------------------------------------------- XCrucibles ------------------------------------------------------
    [System.ComponentModel.DesignerCategory("Code")]
    public class XCrucibles : PictureBox
    {
        public class RequiredInfoEventArgs : EventArgs
        {
            public string Info { set; get; }
        }

        /// <summary>
        /// Raised with the 1-based position under the mouse; the handler fills Info with the
        /// tooltip text.
        /// </summary>
        public delegate void RequiredInfoDelegate(int position, RequiredInfoEventArgs e);
        [System.ComponentModel.Description("Occurs when info is required")]
        public event RequiredInfoDelegate RequiredInfo;

        /// <summary>
        /// True while the position is not known; the stand below the body is then not drawn.
        /// </summary>
        bool _unknown = true;
        int _stepsNow = 0;     // Positions * StepsPerPosition + calibration
        /// <summary>
        /// Target of the animation and the amount added per rotate tick; an increment of 0 means
        /// idle.
        /// </summary>
        int _stepsNeeded = 0;
        int _stepsIncrement = 0;

        /// <summary>
        /// Position under the mouse, 0 for none; that circle is drawn 2 px larger.
        /// </summary>
        int _focus = 0;
        /// <summary>
        /// Tooltip text last returned by RequiredInfo, shown when the info timer fires.
        /// </summary>
        string _info = "";

        ToolTip _tip = new ToolTip();
        System.Windows.Forms.Timer _timerRotate = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer _timerInfo = new System.Windows.Forms.Timer();

        //------------------------------------------------------------------------------------------------------------
        //	Public properties
        //------------------------------------------------------------------------------------------------------------
        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")] public new Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        [System.ComponentModel.DefaultValue(typeof(Size), "50,50")] public new Size MinimumSize { get { return base.MinimumSize; } set { base.MinimumSize = value; } }

        public class State
        {
            public bool Allocated = false;
            public bool Sample = false;
            public bool Stable = false;
            public bool Junk = false;
        }
        /// <summary>
        /// Indexed 1..20 by position; slot 0 stays null, so the loops start at 1.
        /// </summary>
        public State[] Crucibles { private set; get; }
        public int SelectedCrucible { private set; get; }

        //------------------------------------------------------------------------------------------------------------

        public XCrucibles()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = Color.Transparent;
            MinimumSize = new Size(50, 50);

            _tip.UseAnimation = false;
            _tip.UseFading = false;

            _timerRotate.Interval = 50;
            _timerRotate.Tick += new EventHandler(TimerRotate_Tick);
            // The rotate timer runs for the control's whole life; it does nothing while no move is
            // pending.
            _timerRotate.Start();

            _timerInfo.Interval = 500;
            // The info timer is started only on hover and stops itself after one tick, which gives
            // a one-shot delay.
            _timerInfo.Tick += new EventHandler(TimerInfo_Tick);

            Clear();
        }

        /// <summary>
        /// Steps in one of the 20 positions; a full turn is 20 times this, e.g. 32000 at 1600.
        /// Config.Instance is not read in the designer.
        /// </summary>
        int StepsPerPosition { get { return App.IsDesigner || Config.Instance.DeviceMotor35 ? 1400 : 1600; } }

        public void Steps(int steps, bool unknown)
        {
            _stepsNeeded = steps;
            _unknown = unknown;

            // The distance is taken forward only, wrapping by a full turn, and split into tenths.
            // Example at 1600 per position: now 31000 and target 1000 give -30000 + 32000 = 2000,
            // and steps of 200.
            int dif = steps - _stepsNow;
            if (dif < 0) dif += 20 * StepsPerPosition;
            _stepsIncrement = dif / 10;

            Invalidate();
        }
        public void Clear()
        {
            // A fresh array drops every previous state; 21 slots let positions map directly to
            // indices 1..20.
            Crucibles = new State[21];
            for (int i = 1; i <= 20; i++) Crucibles[i] = new State();
        }
        //------------------------------------------------------------------------------------------------------------
        //	Animate
        //------------------------------------------------------------------------------------------------------------
        void TimerRotate_Tick(object sender, EventArgs e)
        {
            if (_stepsIncrement == 0) return;

            int dif = _stepsNeeded - _stepsNow;
            if (dif < 0) dif += 20 * StepsPerPosition;

            // The last step lands exactly on the target instead of overshooting, then the
            // increment is zeroed so the animation stops.
            if (dif <= _stepsIncrement)
            {
                _stepsNow = _stepsNeeded;
                _stepsIncrement = 0;
            }
            else _stepsNow += _stepsIncrement;

            // Keeps _stepsNow within one turn after it passes the wrap point.
            if (_stepsNow >= 20 * StepsPerPosition) _stepsNow -= 20 * StepsPerPosition;
            Invalidate();
        }
        void TimerInfo_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tooltip is shown only once per hover.
            _timerInfo.Stop();
            Common.ShowTooltip(this, _info, _tip);
        }
        //------------------------------------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            // Width and height minus 1 keep the outlines inside the client area; the body leaves
            // Height/20 free at the bottom, and the stand is a centered block Width/8 wide and
            // Height/6 tall at the bottom edge.
            Rectangle rClient = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            Rectangle rBody = new Rectangle(0, 0, rClient.Width - 2, rClient.Height - 2 - rClient.Height / 20);
            Rectangle rStand = new Rectangle((rClient.Width - rClient.Width / 8) / 2 - 1, rClient.Height - rClient.Height / 6 - 1, rClient.Width / 8, rClient.Height / 6);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.FillRectangle(Brushes.Transparent, rClient);

            if (!_unknown)
            {
                // A DimGray copy drawn 2 px down and right acts as a drop shadow; the body and
                // every circle use the same pattern.
                e.Graphics.FillRectangle(Brushes.DimGray, rStand.X + 2, rStand.Y + 2, rStand.Width, rStand.Height);
                using (LinearGradientBrush br = new LinearGradientBrush(rStand, Color.Gray, Color.LightGray, LinearGradientMode.ForwardDiagonal))
                {
                    e.Graphics.FillRectangle(br, rStand);
                }
                e.Graphics.DrawRectangle(Pens.Black, rStand);
            }

            e.Graphics.FillEllipse(Brushes.DimGray, rBody.X + 2, rBody.Y + 2, rBody.Width, rBody.Height);
            using (LinearGradientBrush br = new LinearGradientBrush(rBody, Color.Gray, Color.LightGray, LinearGradientMode.ForwardDiagonal))
            {
                e.Graphics.FillEllipse(br, rBody);
            }
            e.Graphics.DrawEllipse(Pens.Black, rBody);

            if (!_unknown)
            {
                // The stand outline is drawn again, dotted, over the body after the body is
                // painted.
                e.Graphics.SmoothingMode = SmoothingMode.None;
                using (Pen pen = new Pen(Brushes.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, rStand);
                }
            }

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            for (int c = 1; c <= 20; c++)
            {
                RectangleF r = Crucible(c);
                if (c == _focus)
                    r.Inflate(2, 2);

                Color clr = Color.Azure;
                // Unallocated circles are Azure; junk is red, sample light green and others sky
                // blue, with position 20 in darker green or blue.
                if (Crucibles[c].Allocated)
                    if (Crucibles[c].Junk)
                        clr = Color.Red;
                    else if (Crucibles[c].Sample)
                        clr = c == 20 ? Color.Green : Color.PaleGreen;
                    else
                        clr = c == 20 ? Color.Blue : Color.DeepSkyBlue;

                e.Graphics.FillEllipse(Brushes.DimGray, r.X + 2, r.Y + 2, r.Width, r.Height);
                using (LinearGradientBrush br = new LinearGradientBrush(r, clr, Color.White, LinearGradientMode.ForwardDiagonal))
                {
                    e.Graphics.FillEllipse(br, r);
                }
                e.Graphics.DrawEllipse(Pens.Black, r);

                string s = c.ToString();
                // A ▲ marks allocated crucibles flagged Stable.
                if (Crucibles[c].Allocated && Crucibles[c].Stable)
                    s += "▲";
                using (Font f = new Font(Font, FontStyle.Bold))
                {
                    SizeF size = e.Graphics.MeasureString(s, f);
                    e.Graphics.DrawString(s, f, Brushes.Black, r.X + (r.Width - size.Width) / 2, r.Y + (r.Height - size.Height) / 2);
                }
            }
        }
		//------------------------------------------------------------------------------------------------------------
		private RectangleF Crucible(int number)
        {
            Rectangle rClient = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            Rectangle rBody = new Rectangle(0, 0, rClient.Width - 2, rClient.Height - 2 - rClient.Height / 20);

            // Positions are π/10 (18°) apart, so 20 of them fill the circle; the offset from
            // MotorCalibration turns all circles by one position per StepsPerPosition steps.
            // Example: with _stepsNow equal to MotorCalibration, crucible 1 sits at 0.4π and
            // crucible 5 at angle 0, right of center.
            double phi = (Math.PI / 10) * (4 - (number - 1) + (_stepsNow - ElrivioCom.MotorCalibration) / (double)StepsPerPosition);
            // Centers lie on an ellipse at 9/10 of the body's half size, and each circle is a
            // tenth of the body's width and height.
            double x = (rBody.Width * 9 / 10) / 2 * Math.Cos(phi) + (rBody.Width / 2);
            double y = (rBody.Height * 9 / 10) / 2 * Math.Sin(phi) + (rBody.Height / 2);

            RectangleF r = new RectangleF((float)x - rBody.Width / 10 / 2, (float)y - rBody.Height / 10 / 2, rBody.Width / 10, rBody.Height / 10);

            if (number == SelectedCrucible)
            {
                // The selected circle moves a tenth of the way toward the body center and grows by
                // a third of its size on each side.
                r.Offset((rBody.X + rBody.Width / 2 - r.X - r.Width / 2) / 10, (rBody.Y + rBody.Height / 2 - r.Y - r.Height / 2) / 10);
                r.Inflate(r.Width / 3, r.Height / 3);
            }
            return r;
        }
        //------------------------------------------------------------------------------------------------------------
        protected override void OnMouseMove(MouseEventArgs e)
        {
            int c = 0;
            // The first circle in the order 1..20 that contains the point wins; hit tests use the
            // same geometry as painting, including the enlarged selected circle.
            for (int i = 1; i <= 20; i++)
                if (Crucible(i).Contains(e.Location)) { c = i; break; }

            if (c != _focus)
            {
                _focus = c;
                Invalidate();
                if (c != 0)
                {
                    // Without a RequiredInfo handler no tooltip is scheduled; restarting the timer
                    // resets the 500 ms delay for each new circle.
                    if (RequiredInfo != null)
                    {
                        RequiredInfoEventArgs arg = new RequiredInfoEventArgs();
                        RequiredInfo.Invoke(c, arg);
                        _info = arg.Info;
                        _timerInfo.Stop();
                        _timerInfo.Start();
                    }
                }
                else
                {
                    _timerInfo.Stop();
                    _tip.Hide(this);
                }
            }
            base.OnMouseMove(e);
        }
        //------------------------------------------------------------------------------------------------------------
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int c = 0;
                for (int i = 1; i <= 20; i++)
                    if (Crucible(i).Contains(e.Location)) { c = i; break; }

                if (c != SelectedCrucible)
                {
                    // Clicking outside every circle sets SelectedCrucible to 0, which clears the
                    // selection.
                    SelectedCrucible = c;
                    Invalidate();
                }
            }
            base.OnMouseClick(e);
        }
        //------------------------------------------------------------------------------------------------------------
        protected override void OnMouseLeave(EventArgs e)
        {
            _timerInfo.Stop();
            _tip.Hide(this);
            _focus = 0;
            Invalidate();
            base.OnMouseLeave(e);
        }
        //------------------------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The timers and the tooltip are disposed whatever the disposing flag is.
            _timerInfo.Dispose();
            _timerRotate.Dispose();
            _tip.Dispose();
            base.Dispose(disposing);
        }
    }
//---------------------------------------------- XCrucibles ------------------------------------------------------
}
