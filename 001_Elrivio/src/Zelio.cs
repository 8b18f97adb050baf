/*
 * Talks to a temperature controller over a serial line using Modbus RTU framing. One shared
 * instance owns the port, and each reading, setpoint or ramp write runs as a background task.
 * GetStatus reads two input registers (function 0x04) into Temperature and Setpoint; SetPoint
 * (register 2, tenths of °C) and SetRamp (register 3, tenths of °C/min) each write one register
 * (function 0x06) and check the echoed reply, and Ramp keeps the ramp once it is echoed. Send
 * builds each 8-byte request and Crc checksums both directions. _dataSendLock keeps a request and
 * its reply together, and _taskCount lets Disconnect wait for queued tasks before closing the port.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

namespace Elrivio
{
  public class Zelio : IDisposable
  {
    /// <summary>
    /// Lazy creates the single instance on first access to Instance, and its default mode makes
    /// that creation thread-safe.
    /// </summary>
    private static readonly Lazy<Zelio> _instance = new Lazy<Zelio>(() => new Zelio());
    /// <summary>
    /// Null until Connect and again after Disconnect; Send and Read use it without a check, so
    /// every exchange needs a successful Connect first.
    /// </summary>
    private SerialPort _port = null;
    /// <summary>
    /// Held around each request-and-reply pair so two background tasks cannot interleave bytes on
    /// the line; Send takes it again, which Monitor allows on the same thread.
    /// </summary>
    private object _dataSendLock = new object();

    /// <summary>
    /// Set only by GetStatus tasks and cleared by Disconnect, so it stays false after Connect until
    /// the first poll succeeds.
    /// </summary>
    private bool _isConnected;
    /// <summary>
    /// Counts background tasks that have started but not finished; it is changed with Interlocked
    /// and read by Disconnect.
    /// </summary>
    private int _taskCount;

    /// <summary>
    /// Gets the current instance.
    /// </summary>
    public static Zelio Instance
    {
      get { return _instance.Value; }
    }

    /// <summary>
    /// Gets the value indicating whether temperature controller is connected or not.
    /// </summary>
    public bool IsConnected { get { return _isConnected; } }

    /// <summary>
    /// Gets COM port name.
    /// </summary>
    public string ComPort { get { return _port == null ? "" : _port.PortName; } }

    /// <summary>
    /// Gets setpoint value.
    /// </summary>
    public double Setpoint { get; private set; }

    /// <summary>
    /// Gets temperature value.
    /// </summary>
    public double Temperature { get; private set; }

    /// <summary>
    /// Gets ramp value.
    /// </summary>
    public double Ramp { get; private set; }

    /// <summary>
    /// Connects temperature controller.
    /// </summary>
    /// <param name="port">COM port name.</param>
    public bool Connect(string port)
    {
      try
      {
        // An already open port throws here, and the catch turns that into a logged failure and a
        // false result.
        if (_port != null && _port.IsOpen) throw new Exception("Already connected " + _port.PortName);

        // Initialize port
        _port = new SerialPort();
        _port.PortName = port;
        // Data bits and stop bits keep the SerialPort defaults of 8 and one.
        _port.BaudRate = 19200;
        _port.Parity = Parity.Even;
        _port.WriteTimeout = 250;
        _port.ReadTimeout = 250;

        // Connect port
        _port.Open();

        return true;
      }
      catch (Exception ex)
      {
        Error.Log("Zelio.Connect", ex);
        return false;
      }
    }

    /// <summary>
    /// Disconnects temperature controller.
    /// </summary>
    /// <param name="shutdown">Indicates before exit.</param>
    public void Disconnect(bool shutdown = false)
    {
      // The zero write is only queued as a task, so the wait below is what lets it reach the
      // controller before the port closes.
      if (shutdown) SetPoint(0.0); // zero setpoint

      // Polls every 100 ms for at most 100 rounds, which is 10 s; after that the port closes even
      // if tasks are still running.
      for (int i = 0; i < 100 && Thread.VolatileRead(ref _taskCount) > 0; i++) Thread.Sleep(100); // wait not more than 10 sec

      if (_port != null)
      {
        _port.Close();
        _port = null;
      }

      _isConnected = false;
    }

    /// <summary>
    /// Sets a temperature setpoint.
    /// </summary>
    /// <param name="setpoint">Setpoint value.</param>
    public void SetPoint(double setpoint)
    {
      // The register holds signed tenths of a degree, so 25.5 is sent as 255.
      SetData(0x0002, (ushort)(short)(setpoint * 10.0));
    }

    /// <summary>
    /// Sets a temperature ramp; Ramp takes the value once the controller has acknowledged it.
    /// </summary>
    /// <param name="ramp">Ramp value (°C/min), 0 for none.</param>
    public void SetRamp(double ramp)
    {
      // The register holds tenths of a degree per minute, as the setpoint's.
      SetData(0x0003, (ushort)(ramp * 10.0), () => Ramp = ramp);
    }

    /// <summary>
    /// Updates Setpoint and Temperature.
    /// </summary>
    public void GetStatus()
    {
      // Counted before the task starts, so a Disconnect that follows at once still waits for it.
      Interlocked.Increment(ref _taskCount);
      Task.Factory.StartNew(() =>
      {
        bool isConnected = false;
        try
        {
          // Returns null on a failed exchange; indexing it then throws, and the empty catch leaves
          // isConnected false and keeps the old values. Register 0xFFEC is read as -20, which
          // gives -2.0.
          ushort[] data = GetData(0x0000, 0x0002);
          // Actual value of temperature represented in data[0]
          Temperature = (short)data[0] / 10.0; // signed values
          // Desired value of temperature represented in data[1]
          Setpoint = (short)data[1] / 10.0;
          isConnected = true;
        }
        catch
        {
        }

        _isConnected = isConnected;

        // Reached on every path because all exceptions are caught above.
        Interlocked.Decrement(ref _taskCount);
      });
    }

    public void Dispose()
    {
      // Unlike Disconnect(true), this does not zero the setpoint.
      if (_port != null) Disconnect();
    }

    /// <summary>
    /// Sets a command.
    /// </summary>
    /// <param name="address">Commant address.</param>
    /// <param name="data">Data to send.</param>
    /// <param name="done">Run when the acknowledge is right.</param>
    private void SetData(ushort address, ushort data, Action done = null)
    {
      Interlocked.Increment(ref _taskCount);
      Task.Factory.StartNew(() =>
      {
        try
        {
          // A write-single-register reply echoes the 8-byte request, so exactly 8 bytes are read.
          byte[] buffer = new byte[8];

          // Send a command and read acknowledge
          lock (_dataSendLock)
          {
            Send(0x06, address, data); Read(ref buffer, 0, buffer.Length);
          }

          // Check acknowledge
          int crc = buffer[buffer.Length - 2] + (buffer[buffer.Length - 1] << 8);
          // The CRC travels low byte first, so it is rebuilt as buffer[6] + (buffer[7] << 8) and
          // compared with the CRC of the first 6 bytes.
          if (Crc(buffer, buffer.Length - 2) != crc) throw new Exception("CRC error");
          if (done != null) done();
        }
        catch (Exception ex)
        {
          Error.Log("Zelio.SetData", ex);
        }

        Interlocked.Decrement(ref _taskCount);
      });
    }

    /// <summary>
    /// Reads a status block.
    /// </summary>
    /// <param name="address">Command address.</param>
    /// <param name="length">Number of words to read.</param>
    /// <returns>Array of words.</returns>
    private ushort[] GetData(ushort address, ushort length)
    {
      try
      {
        const int maxLength = 270; // address, function, data length, data, crc
        // The byte count is a single byte, so a reply needs at most 3 + 255 + 2 = 260 bytes.
        byte[] buffer = new byte[maxLength];

        // Send a command and read head
        lock (_dataSendLock)
        {
          // For the two registers GetStatus asks for, the count is 4, so 6 more bytes follow, 4 of
          // data and 2 of CRC, 9 in all.
          Send(0x04, address, length); Read(ref buffer, 0, 3); Read(ref buffer, 3, buffer[2] + 2); // the third byte contains data length in bytes
        }

        // Check acknowledge
        int crc = buffer[buffer[2] + 3] + (buffer[buffer[2] + 4] << 8);
        if (Crc(buffer, buffer[2] + 3) != crc) throw new Exception("CRC error");

        // Combine value array
        ushort[] data = new ushort[buffer[2] / 2];
        // Registers are big-endian, so bytes 3 and 4 form data[0] and bytes 5 and 6 form data[1].
        for (int i = 0; i < data.Length; i++) data[i] = (ushort)((buffer[i * 2 + 3] << 8) + buffer[i * 2 + 4]);

        return data;
      }
      catch (Exception ex)
      {
        Error.Log("Zelio.GetData", ex);
        return null;
      }
    }

    /// <summary>
    /// Sends data via Modbus.
    /// </summary>
    /// <param name="function">Modbus function</param>
    /// <param name="address">Command address</param>
    /// <param name="data">Data to send</param>
    private void Send(byte function, ushort address, ushort data)
    {
      byte[] buffer = new byte[8];

      // The frame holds slave address 1, the function, the register address high then low, the
      // value or count high then low, and the CRC low then high.
      buffer[0] = 0x01;
      buffer[1] = function;
      buffer[2] = (byte)(address >> 8);
      buffer[3] = (byte)(address);
      buffer[4] = (byte)(data >> 8);
      buffer[5] = (byte)(data);
      UInt16 crc = Crc(buffer, 6);
      buffer[6] = (byte)(crc);
      buffer[7] = (byte)(crc >> 8);

      lock (_dataSendLock)
      {
        _port.Write(buffer, 0, buffer.Length);
      }
    }

    /// <summary>
    /// Reads data from the serial port.
    /// </summary>
    /// <param name="buffer">Buffer to be read.</param>
    /// <param name="start">Offset into buffer where to start saving read data.</param>
    /// <param name="count">Ammount of bytes to be read.</param>
    private void Read(ref byte[] buffer, int start, int count)
    {
      Stopwatch timeout = Stopwatch.StartNew();
      // Each pass advances by the bytes actually read, because a serial read may return fewer than
      // asked. The stopwatch is checked between reads, and each Read also throws on its own 250 ms
      // timeout.
      for (int i = start; i < start + count; i += _port.Read(buffer, i, count - (i - start)))
        if (timeout.ElapsedMilliseconds > _port.ReadTimeout) throw new Exception("Reading timeout");
    }

    /// <summary>
    /// Calculates CRC for Modbus RTU messages.
    /// </summary>
    /// <param name="data">A bytes to be used for CRC calculation.</param>
    /// <param name="length">Ammount of bytes.</param>
    /// <returns>CRC value.</returns>
    internal static UInt16 Crc(byte[] data, int length)
    {
      // Modbus CRC-16 starts from 0xFFFF and uses the reflected polynomial 0xA001, taking the low
      // bit first.
      const UInt16 CrcPreset = 0xFFFF;
      const UInt16 Polynomial = 0xA001;

      UInt16 crc = CrcPreset;

      for (int i = 0; i < length; i++)
      {
        crc = (UInt16)(crc ^ (data[i]));
        for (int j = 0; j < 8; j++)
        {
          if ((crc & 0x0001) != 0)
          {
            crc >>= 1;
            crc = (UInt16)(crc ^ Polynomial);
          }
          else
            crc >>= 1;
        }
      }
      return crc;
    }
  }
} // namespace Elrivio
