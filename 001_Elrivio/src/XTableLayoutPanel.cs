/*
 * Table layout panel with a transparent, double-buffered background. Its OnPaint draws nothing and
 * skips the base, so no Paint event is raised.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Elrivio
{
    [DesignerCategory("Code")]
    public class XTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Redeclared so the designer treats Transparent as the default.
        /// </summary>
        [DefaultValue(typeof(Color), "Transparent")]
        public new Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

        //##Main Section

        public XTableLayoutPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            BackColor = Color.Transparent;
        }

        //##Override

        protected override void OnPaint(PaintEventArgs e)
        {
            //do nothing
        }
    }
}
