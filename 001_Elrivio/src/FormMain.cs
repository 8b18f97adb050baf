/*
 * Main window that, when activated from a window outside this application, redisplays every
 * visible registered child and then activates itself, unless IgnoreActivateOnce asks it to skip
 * that one activation.
 */
using System.Windows.Forms;
using Common;

namespace Elrivio
{
    public class FormMain : FormBase
    {
        public bool IgnoreActivateOnce { get; set; }

        public FormMain()
        {
            _moving = false;
            _sizing = false;
        }

        public void ActivateChilds()
        {
            // Hiding and then showing each visible child redisplays it and raises
            // VisibilityChanged twice.
            for (int i = 0; i < FormChild.Forms.Length; i++)
                if (FormChild.Forms[i].Visible)
                {
                    FormChild.Forms[i].Visible = false;
                    FormChild.Forms[i].Visible = true;
                }
            Activate();
        }

        //##Override

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == Win32.WM_ACTIVATE && m.WParam.ToInt32() == Win32.WA_ACTIVE && Control.FromHandle(m.LParam) == null)
            {
                if (IgnoreActivateOnce)
                {
                    // The flag covers a single activation and is cleared here.
                    IgnoreActivateOnce = false;
                }
                else
                    ActivateChilds();
            }
        }
    }
}
