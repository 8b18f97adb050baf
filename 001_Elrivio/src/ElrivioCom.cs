/*
 * Link to the controller board (inputs, outputs, heater power, thermocouples, carousel motor) over a serial line,
 * 19200 baud, 8 data bits, no parity, one stop bit. A background thread sends a command whenever an output, the
 * heater power or a motor order changes and reads the board's status every 500 ms; after each status it converts the
 * temperatures, then Heater.Update runs and StatusUpdated is raised on the UI thread. Every exchange is a request and
 * its reply, read synchronously with a 250 ms timeout (under Mono DataReceived is never raised).
 *
 * Protocol. Frames as Modbus RTU frames them: address 0x01, function, data, CRC-16 (Modbus polynomial 0xA001,
 * preset 0xFFFF, low byte first). Values of more than one byte are big-endian.
 *   Status  0x53 'S'  request  01 53 crc
 *                     reply    01 53 17 data[23] crc (0x17 = 23 data bytes)
 *                              0 version major, 1 version minor
 *                              2 inputs, bit 0..7: Air, Gas, Crucibles (carousel up), Lids (lids up), FurnaceClosed,
 *                                FurnaceOpened, MotorHome, MotorMove
 *                              3 motor position 1..20 (0 unknown), 4 motor flags, bit 0: busy (order not done)
 *                              5-6 motor steps after the home sensor, 7-8 motor error (signed), 9-10 motor calibration
 *                              11-14 reference sensor, 15-18 furnace thermocouple, 19-22 coil thermocouple: signed,
 *                                in microvolts; the reference sensor gives 10 mV/°C, the thermocouples come through the
 *                                board's amplifier and Heater.Couple turns them into °C above the reference; TRef is
 *                                the reference less Config.TrefOffset, and TRef + TCouple follows
 *                                Config.TemperatureCalibration
 *   Command 0x43 'C'  request  01 43 outputs[2] heater[2] target flags calibration[2] crc, reply: the request echoed
 *                              outputs, bit 0..10: Beep, Cover, Cushioning, Crucibles (carousel down), Lids (lids up),
 *                                Fan, Oxygen, Nitrogen, Cooling, Purge, Blower; the full state every time
 *                              heater: PWM power; target: motor position to move to (the motor turns one way and
 *                                finds the home sensor first when the position is unknown), 0 none
 *                              flags, done once: bit 0 beep, bit 1 cushioning pulse, bit 2 motor stop (power off,
 *                                position forgotten), bit 3 store calibration (steps from the home sensor to position 20)
 * The board is Offline until its first valid status and again after two missed ones.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Elrivio
{
    public static class ElrivioCom
    {
        const byte Address = 0x01;
        const byte FunctionStatus = 0x53;
        const byte FunctionCommand = 0x43;
        const int StatusLength = 23;
        const int FlagBeep = 1, FlagCushioning = 2, FlagMotorStop = 4, FlagCalibration = 8;

        static SerialPort _port = null;
        static Control _invoke = null;
        static Thread _thread = null;
        static volatile bool _run = false;
        static readonly AutoResetEvent _wake = new AutoResetEvent(false);
        /// <summary>
        /// Guards what the callers set and the cycle sends: outputs, heater, motor orders and flags.
        /// </summary>
        static readonly object _lock = new object();

        static bool _offline = true;
        static int _missed = 0;
        static int _counter = 0;
        static string _version = "";
        static int _inputs = 0;
        static int _outputs = 0;
        static int _heater = 0;
        static bool _commandPending = false;
        static int _flags = 0;
        static int _motorTarget = 0;
        static int _calibrationWrite = 0;
        static bool _calibrationRequested = false;
        /// <summary>
        /// Motor orders given and sent: a status read while an order was not yet sent keeps the motor values.
        /// </summary>
        static int _motorOrder = 0;
        static int _motorOrderSent = 0;
        static int _motorPosition = 0;
        static bool _motorBusy = false;
        static bool _motorPower = false;
        static int _motorSteps = 0;
        static int _motorError = 0;
        static int _motorCalibration = 0;
        static double _tRef, _tRefV, _tCouple, _tCoupleV, _tCoupleRaw, _tCoupleCoil, _tCoupleCoilV;

        public delegate void LogHandler(bool send, byte[] data);

        /// <summary>
        /// Raised on the UI thread after every status exchange (also a missed one), after Heater.Update.
        /// </summary>
        public static event MethodInvoker StatusUpdated;

        /// <summary>
        /// Raised on the UI thread when MotorCalibration has been read after CalibrationGet or CalibrationSet.
        /// </summary>
        public static event MethodInvoker CalibrationUpdated;

        /// <summary>
        /// Raised on the UI thread with every frame sent (send true) or received.
        /// </summary>
        public static event LogHandler Log;

        public static bool Offline { get { return _offline; } }
        /// <summary>
        /// Number of valid status answers since Connect.
        /// </summary>
        public static int Counter { get { return _counter; } }
        public static string Version { get { return _version; } }
        public static bool IsVersionSupported { get { return new[] { "2.1", "2.2", "2.3" }.Contains(_version); } }
        /// <summary>
        /// Set by Flow while a gas output is on without gas: the board beeps with every status.
        /// </summary>
        public static bool Warning { get; set; }

        public static bool InAir { get { return In(0); } }
        public static bool InGas { get { return In(1); } }
        public static bool InCrucibles { get { return In(2); } }
        public static bool InLids { get { return In(3); } }
        public static bool InFurnaceClosed { get { return In(4); } }
        public static bool InFurnaceOpened { get { return In(5); } }
        public static bool InMotorHome { get { return In(6); } }
        public static bool InMotorMove { get { return In(7); } }

        public static bool OutBeep { get { return Out(0); } set { Out(0, value); } }
        public static bool OutCover { get { return Out(1); } set { Out(1, value); } }
        public static bool OutCushioning { get { return Out(2); } set { Out(2, value); } }
        public static bool OutCrucibles { get { return Out(3); } set { Out(3, value); } }
        public static bool OutLids { get { return Out(4); } set { Out(4, value); } }
        public static bool OutFan { get { return Out(5); } set { Out(5, value); } }
        public static bool OutOxygen { get { return Out(6); } set { Out(6, value); } }
        public static bool OutNitrogen { get { return Out(7); } set { Out(7, value); } }
        public static bool OutCooling { get { return Out(8); } set { Out(8, value); } }
        public static bool OutPurge { get { return Out(9); } set { Out(9, value); } }
        public static bool OutBlower { get { return Out(10); } set { Out(10, value); } }

        /// <summary>
        /// Heater PWM power: what was last set.
        /// </summary>
        public static int Heater
        {
            get { return _heater; }
            set { Send(() => _heater = Math.Max(0, Math.Min(0xFFFF, value))); }
        }

        /// <summary>
        /// Temperatures (°C): TRef of the cold junction, TCouple of the furnace above TRef (calibrated), TCoupleRaw before
        /// the calibration, TCoupleCoil of the coil above TRef; with their voltages (V).
        /// </summary>
        public static double TRef { get { return _tRef; } }
        public static double TRefV { get { return _tRefV; } }
        public static double TCouple { get { return _tCouple; } }
        public static double TCoupleV { get { return _tCoupleV; } }
        public static double TCoupleRaw { get { return _tCoupleRaw; } }
        public static double TCoupleCoil { get { return _tCoupleCoil; } }
        public static double TCoupleCoilV { get { return _tCoupleCoilV; } }

        /// <summary>
        /// Gets where the carousel is (1..20, 0 unknown); sets the position to move to.
        /// </summary>
        public static int MotorPosition
        {
            get { return _motorPosition; }
            set
            {
                if (value < 1 || value > 20) return;
                Send(() => { _motorTarget = value; _motorBusy = _motorPower = true; _motorOrder++; });
            }
        }

        public static bool MotorBusy { get { return _motorBusy; } }
        public static int MotorSteps { get { return _motorSteps; } }
        public static int MotorError { get { return _motorError; } }
        public static int MotorCalibration { get { return _motorCalibration; } }

        /// <summary>
        /// Set false: stops the motor and forgets its position (the next move finds the home sensor first).
        /// </summary>
        public static bool MotorPower
        {
            get { return _motorPower; }
            set
            {
                if (value) _motorPower = true;
                else Send(() => { _flags |= FlagMotorStop; _motorTarget = 0; _motorPosition = 0; _motorBusy = _motorPower = false; _motorOrder++; });
            }
        }

        /// <summary>
        /// Connects the controller board and starts the status cycle.
        /// </summary>
        public static bool Connect(string port)
        {
            try
            {
                if (_port != null) throw new Exception("Already connected: " + _port.PortName);
                _port = new SerialPort(port, 19200, Parity.None, 8, StopBits.One);
                _port.ReadTimeout = 250;
                _port.WriteTimeout = 250;
                _port.Open();
                _offline = true;
                _missed = 0;
                _counter = 0;
                _commandPending = true; // the board gets the outputs as they are
                _run = true;
                _thread = new Thread(Cycle) { IsBackground = true, Name = "ElrivioCom" };
                _thread.Start();
                return true;
            }
            catch (Exception ex)
            {
                Error.Log(string.Format("ElrivioCom.Connect: {0}", port), ex);
                if (_port != null && !_port.IsOpen) _port = null;
                return false;
            }
        }

        /// <summary>
        /// Stops the status cycle and releases the port.
        /// </summary>
        public static void Disconnect()
        {
            _run = false;
            _wake.Set();
            if (_thread != null)
            {
                _thread.Join(2000);
                _thread = null;
            }
            if (_port != null)
            {
                _port.Close();
                _port = null;
            }
            _offline = true;
        }

        /// <summary>
        /// Sets the control through which the events are raised on the UI thread.
        /// </summary>
        public static void SetInvoke(Control control)
        {
            _invoke = control;
        }

        /// <summary>
        /// Name of a frame for the communication log.
        /// </summary>
        public static string GetMnemonic(bool send, byte[] data)
        {
            if (data == null || data.Length < 2) return "Unknown";
            switch (data[1])
            {
                case FunctionStatus: return "Status";
                case FunctionCommand: return send ? "Command" : "Command echo";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// One short beep.
        /// </summary>
        public static void Alarm()
        {
            Send(() => _flags |= FlagBeep);
        }

        /// <summary>
        /// Opens the furnace: cover and cushioning on.
        /// </summary>
        public static void FurnaceOpen()
        {
            Send(() => _outputs |= 1 << 1 | 1 << 2);
        }

        /// <summary>
        /// Closes the furnace: cover and cushioning off.
        /// </summary>
        public static void FurnaceClose()
        {
            Send(() => _outputs &= ~(1 << 1 | 1 << 2));
        }

        /// <summary>
        /// Lets the cushioning go for a moment (the cover moves a little while OutCover is on).
        /// </summary>
        public static void CushioningPulse()
        {
            Send(() => _flags |= FlagCushioning);
        }

        /// <summary>
        /// Asks for MotorCalibration; CalibrationUpdated follows.
        /// </summary>
        public static void CalibrationGet()
        {
            lock (_lock) _calibrationRequested = true;
        }

        /// <summary>
        /// Stores a new motor calibration in the board; CalibrationUpdated follows.
        /// </summary>
        public static void CalibrationSet(int value)
        {
            Send(() => { _calibrationWrite = value; _flags |= FlagCalibration; _calibrationRequested = true; _motorOrder++; });
        }

        static bool In(int bit)
        {
            return (_inputs & (1 << bit)) != 0;
        }

        static bool Out(int bit)
        {
            return (_outputs & (1 << bit)) != 0;
        }

        static void Out(int bit, bool value)
        {
            Send(() => _outputs = value ? _outputs | (1 << bit) : _outputs & ~(1 << bit));
        }

        /// <summary>
        /// Changes what the next command carries and wakes the cycle to send it.
        /// </summary>
        static void Send(Action change)
        {
            lock (_lock)
            {
                change();
                _commandPending = true;
            }
            _wake.Set();
        }

        /// <summary>
        /// Background cycle: pending commands at once, the status every 500 ms.
        /// </summary>
        static void Cycle()
        {
            Stopwatch clock = Stopwatch.StartNew();
            long next = 0;
            while (_run)
            {
                try
                {
                    if (_commandPending) Command();
                    if (clock.ElapsedMilliseconds >= next)
                    {
                        next = Math.Max(next + 500, clock.ElapsedMilliseconds);
                        Status();
                    }
                }
                catch (Exception ex)
                {
                    Error.Log("ElrivioCom.Cycle", ex);
                }
                long wait = next - clock.ElapsedMilliseconds;
                if (wait > 0) _wake.WaitOne((int)wait);
            }
        }

        /// <summary>
        /// Sends the outputs, the heater power and the pending motor orders and flags.
        /// </summary>
        static void Command()
        {
            byte[] request;
            lock (_lock)
            {
                request = Frame(FunctionCommand, (byte)(_outputs >> 8), (byte)_outputs, (byte)(_heater >> 8), (byte)_heater,
                    (byte)_motorTarget, (byte)_flags, (byte)(_calibrationWrite >> 8), (byte)_calibrationWrite);
                _commandPending = false;
                _motorTarget = _flags = 0;
                _motorOrderSent = _motorOrder;
            }
            try
            {
                byte[] reply = Exchange(request, request.Length);
                if (!reply.SequenceEqual(request)) throw new Exception("Wrong echo");
            }
            catch (Exception ex)
            {
                // The state goes again with the next command; one-shot orders are dropped (Flow repeats them).
                lock (_lock) _commandPending = true;
                if (!_offline) Error.Log("ElrivioCom.Command", ex);
            }
        }

        /// <summary>
        /// Reads the status, converts the temperatures, then runs Heater.Update and raises the events on the UI thread.
        /// </summary>
        static void Status()
        {
            int order = _motorOrder;
            bool valid = false, calibrationRead = false;
            try
            {
                byte[] r = Exchange(Frame(FunctionStatus), 5 + StatusLength);
                if (r[2] != StatusLength) throw new Exception("Wrong length");
                _version = r[3] + "." + r[4];
                _inputs = r[5];
                _tRefV = Int32(r, 14) / 1e6;
                _tCoupleV = Int32(r, 18) / 1e6;
                _tCoupleCoilV = Int32(r, 22) / 1e6;
                _tRef = _tRefV * 100 - Config.Instance.TrefOffset;
                _tCoupleRaw = Elrivio.Heater.Couple(_tCoupleV);
                _tCouple = Calibrate(_tRef + _tCoupleRaw) - _tRef;
                _tCoupleCoil = Elrivio.Heater.Couple(_tCoupleCoilV);
                lock (_lock)
                {
                    // Only a status asked after every motor order was sent tells where the motor is.
                    if (order == _motorOrder && order == _motorOrderSent)
                    {
                        _motorPosition = r[6];
                        _motorBusy = (r[7] & 1) != 0;
                        _motorSteps = (r[8] << 8) + r[9];
                        _motorError = (short)((r[10] << 8) + r[11]);
                        _motorCalibration = (r[12] << 8) + r[13];
                        calibrationRead = _calibrationRequested;
                        _calibrationRequested = false;
                    }
                }
                _counter++;
                _missed = 0;
                _offline = false;
                valid = true;
            }
            catch (Exception ex)
            {
                if (++_missed >= 2 && !_offline)
                {
                    _offline = true;
                    Error.Log("ElrivioCom.Status", ex);
                }
            }
            if (Warning) Alarm();

            Control invoke = _invoke;
            if (invoke != null && invoke.IsHandleCreated)
                invoke.BeginInvoke((MethodInvoker)delegate
                {
                    if (valid)
                        try
                        {
                            Elrivio.Heater.Update();
                        }
                        catch (Exception ex)
                        {
                            Error.Log("ElrivioCom.Heater", ex);
                        }
                    if (StatusUpdated != null) StatusUpdated();
                    if (calibrationRead && CalibrationUpdated != null) CalibrationUpdated();
                });
        }

        /// <summary>
        /// Applies Config.TemperatureCalibration: pairs of a temperature read here and the one measured by an external
        /// thermometer, joined by straight lines (0 0 before and 2000 2000 after them).
        /// </summary>
        static double Calibrate(double t)
        {
            int[] c = Config.Instance.GetTemperatureCalibration;
            int i = 2;
            while (i < c.Length - 2 && t > c[i]) i += 2;
            if (c[i] == c[i - 2]) return c[i + 1];
            return c[i - 1] + (t - c[i - 2]) * (c[i + 1] - c[i - 1]) / (c[i] - c[i - 2]);
        }

        /// <summary>
        /// Sends a request and reads a reply of the given length, checking its address, function and CRC.
        /// </summary>
        static byte[] Exchange(byte[] request, int length)
        {
            byte[] reply = new byte[length];
            _port.DiscardInBuffer();
            _port.Write(request, 0, request.Length);
            OnLog(true, request);
            Read(reply, length);
            OnLog(false, reply);
            if (reply[0] != Address || reply[1] != request[1]) throw new Exception("Wrong answer");
            if (Zelio.Crc(reply, length - 2) != reply[length - 2] + (reply[length - 1] << 8)) throw new Exception("CRC error");
            return reply;
        }

        /// <summary>
        /// Reads count bytes, each read waiting at most ReadTimeout.
        /// </summary>
        static void Read(byte[] buffer, int count)
        {
            Stopwatch timeout = Stopwatch.StartNew();
            for (int i = 0; i < count; i += _port.Read(buffer, i, count - i))
                if (timeout.ElapsedMilliseconds > _port.ReadTimeout) throw new Exception("Reading timeout");
        }

        static void OnLog(bool send, byte[] data)
        {
            Control invoke = _invoke;
            if (Log != null && invoke != null && invoke.IsHandleCreated) invoke.BeginInvoke(Log, send, data);
        }

        static byte[] Frame(byte function, params byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = Address;
            frame[1] = function;
            data.CopyTo(frame, 2);
            ushort crc = Zelio.Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        static int Int32(byte[] data, int index)
        {
            return (data[index] << 24) + (data[index + 1] << 16) + (data[index + 2] << 8) + data[index + 3];
        }
    }
}
