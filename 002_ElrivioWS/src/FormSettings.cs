/*
 * Loads the general and balance connection settings from Config.Instance into the dialog's
 * controls. On Ok it validates the two numeric fields, then writes every control back into that
 * same shared config. Combo box indexes map straight onto enum values or offsets, so the item
 * order added in the constructor and the casts in buttonOk_Click must stay in step.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace ElrivioWS
{
  [DesignerCategory("Form")]
  public partial class FormSettings : FormPopup
  {
    public FormSettings()
    {
      InitializeComponent();

      Lng.FormAdd(this, components);

      Icon = Res.CreateIcon(Res.Icons.Elrivio);

      // An empty saved location means none has been recorded yet, so the dialog centers itself;
      // otherwise it reopens where it was last left.
      if (Config.Instance.FormSettingsLocation.IsEmpty) {
        StartPosition = FormStartPosition.CenterScreen;
      } else {
        Location = Config.Instance.FormSettingsLocation;
      }

      buttonOk.Image = Res.GetImage(Res.Icons.Buttons.Ok);
      buttonCancel.Image = Res.GetImage(Res.Icons.Buttons.Cancel);

      for (int i = 0; i < 20; i++) {
        comboBoxComPort.Items.Add("COM" + (i + 1));
      }

      // Items are added in the order of the System.IO.Ports.Parity values None, Odd, Even, Mark,
      // Space (0 to 4), so the selected index doubles as the enum value.
      comboBoxParity.Items.AddRange(new object[] { Msg.Balance.Settings.ParityNone, Msg.Balance.Settings.ParityOdd, Msg.Balance.Settings.ParityEven, Msg.Balance.Settings.ParityMark, Msg.Balance.Settings.ParitySpace });
      comboBoxByteSize.Items.AddRange(new object[] { 5, 6, 7, 8 });
      // Indexes 0 to 3 match StopBits None, One, Two, OnePointFive, which is why 1.5 comes last.
      comboBoxStopBits.Items.AddRange(new object[] { 0, 1, 2, "1.5" });
      comboBoxFlowControl.Items.AddRange(new object[] { Msg.Balance.Settings.FlowNone, Msg.Balance.Settings.FlowHardware });

      comboBoxComPort.Text = Config.Instance.Balance.ComPort;
      textBoxBaudRate.Text = Config.Instance.Balance.BaudRate.ToString();
      comboBoxParity.SelectedIndex = (int)Config.Instance.Balance.SetParity;
      // Byte sizes start at 5, so a stored size of 8 selects index 3.
      comboBoxByteSize.SelectedIndex = Config.Instance.Balance.ByteSize - 5;
      comboBoxStopBits.SelectedIndex = (int)Config.Instance.Balance.SetStopBits;
      comboBoxFlowControl.SelectedIndex = (int)Config.Instance.Balance.FlowControl;
      textBoxPacketLength.Text = Config.Instance.Balance.PacketLength.ToString();
      textBoxRequest.Text = Config.Instance.Balance.CommandRequest;
      textBoxTare.Text = Config.Instance.Balance.CommandTare;
      checkBoxConfirmClose.Checked = Config.Instance.ConfirmExit;
      checkBoxUseFormat.Checked = Config.Instance.UseFormat;
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
      int baudRate = 0;
      int packetLength = 0;

      // Both numbers are parsed with the invariant culture. Any failure (empty, non-numeric or
      // beyond Int32) switches to the Balance tab, selects the offending text and returns without
      // setting DialogResult, so the dialog stays open.
      try {
        baudRate = Int32.Parse(textBoxBaudRate.Text, NumberFormatInfo.InvariantInfo);
      }
      catch {
        tabControl.SelectedTab = tabPageBalance;
        textBoxBaudRate.Focus();
        textBoxBaudRate.SelectAll();
        return;

      }

      try {
        packetLength = Int32.Parse(textBoxPacketLength.Text, NumberFormatInfo.InvariantInfo);
      }
      catch {
        tabControl.SelectedTab = tabPageBalance;
        textBoxPacketLength.Focus();
        textBoxPacketLength.SelectAll();
        return;

      }

      // Nothing is written until both numbers have parsed, so a rejected Ok leaves the stored
      // settings untouched.
      Config.Instance.ConfirmExit = checkBoxConfirmClose.Checked;
      Config.Instance.UseFormat = checkBoxUseFormat.Checked;
      Config.Instance.Balance.BaudRate = baudRate;
      Config.Instance.Balance.ComPort = comboBoxComPort.Text;
      Config.Instance.Balance.SetParity = (Parity)comboBoxParity.SelectedIndex;
      Config.Instance.Balance.ByteSize = (byte)(comboBoxByteSize.SelectedIndex + 5);
      Config.Instance.Balance.SetStopBits = (StopBits)comboBoxStopBits.SelectedIndex;
      Config.Instance.Balance.FlowControl = (Balance.FlowControlEnum)comboBoxFlowControl.SelectedIndex;
      Config.Instance.Balance.PacketLength = packetLength;
      Config.Instance.Balance.CommandRequest = textBoxRequest.Text;
      Config.Instance.Balance.CommandTare = textBoxTare.Text;
      DialogResult = DialogResult.OK;
    }

    private void FormSettings_LocationChanged(object sender, EventArgs e)
    {
      // Only a normal window's position is saved, so minimizing or maximizing does not overwrite
      // the remembered location.
      if (WindowState == FormWindowState.Normal) {
        Config.Instance.FormSettingsLocation = Location;
      }
    }
  }
}
