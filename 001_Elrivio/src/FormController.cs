/*
 * Shows the controller's digital inputs and outputs, lets administrators switch outputs and move
 * the furnace cover, and keeps a rolling log of exchanged frames. ElrivioCom raises StatusUpdated,
 * whose handler copies every input and output flag into the check boxes, and Log, whose handler
 * formats each frame into the list box. Output check boxes have AutoCheck off, so a click only
 * writes the inverted state to ElrivioCom; the box itself changes only when StatusUpdated sets it.
 * Log options are loaded from Config in the constructor and written back each time a menu item is
 * toggled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elrivio
{
    public partial class FormController : FormChild
    {
        public FormController()
        {
            InitializeComponent();
            Lng.ParentAdd(this, components);

            // When App.IsLng is false the constructor stops here, so the form gets no icons, no
            // ElrivioCom subscriptions, no access restriction and no saved log options.
            if (!App.IsLng) return;
            Help.Subscribe(this);
            Icon = Res.CreateIcon("Forms.controller.ico");
            xButtonFurnaceOpen.Image = Res.GetImage("Buttons.furnace.open.ico");
            xButtonFurnaceClose.Image = Res.GetImage("Buttons.furnace.close.ico");

            ElrivioCom.StatusUpdated += ElrivioCom_StatusUpdated;
            ElrivioCom.Log += ElrivioCom_Log;

            // Starts the form at its minimum size, 212 by 242.
            Size = MinimumSize;
            xLabelVersionValue.Tooltip = "{0}\n{1}".F(Msg.FormController.SupportedVersions, "2.1 2.2 2.3");

            // The input boxes are greyed because they only display controller state and are never
            // clicked through to ElrivioCom.
            xCheckBoxInMotorHome.ForeColor = xCheckBoxInMotorMove.ForeColor 
                = xCheckBoxInFurnaceOpened.ForeColor = xCheckBoxInFurnaceClosed.ForeColor 
                = xCheckBoxInLids.ForeColor = xCheckBoxInCarousel.ForeColor 
                = xCheckBoxInGas.ForeColor = xCheckBoxInAir.ForeColor = Color.Gray;

            // Non-administrators lose the cover buttons, and every output box is disabled, so it
            // can change only through status updates.
            if (!User.IsAdministrator)
            {
                xButtonFurnaceOpen.Visible = xButtonFurnaceClose.Visible = xButtonFurnaceCushioning.Visible = false;
                xCheckBoxOutBeep.Enabled = xCheckBoxOutBlower.Enabled = xCheckBoxOutCarousel.Enabled
                    = xCheckBoxOutCooling.Enabled = xCheckBoxOutFan.Enabled = xCheckBoxOutFurnaceCover.Enabled
                    = xCheckBoxOutFurnaceCushioning.Enabled = xCheckBoxOutLids.Enabled = xCheckBoxOutNitrogen.Enabled
                    = xCheckBoxOutOxygen.Enabled = xCheckBoxOutPurge.Enabled = false;
            }

            enableLoggingToolStripMenuItem.Checked = Config.Instance.FormControllerLogEnabled;
            filterToolStripMenuItem.Checked = Config.Instance.FormControllerLogFilterStatus;
            autoscrollToolStripMenuItem.Checked = Config.Instance.FormControllerLogAutoScroll;
        }

        /// <summary>
        /// Both header labels blink on trouble: Version when ElrivioCom reports an unsupported
        /// version, Counter when it is offline.
        /// </summary>
        private void ElrivioCom_StatusUpdated()
        {
            xLabelVersionValue.Text = ElrivioCom.Version;
            xLabelCounterValue.Text = ElrivioCom.Counter.ToString();
            xLabelVersion.Blink(!ElrivioCom.IsVersionSupported);
            xLabelCounter.Blink(ElrivioCom.Offline);

            xCheckBoxInAir.Checked = ElrivioCom.InAir;
            xCheckBoxInGas.Checked = ElrivioCom.InGas;
            // The carousel boxes are fed by the Crucibles properties, both for input and output.
            xCheckBoxInCarousel.Checked = ElrivioCom.InCrucibles;
            xCheckBoxInLids.Checked = ElrivioCom.InLids;
            xCheckBoxInFurnaceClosed.Checked = ElrivioCom.InFurnaceClosed;
            xCheckBoxInFurnaceOpened.Checked = ElrivioCom.InFurnaceOpened;
            xCheckBoxInMotorHome.Checked = ElrivioCom.InMotorHome;
            xCheckBoxInMotorMove.Checked = ElrivioCom.InMotorMove;

            xCheckBoxOutBeep.Checked = ElrivioCom.OutBeep;
            xCheckBoxOutFurnaceCover.Checked = ElrivioCom.OutCover;
            xCheckBoxOutFurnaceCushioning.Checked = ElrivioCom.OutCushioning;
            xCheckBoxOutCarousel.Checked = ElrivioCom.OutCrucibles;
            xCheckBoxOutLids.Checked = ElrivioCom.OutLids;
            xCheckBoxOutFan.Checked = ElrivioCom.OutFan;
            xCheckBoxOutOxygen.Checked = ElrivioCom.OutOxygen;
            xCheckBoxOutNitrogen.Checked = ElrivioCom.OutNitrogen;
            xCheckBoxOutCooling.Checked = ElrivioCom.OutCooling;
            xCheckBoxOutPurge.Checked = ElrivioCom.OutPurge;
            xCheckBoxOutBlower.Checked = ElrivioCom.OutBlower;
        }

        private void ElrivioCom_Log(bool send, byte[] data)
        {
            if (enableLoggingToolStripMenuItem.Checked)
            {
                // The status filter tests only the direction prefix and mnemonic, before any hex
                // is appended, so a matching frame is dropped without being formatted; "tatus"
                // matches both "Status" and "status".
                string s = (send ? ">> " : "<< ") + ElrivioCom.GetMnemonic(send, data) + " { ";
                if (filterToolStripMenuItem.Checked && s.Contains("tatus")) return; 

                // Each byte becomes two uppercase hex digits: 10 gives "A", padded to "0A". A sent
                // frame {0x01, 0xFF} with mnemonic M ends up as ">> M { 01 FF }".
                for (int i = 0; i < data.Length; i++) s += data[i].ToString("X").PadLeft(2, '0') + " ";
                s += "}";

                listBoxLog.Items.Add(s);
                // Keeps at most 1000 lines: adding the 1001st removes the oldest.
                if (listBoxLog.Items.Count > 1000) listBoxLog.Items.RemoveAt(0);
                if (autoscrollToolStripMenuItem.Checked) listBoxLog.SelectedIndex = listBoxLog.Items.Count - 1;
            }
        }

        private void xButtonFurnaceOpen_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when ElrivioCom.Heater is above zero and
            // Heater.Temperature exceeds 100; short-circuiting skips the dialog otherwise, and
            // anything but OK aborts the open.
            if (ElrivioCom.Heater > 0 && Heater.Temperature > 100 && FormMsg.Show(Msg.FormController.FurnaceOpen, MessageBoxButtons.OKCancel)
                != System.Windows.Forms.DialogResult.OK) return;

            ElrivioCom.FurnaceOpen();
        }

        private void xButtonFurnaceClose_Click(object sender, EventArgs e)
        {
            ElrivioCom.FurnaceClose();
        }

        private void xButtonFurnaceCushioning_Click(object sender, EventArgs e)
        {
            ElrivioCom.CushioningPulse();
        }

        private void xCheckBoxOutBeep_Click(object sender, EventArgs e)
        {
            // With AutoCheck off the box still shows the old state during the click, so negating
            // it gives the requested new state.
            ElrivioCom.OutBeep = !xCheckBoxOutBeep.Checked;
        }

        private void xCheckBoxOutFurnaceCover_Click(object sender, EventArgs e)
        {
            // The confirmation applies only when the box is unchecked, meaning the click asks to
            // open the cover, and ElrivioCom.Heater is above zero; unlike the Open button there is
            // no temperature test.
            if (!xCheckBoxOutFurnaceCover.Checked && ElrivioCom.Heater > 0 && FormMsg.Show(Msg.FormController.FurnaceOpen, MessageBoxButtons.OKCancel)
                != System.Windows.Forms.DialogResult.OK) return;

            ElrivioCom.OutCover = !xCheckBoxOutFurnaceCover.Checked;
        }

        private void xCheckBoxOutFurnaceCushioning_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutCushioning = !xCheckBoxOutFurnaceCushioning.Checked;
        }

        private void xCheckBoxOutCarousel_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutCrucibles = !xCheckBoxOutCarousel.Checked;
        }

        private void xCheckBoxOutLids_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutLids = !xCheckBoxOutLids.Checked;
        }

        private void xCheckBoxOutFan_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutFan = !xCheckBoxOutFan.Checked;
        }

        private void xCheckBoxOutOxygen_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutOxygen = !xCheckBoxOutOxygen.Checked;
        }

        private void xCheckBoxOutNitrogen_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutNitrogen = !xCheckBoxOutNitrogen.Checked;
        }

        private void xCheckBoxOutCooling_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutCooling = !xCheckBoxOutCooling.Checked;
        }

        private void xCheckBoxOutPurge_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutPurge = !xCheckBoxOutPurge.Checked;
        }

        private void xCheckBoxOutBlower_Click(object sender, EventArgs e)
        {
            ElrivioCom.OutBlower = !xCheckBoxOutBlower.Checked;
        }

        private void enableLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the menu check and stores the new value in Config in one assignment chain, so
            // the saved option always matches the menu.
            Config.Instance.FormControllerLogEnabled = enableLoggingToolStripMenuItem.Checked = !enableLoggingToolStripMenuItem.Checked;
        }

        private void autoscrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Config.Instance.FormControllerLogAutoScroll = autoscrollToolStripMenuItem.Checked = !autoscrollToolStripMenuItem.Checked;
        }

        private void filterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Config.Instance.FormControllerLogFilterStatus = filterToolStripMenuItem.Checked = !filterToolStripMenuItem.Checked;
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBoxLog.Items.Clear();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.DefaultExt = "log";
                // The first filter entry limits the dialog to .log files; the second shows all
                // files.
                dlg.Filter = string.Format("{0} (*.log)|*.log|{1} (*.*)|*.*", Msg.File.Log, Msg.File.All);
                dlg.RestoreDirectory = true;
                dlg.FileName = "controller.log";
                dlg.InitialDirectory = App.PathLog;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    using (System.IO.StreamWriter w = new System.IO.StreamWriter(dlg.FileName))
                    {
                        // The file starts with a timestamp line, followed by each log line in list
                        // order, oldest first.
                        w.WriteLine("ControllerLog made: " + DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss"));
                        for (int i = 0; i < listBoxLog.Items.Count; i++) w.WriteLine(listBoxLog.Items[i].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while showing the dialog or writing the file is passed to Error.Log
                // under this key instead of leaving the handler.
                Error.Log("FormController.ControllerLog", ex);
            }
        }
    }
}
