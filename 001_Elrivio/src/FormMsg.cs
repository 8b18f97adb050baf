/*
 * Shows a modal message with one to three localized buttons chosen from a MessageBoxButtons value.
 * Show(message, buttons) builds a form, assigns each button its DialogResult, text, tooltip and
 * optional image through ButtonInit, and caps the label size before sizing the window. The
 * single-argument Show always uses an OK button and routes the call onto the main form's UI thread
 * when needed. The OK and Cancel images live in static fields that every constructor reloads, and
 * the first button receives focus when the form appears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elrivio
{
    public partial class FormMsg: FormPopup
    {
        public FormMsg()
        {
            InitializeComponent();
            Lng.ParentAdd(this, components);
            if (!App.IsLng)
                return;
            Help.Subscribe(this);
            Icon = Res.CreateIcon("elrivio.ico");
            // These statics are read by Show right after this constructor runs, so every switch
            // case gets the images of the form being built.
            _imageOk = Res.GetImage("Buttons.ok.ico");
            _imageCancel = Res.GetImage("Buttons.cancel.ico");
        }

        public static DialogResult Show(string message, MessageBoxButtons buttons)
        {
            FormMsg form = new FormMsg();
            // All six .NET Framework 4.0 button sets are handled; xButton1 is always shown, and
            // None in the second or third slot hides that button.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    form.ButtonInit(DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore, Msg.FormMsg.Abort, Msg.FormMsg.Retry, Msg.FormMsg.Ignore, null, null, null);
                    break;
                case MessageBoxButtons.OK:
                    form.ButtonInit(DialogResult.OK, DialogResult.None, DialogResult.None, Msg.FormMsg.Ok, null, null, _imageOk, null, null);
                    break;
                case MessageBoxButtons.OKCancel:
                    form.ButtonInit(DialogResult.OK, DialogResult.Cancel, DialogResult.None, Msg.FormMsg.Ok, Msg.FormMsg.Cancel, null, _imageOk, _imageCancel, null);
                    break;
                case MessageBoxButtons.RetryCancel:
                    form.ButtonInit(DialogResult.Retry, DialogResult.Cancel, DialogResult.None, Msg.FormMsg.Retry, Msg.FormMsg.Cancel, null, null, _imageCancel, null);
                    break;
                case MessageBoxButtons.YesNo:
                    form.ButtonInit(DialogResult.Yes, DialogResult.No, DialogResult.None, Msg.FormMsg.Yes, Msg.FormMsg.No, null, null, null, null);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    form.ButtonInit(DialogResult.Yes, DialogResult.No, DialogResult.Cancel, Msg.FormMsg.Yes, Msg.FormMsg.No, Msg.FormMsg.Cancel, null, null, _imageCancel);
                    break;
            }
            System.Drawing.Rectangle rectangle = Screen.GetWorkingArea(App.FormMain);
            //Workaround: limit the form size on the maximum message length
            form.labelInfo.MaximumSize = new System.Drawing.Size(rectangle.Width / 2, rectangle.Height * 9 / 10);
            form.labelInfo.Text = message;
            // Sizes the window from the auto-sized panel: its width plus a left margin on both
            // sides, and its height plus its top offset plus 3 pixels, e.g. 225x100 at (6,23)
            // gives 237x126.
            form.ClientSize = new System.Drawing.Size(form.xTableLayoutPanel.Width + form.xTableLayoutPanel.Left * 2, form.xTableLayoutPanel.Height + form.xTableLayoutPanel.Top + 3);
             //auto calculated window size is not working, so do it manually on show            
            form.TopMost = Config.Instance.FormMainTop;
            using (form) return form.ShowDialog(App.FormMain);
        }

        public static void Show(string message)
        {
            // Off the UI thread the dialog is queued with BeginInvoke and this returns at once, so
            // the caller never waits for the user or sees the result.
            if (App.FormMain != null && App.FormMain.IsHandleCreated && App.FormMain.InvokeRequired)
                App.FormMain.BeginInvoke(new Action(() => { Show(message, MessageBoxButtons.OK); }));
            else
                Show(message, MessageBoxButtons.OK);
        }

        private static System.Drawing.Image _imageOk = null;
        private static System.Drawing.Image _imageCancel = null;

        /// <summary>
        /// Each slot's text doubles as its tooltip; a null text or image leaves that button without
        /// one.
        /// </summary>
        private void ButtonInit(DialogResult result1, DialogResult result2, DialogResult result3, string text1, string text2, string text3, System.Drawing.Image image1, System.Drawing.Image image2, System.Drawing.Image image3)
        {
            xButton1.DialogResult = result1;
            xButton2.DialogResult = result2;
            xButton3.DialogResult = result3;
            xButton1.Tooltip = xButton1.Text = text1;
            xButton2.Tooltip = xButton2.Text = text2;
            xButton3.Tooltip = xButton3.Text = text3;
            xButton1.Image = image1;
            xButton2.Image = image2;
            xButton3.Image = image3;
            xButton2.Visible = result2 != DialogResult.None;
            xButton3.Visible = result3 != DialogResult.None;
        }

        private void FormMsg_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape close with Cancel even when no shown button returns Cancel,
            // as with OK or Yes/No.
            if (e.KeyCode == Keys.Escape)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void FormMsg_Shown(object sender, EventArgs e)
        {
            // With no AcceptButton set, focusing the first button lets Enter choose its result.
            xButton1.Focus();
        }

        private void FormMsg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with the Lng.ParentAdd in the constructor.
            Lng.ParentDelete(this);
        }
    }
}
