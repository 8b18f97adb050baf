/*
 * Text box that knows whether it holds free text, a double, an integer or a time, and turns red
 * whenever its text does not parse for the current mode. The Set methods choose the mode and fill
 * the text together. The Get and Is properties parse the text on each read with invariant culture,
 * and Enter moves focus to the next control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Elrivio
{
    [DesignerCategory("Code")]
    public class XTextBox : TextBox
    {
        public enum Modes
        {
            Text,
            Double,
            Int,
            Time
        }

        [Browsable(false)]
        public bool IsEmpty { get { return String.IsNullOrWhiteSpace(Text); } }
        [Browsable(false)]
        public double GetDouble
        {
            get 
            {
                double value;
                // A comma is read as the decimal point, so 3,5 gives 3.5; text that fails to parse
                // yields 0.
                double.TryParse(Text.Replace(',', '.'), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value);
                return value;
            }
        }
        [Browsable(false)]
        public bool IsDoubleOk
        {
            get
            {
                double value;
                return double.TryParse(Text.Replace(',', '.'), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value);
            }
        }
        [Browsable(false)]
        public int GetInt
        {
            get
            {
                int value;
                // Parsing is invariant and returns 0 when the text is not an integer.
                int.TryParse(Text, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out value);
                return value;
            }
        }
        [Browsable(false)]
        public bool IsIntOk
        {
            get
            {
                int value;
                return int.TryParse(Text, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out value);
            }
        }
        [Browsable(false)]
        public int GetTime
        {
            get
            {
                int time = 0;
                try
                {
                    // At most three fields are read from the right: seconds, then minutes times
                    // 60, then hours times 3600, so 1:02:03 gives 3 + 120 + 3600 = 3723. A failing
                    // field stops the sum but keeps what was already added, so x:30 gives 30 and
                    // empty text gives 0.
                    var parts = Text.Split(new char[] { ':' }, 3);
                    for (int i = 0, factor = 1; i < parts.Length; i++)
                    {
                        time += factor * int.Parse(parts[parts.Length - 1 - i]);
                        factor *= 60;
                    }
                }
                catch { }
                return time;
            }
        }
        [Browsable(false)]
        public bool IsTimeOk
        {
            get
            {
                try
                {
                    // Uses the same split as GetTime, and is valid only if every field parses, so
                    // empty text or 1:2:3:4 (whose last field is 3:4) is invalid.
                    var parts = Text.Split(new char[] { ':' }, 3);
                    for (int i = 0; i < parts.Length; i++)
                        int.Parse(parts[parts.Length - 1 - i]);
                    return true;
                }
                catch { }
                return false;
            }
        }

        private Modes _mode = Modes.Text;

        public void SetText(string value = "")
        {
            // The mode is set before Text because assigning Text runs OnTextChanged, which colours
            // the text by mode.
            _mode = Modes.Text;
            Text = value;
        }

        public void SetDouble()
        {
            _mode = Modes.Double;
            Text = "";
        }

        public void SetDouble(double value)
        {
            _mode = Modes.Double;
            Text = value.ToString(NumberFormatInfo.InvariantInfo);
        }

        public void SetDouble(double value, string format)
        {
            _mode = Modes.Double;
            Text = value.ToString(format, NumberFormatInfo.InvariantInfo);
        }

        public void SetInt()
        {
            _mode = Modes.Int;
            Text = "";
        }

        public void SetInt(int value)
        {
            _mode = Modes.Int;
            Text = value.ToString(NumberFormatInfo.InvariantInfo);
        }

        public void SetTime(int seconds)
        {
            _mode = Modes.Time;
            // Values from 3600 up format as hh:mm:ss, from 60 up as mm:ss, and below that as plain
            // seconds. For example, 3723 gives 01:02:03, 125 gives 02:05 and 45 gives 45, and
            // GetTime reads each back.
            Text = seconds >= 3600 ? String.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, (seconds % 3600) / 60, seconds % 60) :
                seconds >= 60 ? String.Format("{0:00}:{1:00}", (seconds % 3600) / 60, seconds % 60) :
                seconds.ToString();
        }

        //##Main Section

        public XTextBox()
        {
        }

        //##Override

        [DllImport("user32.dll")]
        private static extern bool HideCaret(IntPtr hWnd);

        protected override void WndProc(ref Message m)
        {
            // ignore balloon tips (EM_SHOWBALLOONTIP)
            if (m.Msg != 0x1503)
                base.WndProc(ref m);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            switch (_mode)
            {
                case Modes.Text:
                    ForeColor = SystemColors.WindowText;
                    break;
                case Modes.Double:
                    ForeColor = IsDoubleOk ? SystemColors.WindowText : Color.Red;
                    break;
                case Modes.Int:
                    ForeColor = IsIntOk ? SystemColors.WindowText : Color.Red;
                    break;
                case Modes.Time:
                    ForeColor = IsTimeOk ? SystemColors.WindowText : Color.Red;
                    break;
            }
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                Parent.SelectNextControl(this, true, true, true, true);
            }
            // Escape's key press is suppressed as well, but focus stays.
            if (e.KeyCode == Keys.Escape)
                e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // A read-only box hides its caret and skips the base handler, so no GotFocus event is
            // raised; an editable box selects all its text.
            if (ReadOnly)
            {
                HideCaret(Handle);
            }
            else
            {
                SelectAll();
                base.OnGotFocus(e);
            }
        }
    }
}
