/*
 * Combo box that defaults to a non-editable drop-down list, moves focus onward on Enter and
 * selects its text when focused.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elrivio
{
    [DesignerCategory("Code")]
    public class XComboBox : ComboBox
    {
        [DefaultValue(ComboBoxStyle.DropDownList)]
        public new ComboBoxStyle DropDownStyle { get { return base.DropDownStyle; } set { base.DropDownStyle = value; } }

        //##Main Section

        public XComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        //##Override

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The key press is suppressed and focus goes to the next tab stop, descending into
                // nested containers and wrapping at the end.
                e.SuppressKeyPress = true;
                Parent.SelectNextControl(this, true, true, true, true);
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            SelectAll();
            base.OnGotFocus(e);
        }
    }
}
