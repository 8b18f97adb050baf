/*
 * Label that shows a tooltip on hover, lightens its text while the mouse is over it and can blink
 * red. _color holds the colour set through ForeColor. After every change, ChangeColor rebuilds the
 * displayed base.ForeColor from it and from the _blink and _focus flags, and the 500 ms timer
 * toggles _blink.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using Common;

namespace Elrivio
{
    [DesignerCategory("Code")]
    public class XLabel : Label, ITooltip
    {
        private string _tooltip = "";
        private ToolTip _tip = new ToolTip();
        private Color _color;
        private bool _focus;
        private bool _blink;
        private Timer _timer = new Timer();

        /// <summary>
        /// The multiline string editor lets the designer enter tooltip text with line breaks.
        /// </summary>
        [Description("Tooltip."), DefaultValue(""),
        Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string Tooltip { get { return _tooltip; } set { _tooltip = value; } }
        [DefaultValue(true)]
        public new bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }

        //##Main Section

        public XLabel()
        {
            AutoSize = true;
            if (Type.GetType("Mono.Runtime") != null) UseCompatibleTextRendering = true;    // Mono's TextRenderer sizes a label lower than the line it draws, and then draws nothing
            // The starting colour is captured so the displayed colour can be rebuilt from it.
            _color = base.ForeColor;
            _tip.UseAnimation = false;
            _tip.UseFading = false;
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(_timer_Tick);
        }

        public void Blink(bool blink)
        {
            // Stopping also forces _blink off, so the label settles on its normal colour instead
            // of possibly staying red.
            _timer.Enabled = blink;
            if (!blink)
                _blink = false;
            ChangeColor();
        }

        private void ChangeColor()
        {
            // Blinking replaces the colour with red, and hover then mixes it halfway toward white.
            // Black becomes 127,127,127 after truncating 127.5, and red becomes 255,127,127; alpha
            // is kept.
            var color = _color;
            if (_blink)
                color = Color.Red;
            if (_focus)
            {
                double lvl = 0.5;
                var r = (255 - color.R) * lvl + color.R;
                var g = (255 - color.G) * lvl + color.G;
                var b = (255 - color.B) * lvl + color.B;
                color = Color.FromArgb(color.A, (int)r, (int)g, (int)b);
            }

            base.ForeColor = color;
        }

        //##Override

        public new Color ForeColor { get { return _color; } set { _color = value; ChangeColor(); } }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _blink = !_blink;
            ChangeColor();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _focus = true;
            ChangeColor();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            Common.ShowTooltip(this, _tooltip, _tip);
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _focus = false;
            ChangeColor();
            _tip.Hide(this);
            base.OnMouseLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            _timer.Dispose();
            _tip.Dispose();

            base.Dispose(disposing);
        }
    }
}
