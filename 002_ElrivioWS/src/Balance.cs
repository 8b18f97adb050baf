using System.IO.Ports;

namespace ElrivioWS
{
    /// <summary>
    /// Balance connection settings (Config.Instance.Balance), edited by FormSettings.
    /// </summary>
    public class Balance
    {
        /// <summary>
        /// Flow control, in the order of FormSettings' combo box.
        /// </summary>
        public enum FlowControlEnum
        {
            None,
            Hardware
        }

        public string ComPort = "COM2";
        public int BaudRate = 9600;
        public Parity SetParity = Parity.Odd;
        public byte ByteSize = 7;
        public StopBits SetStopBits = StopBits.One;
        public FlowControlEnum FlowControl = FlowControlEnum.Hardware;
        public int PacketLength = 0;
        public string CommandRequest = "";
        public string CommandTare = "";
    }
}
