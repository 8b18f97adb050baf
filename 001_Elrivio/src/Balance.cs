/*
 * Reads a balance over a serial port, turning each received line into a status and, when the line
 * holds digits, a weight. Connect opens the port and starts a three-second UI timer that resets
 * the status to Unknown when no line arrived since the previous tick. DataReceived runs on the
 * port's event thread, or on a polling thread where that event is unavailable, and stores every
 * weight in a ten-slot ring that GetAverageWeight averages. StatusUpdated listeners run on the UI
 * thread through the control given to SetInvoke.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Elrivio
{
    public class Balance
    {
        /// <summary>
        /// Status de la balance
        /// </summary>
        public enum Status
        {
            Unknown,
            Blank,
            Unstable,
            Stable,
            NotReady,
            Error,
            CalibrateStart,
            CalibratePrompt,
            CalibrateProgress,
            CalibrateEnd
        }

        static SerialPort _port = null;
        static Control _invoke = null;
        /// <summary>
        /// Cleared by each received line and set again by each tick, so a tick that finds it still
        /// set means three seconds without data.
        /// </summary>
        static bool _timeout = true;
        static Timer _timer = null;
        /// <summary>
        /// Counts consecutive lines classified as "Stat"; any other line resets it.
        /// </summary>
        static int _notReadyCounter = 0;
        static string _text = "";
        static double _weight = 0;
        /// <summary>
        /// Next ring slot to write; wraps to 0 after the tenth.
        /// </summary>
        static int _weightsPosition = 0;
        /// <summary>
        /// Number of filled ring slots, at most ten.
        /// </summary>
        static int _weightsCount = 0;
        static double[] _weights = new double[10];
        static Status _status = Status.Unknown;

        /// <summary>
        /// Delegate, évènement pour la classe en cours
        /// </summary>
        public delegate void StatusUpdatedDelegate();

        /// <summary>
        /// Déclaration de l'évènement (difusion du message)
        /// </summary>
        public static event StatusUpdatedDelegate StatusUpdated = delegate() { };

        /// <summary>
        /// Getter du texte
        /// </summary>
        public static string Text { get { return _text; } }

        /// <summary>
        /// Getter du poids
        /// </summary>
        public static double Weight { get { return _weight; } }

        /// <summary>
        /// Renvoie la moyenne des poids enregistrés
        /// </summary>
        public static double GetAverageWeight { get { return _weightsCount == 0 ? 0 : _weights.Take(_weightsCount).Sum() / _weightsCount; } }

        /// <summary>
        /// Getter du status
        /// </summary>
        public static Status GetStatus { get { return _status; } }

        /// <summary>
        /// Renvoie true si la balance fonctionne
        /// </summary>
        public static bool IsOk { get { return _status == Status.Unstable || _status == Status.Stable; } }

        /// <summary>
        /// Renvoie true si la balance est stable
        /// </summary>
        public static bool IsStable { get { return _status == Status.Stable; } }

        /// <summary>
        /// Connexion au port de la balance.
        /// </summary>
        public static bool Connect(string port)
        {
            try
            {
                // A second Connect fails until Disconnect has run.
                if (_port != null) throw new Exception("Already connected: " + _port.PortName);
                _port = new SerialPort();
                _port.PortName = port;
                // Line settings are applied after Open.
                _port.Open();
                _port.BaudRate = 9600;
                _port.DataBits = 7;
                _port.Parity = Parity.Odd;
                _port.StopBits = StopBits.One;
                _port.DtrEnable = true;
                _port.RtsEnable = true;
                _port.Handshake = Handshake.RequestToSend;
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
                // Where setting ReceivedBytesThreshold throws NotImplementedException, a
                // background thread polls the port instead of relying on the event.
                try { _port.ReceivedBytesThreshold = 1; } catch (NotImplementedException) { new System.Threading.Thread(ReadLoop) { IsBackground = true }.Start(_port); } // Mono: no DataReceived event
                // ReadLine in DataReceived gives up after one second without a full line.
                _port.ReadTimeout = 1000;
                _port.WriteTimeout = 1000;
                _port.DataReceived += DataReceived;
                _timer = new Timer();
                _timer.Tick += Timer_Tick;
                // Forms timer, so ticks and the Unknown notification run on the UI thread.
                _timer.Interval = 3000;
                _timer.Start();
                return true;
            }
            catch (Exception ex)
            {
                Error.Log(string.Format("Balance.Connect: {0}", port), ex);
                // Disposes and forgets the port only when it failed to open, so a later Connect
                // can try again.
                if (_port != null && !_port.IsOpen) { _port.Dispose(); _port = null; }
                return false;
            }
        }

        /// <summary>
        /// Déconnexion de la balance.
        /// </summary>
        public static void Disconnect()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer = null;
            }
            if (_port != null)
            {
                _port.Close();
                _port = null;
            }
            // With Unknown status, Tare and Calibrate send nothing.
            _status = Status.Unknown;
        }

        /// <summary>
        /// Fixe l'objet a invoker.
        /// </summary>
        public static void SetInvoke(Control control)
        {
            _invoke = control;
        }

        private static void Timer_Tick(object sender, EventArgs e)
        {
            // No line was received during a whole interval, so the balance is treated as silent.
            if (_timeout)
            {
                _status = Status.Unknown;
                if (_invoke != null && _invoke.IsHandleCreated && StatusUpdated != null)
                    _invoke.BeginInvoke(StatusUpdated);
            }
            else _timeout = true;
        }

        /// <summary>
        /// Sous Mono: passe chaque ligne reçue à DataReceived tant que le port est ouvert.
        /// </summary>
        private static void ReadLoop(object port)
        {
            // Polls every 20 ms and stops when the port closes or any read throws.
            try { for (var p = (SerialPort)port; p.IsOpen; ) if (p.BytesToRead > 0) DataReceived(p, null); else System.Threading.Thread.Sleep(20); }
            catch { }
        }

        private static void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Marks the link alive for Timer_Tick before anything else, even if the line later
                // fails to parse.
                _timeout = false;
                _text = _port.ReadLine();
                // Patterns are checked in a fixed order and the first match wins, so calibration
                // markers take priority over "Err" and "Stat".
                bool done = false;
                if (!done && _text.Contains("Cal.Ext."))
                {
                    _status = Status.CalibrateStart;
                    done = true;
                }
                if (!done && (_text.Contains("Stat  +  50.0000") || _text.Contains("-  50.0000 !")))
                {
                    _status = Status.CalibratePrompt;
                    done = true;
                }
                if (!done && (_text.Contains("Stat     50.0000") || _text.Contains("50.0000 !")))
                {
                    _status = Status.CalibrateProgress;
                    done = true;
                }
                if (!done && _text.Contains("Cal.end"))
                {
                    _status = Status.CalibrateEnd;
                    done = true;
                }
                if (!done && _text.Contains("Err"))
                {
                    _status = Status.Error;
                    done = true;
                }
                if (!done && _text.Contains("Stat"))
                {
                    _notReadyCounter++;
                    if (_notReadyCounter < 30)
                        _status = Status.NotReady;
                    else
                        _status = Status.Error;
                    done = true;
                }
                else
                    _notReadyCounter = 0;
                // Digits before the first '.' build the integer part, and later digits add
                // decimals. A '-' anywhere negates the value, and other characters are ignored.
                // For example, "  -  12.345 g" gives −12.345.
                if(!done)
                {
                    // Parse text
                    double number = 0;
                    bool neg = false;
                    bool dot = false;
                    double mul = 0.1;
                    for (int i = 0; i < _text.Length; i++) switch (_text[i])
                        {
                            case '-': neg = true; break;
                            case '.': dot = true; break;
                            case '0': case '1': case '2': case '3': case '4': case '5': case '6': case '7': case '8': case '9':
                                if (dot == false)
                                    number = number * 10 + _text[i] - '0';
                                else
                                {
                                    number += mul * (_text[i] - '0');
                                    mul /= 10;
                                }
                                done = true;
                                break;
                        }
                    if (neg) number *= -1;
                    _weight = number;
                    // Compute status
                    if (done)
                    {
                        // A line with digits is Stable when it contains 'g' and Unstable
                        // otherwise; with no digits the status is Blank and the weight 0.
                        if (_text.Contains("g"))
                            _status = Status.Stable;
                        else
                            _status = Status.Unstable;
                    }
                    else
                        _status = Status.Blank;
                }
                else
                    _weight = 0;
                // Status-only lines also store 0 in the ring, so they lower GetAverageWeight.
                _weights[_weightsPosition++] = _weight;
                if (_weightsCount < _weights.Length) _weightsCount++;
                if (_weightsPosition >= _weights.Length) _weightsPosition = 0;
                if (_invoke != null && _invoke.IsHandleCreated && StatusUpdated != null)
                    _invoke.BeginInvoke(StatusUpdated);
            }
            catch (Exception ex)
            {
                Error.Log("Balance.DataReceived", ex);
            }
        }

        /// <summary>
        /// Tare.
        /// </summary>
        public static void Tare()
        {
            // Sends the tare command and then, for BalanceStability 1 to 4, one extra command; any
            // other value sends none.
            if (_status != Status.Unknown)
            {
                _port.WriteLine("\x1BT");
                switch (Config.Instance.BalanceStability)
                {
                    case 1:
                        _port.WriteLine("\x1BK");
                        break;
                    case 2:
                        _port.WriteLine("\x1BL");
                        break;
                    case 3:
                        _port.WriteLine("\x1BM");
                        break;
                    case 4:
                        _port.WriteLine("\x1BN");
                        break;
                }
            }
        }

        /// <summary>
        /// Calibre la balance.
        /// </summary>
        public static void Calibrate()
        {
            // Sent only when a line has been received since the last timeout.
            if (_status != Status.Unknown) _port.WriteLine("\x1BW");
        }
    }
}
