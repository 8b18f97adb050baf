/*
 * A small child window shows the current flow step, its elapsed time and a status message,
 * refreshed on every Flow.TimerTick, and offers up to three action buttons. Static WantAction*
 * methods, called from elsewhere, reach the single open window through _instance and set the
 * button mode, texts and images. A click clears the buttons and records its number in
 * ButtonPressed for polling. In OneTimeout60 mode the tick handler counts down and clicks the
 * first button itself.
 */
using System;
using System.Windows.Forms;

namespace Elrivio
{
	public class FormFlow : FormChild
    {
        #region Flow window

        public enum ButtonsMode
        {
            None,
            One,
            Two,
            OneTimeout60
        }

        /// <summary>
        /// Set by the constructor; every static method dereferences it, so they may only be called
        /// once a FormFlow exists.
        /// </summary>
        static FormFlow _instance = null;
        
        /// <summary>
        /// Countdown in timer ticks for OneTimeout60; the label shows half of it.
        /// </summary>
        int _countdown = 0;
        string _button1;
        
        public ButtonsMode _mode = ButtonsMode.None;

        public static int ButtonPressed { get; private set; }

        public static void WantNoAction()
        {
            WantAction(ButtonsMode.None);
        }
        public static void WantActionOne(string button1)
        {
            WantAction(ButtonsMode.One, button1, "Buttons.green.ico");
        }
        public static void WantActionOne(string button1, string image1)
        {
            WantAction(ButtonsMode.One, button1, image1);
        }
        public static void WantActionTwo(string button1, string button2)
        {
            WantAction(ButtonsMode.Two, button1, "Buttons.green.ico", button2, "Buttons.red.ico");
        }
        public static void WantActionTwo(string button1, string image1, string button2, string image2)
        {
            WantAction(ButtonsMode.Two, button1, image1, button2, image2);
        }
        public static void WantActionOne60(string button1)
        {
            WantAction(ButtonsMode.OneTimeout60, button1, "Buttons.green.ico");
        }
        public static void WantActionThird(bool show, string button = null, string image = null)
        {
            _instance.xButton3.Text = _instance.xButton3.Tooltip = button;
            if (image != null) _instance.xButton3.Image = Res.GetImage(image);

            _instance.xButton3.Visible = show;
        }

        /// <summary>
        /// Resets ButtonPressed to 0 and then applies the mode. Only None hides the third button;
        /// the other modes leave it as WantActionThird set it. A null image keeps the button's
        /// current image.
        /// </summary>
        static void WantAction(ButtonsMode mode, string button1 = null, string image1 = null, 
            string button2 = null, string image2 = null, string button3 = null, string image3 = null)
        {
            ButtonPressed = 0;

            _instance._mode = mode;

            _instance.xButton1.Tooltip = _instance.xButton1.Text = button1;
            _instance.xButton2.Tooltip = _instance.xButton2.Text = button2;

            if (image1 != null) _instance.xButton1.Image = Res.GetImage(image1);
            if (image2 != null) _instance.xButton2.Image = Res.GetImage(image2);

            switch (mode)
            {
                case ButtonsMode.None:
                    _instance.xButton1.Visible = false;
                    _instance.xButton2.Visible = false;
                    _instance.xButton3.Visible = false;
                    break;
                case ButtonsMode.One:
                    _instance.xButton1.Visible = true;
                    _instance.xButton2.Visible = false;
                    break;
                case ButtonsMode.Two:
                    _instance.xButton1.Visible = true;
                    _instance.xButton2.Visible = true;
                    break;
                // The first button's visibility is not set here; the next tick makes it visible.
                case ButtonsMode.OneTimeout60:
                    _instance._button1 = button1;
                    // Starting at 120, the label reads 60, 60, 59, ... and the click fires on the
                    // 122nd tick, when the value before the decrement is -1.
                    _instance._countdown = 2 * 60;
                    _instance.xButton2.Visible = false;
                    break;
            }
        }
        public FormFlow()
        {
            InitializeComponent();
            _instance = this;
            Lng.ParentAdd(this, components);

			// When App.IsLng is false, nothing below runs, so there is no tick subscription and
			// the labels keep their designer text.
			if (!App.IsLng) return;

            Help.Subscribe(this);

			Icon = Res.CreateIcon("Forms.flow.ico");
            Size = MinimumSize;

            Flow.TimerTick += new Flow.TimerTickDelegate(Flow_TimerTick);

            xCheckBoxPause.Visible = User.IsAdministrator;

            // Doubles the info label's font size.
            xLabelInfo.Font = new System.Drawing.Font(xLabelInfo.Font.FontFamily, 
                2 * xLabelInfo.Font.Size);
        }

        void Flow_TimerTick()
        {
            xLabelTime.Tooltip = Flow.GetFlowStep;
            xLabelTime.Text = Flow.GetFlowStepTime;
            xLabelInfo.Text = Flow.GetFlowStepInfo;

            xLabelTime.Blink(Flow.Paused);
            xLabelInfo.Blink(Flow.IsError);

            // Once any click sets the mode to None, this block stops running and the countdown
            // ends.
            if (_mode == ButtonsMode.OneTimeout60)
            {
                xButton1.Text = string.Format("{0} ({1})", _button1, _countdown / 2);
                if (!xButton1.Visible) xButton1.Visible = true;
                if (_countdown-- < 0) xButton1.PerformClick();
            }
        }

        private void xButton1_Click(object sender, EventArgs e)
        {
            // WantNoAction resets ButtonPressed to 0, so the number must be assigned after it or
            // it would be lost.
            WantNoAction();
            ButtonPressed = 1;
        }
        private void xButton2_Click(object sender, EventArgs e)
        {
            WantNoAction();
            ButtonPressed = 2;
        }
        private void xButton3_Click(object sender, EventArgs e)
        {
            WantNoAction();
            ButtonPressed = 3;
        }

        private void xCheckBoxPause_Click(object sender, EventArgs e)
        {
			// The time label blinks on the next tick while Flow.Paused is true.
			Flow.Paused = xCheckBoxPause.Checked;
    	}

        #endregion Flow window

        #region Designer

        /// <summary>
        /// Passed to Lng.ParentAdd and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private XTableLayoutPanel xTableLayoutPanel;
        private XLabel xLabelInfo;
        private XLabel xLabelTime;
        private XCheckBox xCheckBoxPause;
        private XButton xButton1;
        private XButton xButton2;
        private XButton xButton3;

        protected override void Dispose(bool disposing)
        {
            if (disposing) Flow.TimerTick -= new Flow.TimerTickDelegate(Flow_TimerTick);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Six columns, with column 2 absorbing the spare width. The info label spans the full top
        /// row. The buttons sit right to left: 1 in column 5, 2 in column 4 and 3 in column 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.xTableLayoutPanel = new XTableLayoutPanel();
            this.xLabelInfo = new XLabel();
            this.xLabelTime = new XLabel();
            this.xCheckBoxPause = new XCheckBox();
            this.xButton1 = new XButton();
            this.xButton2 = new XButton();
            this.xButton3 = new XButton();
            this.xTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTableLayoutPanel
            // 
            this.xTableLayoutPanel.ColumnCount = 6;
            this.xTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.xTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.xTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.xTableLayoutPanel.Controls.Add(this.xLabelInfo, 0, 0);
            this.xTableLayoutPanel.Controls.Add(this.xLabelTime, 0, 1);
            this.xTableLayoutPanel.Controls.Add(this.xCheckBoxPause, 1, 1);
            this.xTableLayoutPanel.Controls.Add(this.xButton1, 5, 1);
            this.xTableLayoutPanel.Controls.Add(this.xButton2, 4, 1);
            this.xTableLayoutPanel.Controls.Add(this.xButton3, 3, 1);
            this.xTableLayoutPanel.Dock = DockStyle.Fill;
            this.xTableLayoutPanel.Location = new System.Drawing.Point(3, 23);
            this.xTableLayoutPanel.Name = "xTableLayoutPanel";
            this.xTableLayoutPanel.RowCount = 2;
            this.xTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.xTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.xTableLayoutPanel.Size = new System.Drawing.Size(303, 155);
            this.xTableLayoutPanel.TabIndex = 0;
            // 
            // xLabelInfo
            // 
            this.xLabelInfo.AutoSize = false;
            this.xTableLayoutPanel.SetColumnSpan(this.xLabelInfo, 6);
            this.xLabelInfo.Dock = DockStyle.Fill;
            this.xLabelInfo.Location = new System.Drawing.Point(0, 0);
            this.xLabelInfo.Margin = new Padding(0);
            this.xLabelInfo.Name = "xLabelInfo";
            this.xLabelInfo.Size = new System.Drawing.Size(303, 132);
            this.xLabelInfo.TabIndex = 0;
            this.xLabelInfo.Text = "#";
            // 
            // xLabelTime
            // 
            this.xLabelTime.Anchor = AnchorStyles.Left;
            this.xLabelTime.BorderStyle = BorderStyle.FixedSingle;
            this.xLabelTime.Location = new System.Drawing.Point(0, 136);
            this.xLabelTime.Margin = new Padding(0, 0, 3, 0);
            this.xLabelTime.Name = "xLabelTime";
            this.xLabelTime.Size = new System.Drawing.Size(16, 15);
            this.xLabelTime.TabIndex = 1;
            this.xLabelTime.Text = "#";
            // 
            // xCheckBoxPause
            // 
            this.xCheckBoxPause.Anchor = AnchorStyles.Left;
            this.xCheckBoxPause.AutoSize = true;
            this.xCheckBoxPause.Location = new System.Drawing.Point(19, 135);
            this.xCheckBoxPause.Margin = new Padding(0);
            this.xCheckBoxPause.Name = "xCheckBoxPause";
            this.xCheckBoxPause.Size = new System.Drawing.Size(56, 17);
            this.xCheckBoxPause.TabIndex = 0;
            this.xCheckBoxPause.Text = "Pause";
            this.xCheckBoxPause.Tooltip = "Pause automatic control";
            this.xCheckBoxPause.UseVisualStyleBackColor = true;
            this.xCheckBoxPause.Click += new EventHandler(this.xCheckBoxPause_Click);
            // 
            // xButton1
            // 
            this.xButton1.Anchor = AnchorStyles.Left;
            this.xButton1.Location = new System.Drawing.Point(228, 132);
            this.xButton1.Margin = new Padding(0);
            this.xButton1.Name = "xButton1";
            this.xButton1.Size = new System.Drawing.Size(75, 23);
            this.xButton1.TabIndex = 3;
            this.xButton1.Text = "#";
            this.xButton1.UseVisualStyleBackColor = true;
            this.xButton1.Visible = false;
            this.xButton1.Click += new EventHandler(this.xButton1_Click);
            // 
            // xButton2
            // 
            this.xButton2.Anchor = AnchorStyles.Left;
            this.xButton2.Location = new System.Drawing.Point(153, 132);
            this.xButton2.Margin = new Padding(0);
            this.xButton2.Name = "xButton2";
            this.xButton2.Size = new System.Drawing.Size(75, 23);
            this.xButton2.TabIndex = 2;
            this.xButton2.Text = "#";
            this.xButton2.UseVisualStyleBackColor = true;
            this.xButton2.Visible = false;
            this.xButton2.Click += new EventHandler(this.xButton2_Click);
            // 
            // xButton3
            // 
            this.xButton3.Anchor = AnchorStyles.Left;
            this.xButton3.Location = new System.Drawing.Point(78, 132);
            this.xButton3.Margin = new Padding(0);
            this.xButton3.Name = "xButton3";
            this.xButton3.Size = new System.Drawing.Size(75, 23);
            this.xButton3.TabIndex = 1;
            this.xButton3.Text = "#";
            this.xButton3.UseVisualStyleBackColor = true;
            this.xButton3.Visible = false;
            this.xButton3.Click += new EventHandler(this.xButton3_Click);
            // 
            // FormFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 181);
            this.Controls.Add(this.xTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(230, 80);
            this.Name = "FormFlow";
            this.Text = "Flow";
            this.xTableLayoutPanel.ResumeLayout(false);
            this.xTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
