/*
 * Edits one crucible's ID and group in a modal dialog and keeps the result in static fields that
 * outlive each form instance. Show fills the controls from its arguments, or from the stored ID
 * when sequential numbering is on. The OK handler copies the entered ID and group into those
 * fields. Callers then read GetGroup and GetId, and reading GetId with sequential mode on also
 * advances the stored ID for the next Show. The window's position and size are written to Config
 * as they change and restored on the next construction.
 */
using System;
using System.Windows.Forms;

namespace Elrivio
{
    public partial class FormEditId : FormPopup
    {
        public FormEditId()
        {
            InitializeComponent();
            Lng.ParentAdd(this, components);
            // When App.IsLng is false, construction stops here: no help, icons, group items or
            // stored geometry are applied.
            if (!App.IsLng)
                return;
            Help.Subscribe(this);            
            Icon = Res.CreateIcon("elrivio.ico");
            xButtonOk.Image = Res.GetImage("Buttons.ok.ico");
            xButtonCancel.Image = Res.GetImage("Buttons.cancel.ico");
            // Item index equals group number, so Show's group argument must be 0 to 9 or setting
            // SelectedIndex fails.
            for (int i = 0; i < 10; i++)
                xComboBoxGroup.Items.Add(Msg.Crucible.Group + " " + i.ToString());
            // A stored width of zero means no geometry has been saved yet, so the form is centred
            // instead.
            if (Config.Instance.FormEditIdW != 0)
            {
                Location = new System.Drawing.Point(Config.Instance.FormEditIdX, Config.Instance.FormEditIdY);
                Size = new System.Drawing.Size(Config.Instance.FormEditIdW, Config.Instance.FormEditIdH);
            }
            else
                 StartPosition = FormStartPosition.CenterScreen;
        }
        
        /// <summary>
        /// Returns the stored ID; in sequential mode it then increments the trailing digit run for
        /// the next call, e.g. "A09": numPos stops at 1, "09" parses to 9, and the stored ID
        /// becomes "A10".
        /// </summary>
        public static string GetId
        {
            get
            {
                string result = _id;
                //sequential number
                if (_sequential)
                {
                    int numPos = _id.Length;
                    for (; numPos > 0; numPos--)
                        if (_id[numPos - 1] < '0' || _id[numPos - 1] > '9')
                            break;
                    // Only runs when the ID ends in at least one digit; a parse that overflows int
                    // is caught and leaves the stored ID unchanged.
                    if (numPos < _id.Length)
                    {
                        try
                        {
                            _id = _id.Substring(0, numPos) + (int.Parse(_id.Substring(numPos, _id.Length - numPos)) + 1).ToString();
                        }
                        catch { };
                    }
                }
                return result;
            }
        }

        public static int GetGroup
        {
            get
            {
                return _group;
            }
        }

        public static DialogResult Show(int position, string id, int group)
        {
            FormEditId form = new FormEditId();
            form.TopMost = Config.Instance.FormMainTop;
            form.xLabelPositionValue.Text = position.ToString();
            // In sequential mode the caller's id is ignored in favour of the auto-advanced stored
            // one.
            form.xTextBoxId.Text = (_sequential ? _id : id);
            form.xComboBoxGroup.SelectedIndex = group;
            form.xCheckBoxSequential.Checked = _sequential;
            using (form) return form.ShowDialog(App.FormMain);
        }

        private static string _id = "";
        private static int _group = 0;
        private static bool _sequential;

        private void FormEditId_FormClosed(object sender, FormClosedEventArgs e)
        {
            Lng.ParentDelete(this);
        }

        /// <summary>
        /// Cancel skips this handler, so the stored ID and group keep their previous values.
        /// </summary>
        private void xButtonOk_Click(object sender, EventArgs e)
        {
            _id = xTextBoxId.Text;
            _group = xComboBoxGroup.SelectedIndex;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Takes effect at once, so the setting is kept even if the dialog is cancelled.
        /// </summary>
        private void xCheckBoxSequential_Click(object sender, EventArgs e)
        {
            _sequential = xCheckBoxSequential.Checked;
        }

        private void FormEditId_LocationChanged(object sender, EventArgs e)
        {
            // Minimized or maximized bounds are not saved, so only a restorable normal geometry is
            // written to Config.
            if (WindowState == FormWindowState.Normal)
            {
                Config.Instance.FormEditIdX = Left;
                Config.Instance.FormEditIdY = Top;
            }
        }

        private void FormEditId_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Config.Instance.FormEditIdW = Width;
                Config.Instance.FormEditIdH = Height;
            }
        }
    }
}
