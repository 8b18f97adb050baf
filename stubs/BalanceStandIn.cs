// Stand-in for the balance: a laboratory balance on a serial line as Balance.cs talks to it (9600 baud, 7 data bits,
// odd parity, lines ending in CR LF). On its own it sends its reading every 300 ms as "+    12.3456 g  " (grams, the
// "g" only when the reading is stable); ESC T tares, ESC K..N set its stability filter, and ESC W runs the external
// calibration dialogue that Balance.cs parses ("Cal.Ext.", the 50.0000 prompt, the progress, "Cal.end").
// Its load follows ControllerStandIn: nothing while the carousel is up; with it down, the crucible at Position, its
// sample, and its lid while that rests on it: a lid hangs in the furnace cover, so it rests on its crucible only when
// lowered in the closed furnace. Every position holds a crucible and a lid.
// It also plays the operator's hand: after a tare with an empty crucible on the pan (not the reference at 20), the
// sample is poured in steps (0.3 g, then 0.1 g up to 1 g, then 0.5 g), each held 4 s, until the carousel lifts the
// crucible, so Flow's WeighingSampleWeight takes the first stable reading within the application's weights. Samples
// lose mass with the furnace temperature (moisture from 50 to 100 °C, volatiles from 200 to 900 °C) so stages can end,
// and once the furnace is back below 40 °C the hand takes away the crucibles whose samples have lost mass (they are
// empty ones again) and any lids laid by hand. On an instrument without the lid mechanism (ControllerStandIn.NoLids)
// the hand lays a lid on every crucible, or takes them all off, each time Flow opens the furnace with the lids output
// on (ExtraAddLidsPrompt, ExtraRemoveLidsPrompt).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Stubs
{
    public static class BalanceStandIn
    {
        const int Period = 300;     // ms between two lines
        const double Tau = 30;      // s, time constant of the mass loss
        static readonly string[] Calibration = Enumerable.Repeat("Cal.Ext.", 3).Concat(Enumerable.Repeat("Stat  +  50.0000 g", 6))
            .Concat(Enumerable.Repeat("Stat     50.0000 g", 6)).Concat(Enumerable.Repeat("Cal.end", 2)).ToArray();
        static readonly object _lock = new object();
        static readonly Random _random = new Random();
        static readonly double[] _crucible = new double[21], _lid = new double[21], _sample = new double[21], _poured = new double[21];
        static double _tare, _ref, _stableSeconds = 1;
        static DateTime _changed, _last = DateTime.Now, _pourNext;
        static int _pouring, _calibrationLine = Calibration.Length;
        static bool _asked;

        /// <summary>Grams laid on the pan by hand besides the crucible (a check weight; tests use it).</summary>
        public static double Hand;
        /// <summary>Lids laid by hand on the crucibles (instrument without the lid mechanism).</summary>
        public static bool HandLids;

        static BalanceStandIn()
        {
            for (int p = 1; p <= 20; p++)
            {
                _crucible[p] = 15 + p * 37 % 20 * 0.1234;
                _lid[p] = 8 + p * 13 % 20 * 0.0567;
            }
        }

        /// <summary>
        /// The hand puts grams of sample into the crucible at position (0 empties it), as when a carousel comes weighed
        /// from a weighing station; returns the empty crucible's mass (grams).
        /// </summary>
        public static double Fill(int position, double grams)
        {
            lock (_lock)
            {
                _sample[position] = _poured[position] = grams;
                return _crucible[position];
            }
        }

        /// <summary>
        /// Serves the balance at the far end of the pty at path until the process ends.
        /// </summary>
        public static void Run(string path)
        {
            try
            {
                // Two unbuffered streams: commands are read on their own thread while the readings are written here.
                var input = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                var output = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                new Thread(() => Listen(input)) { IsBackground = true }.Start();
                while (true)
                {
                    byte[] line = Encoding.ASCII.GetBytes(Next() + "\r\n");
                    output.Write(line, 0, line.Length);
                    Thread.Sleep(Period);
                }
            }
            catch (Exception ex) { Console.Error.WriteLine("BalanceStandIn: " + ex.Message); }
        }

        static void Listen(Stream input)
        {
            try
            {
                for (bool esc = false; ; )
                {
                    int b = input.ReadByte();
                    if (b < 0) { Thread.Sleep(100); continue; }
                    b &= 0x7F;
                    if (esc) Command((char)b);
                    esc = b == 27;
                }
            }
            catch (Exception ex) { Console.Error.WriteLine("BalanceStandIn: " + ex.Message); }
        }

        static void Command(char c)
        {
            lock (_lock)
            {
                var now = DateTime.Now;
                double gross = Update(now);
                int p = ControllerStandIn.Position;
                switch (c)
                {
                    case 'T':
                        _tare = gross;
                        // An empty crucible tared on the pan: the operator pours a sample into it.
                        if (ControllerStandIn.CarouselDown && p >= 1 && p <= 19 && _poured[p] == 0 && _pouring == 0)
                        {
                            _pouring = p;
                            _pourNext = now.AddSeconds(2);
                        }
                        break;
                    case 'K': case 'L': case 'M': case 'N':
                        _stableSeconds = (c - 'J') * 0.5;
                        break;
                    case 'W':
                        _calibrationLine = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// The next line the balance sends: a calibration line while calibrating, else the reading.
        /// </summary>
        static string Next()
        {
            lock (_lock)
            {
                if (_calibrationLine < Calibration.Length) return Calibration[_calibrationLine++];
                var now = DateTime.Now;
                double gross = Update(now);
                bool stable = (now - _changed).TotalSeconds >= _stableSeconds;
                double w = gross - _tare + (stable ? 0 : (_random.NextDouble() - 0.5) * 0.002);
                return string.Format(CultureInfo.InvariantCulture, "{0}{1,11:0.0000} {2}  ", w < 0 ? '-' : '+', Math.Abs(w), stable ? 'g' : ' ');
            }
        }

        /// <summary>
        /// Moves the samples and the pouring hand on to now and returns the load on the pan (grams); a change of more
        /// than 0.5 mg restarts the stability filter.
        /// </summary>
        static double Update(DateTime now)
        {
            double dt = (now - _last).TotalSeconds, t = ControllerStandIn.Temperature;
            _last = now;
            double remain = 1 - 0.08 * Ramp(t, 50, 100) - 0.35 * Ramp(t, 200, 900);
            for (int i = 1; i <= 20; i++)
            {
                double target = _poured[i] * remain;
                if (_sample[i] > target) _sample[i] = target + (_sample[i] - target) * Math.Exp(-dt / Tau);
                if (t < 40 && _sample[i] < _poured[i])
                {
                    _sample[i] = _poured[i] = 0;
                    HandLids = false;
                }
            }
            bool asked = ControllerStandIn.NoLids && ControllerStandIn.FurnaceOpened && !ControllerStandIn.LidsDown;
            if (asked && !_asked) HandLids = !HandLids;
            _asked = asked;
            bool down = ControllerStandIn.CarouselDown, lidOn = HandLids
                || !ControllerStandIn.NoLids && ControllerStandIn.LidsDown && ControllerStandIn.FurnaceClosed;
            int p = ControllerStandIn.Position;
            if (_pouring != 0 && (!down || p != _pouring)) _pouring = 0;
            if (_pouring != 0 && now >= _pourNext && _poured[p] < 10)
            {
                _sample[p] = _poured[p] += (_poured[p] == 0 ? 0.3 : _poured[p] < 1 ? 0.1 : 0.5) + _random.NextDouble() * 0.01;
                _pourNext = now.AddSeconds(4);
            }
            double gross = Hand;
            if (down && p >= 1 && p <= 20) gross += _crucible[p] + _sample[p] + (lidOn ? _lid[p] : 0);
            if (Math.Abs(gross - _ref) > 0.0005)
            {
                _ref = gross;
                _changed = now;
            }
            return gross;
        }

        static double Ramp(double t, double from, double to) { return Math.Max(0, Math.Min(1, (t - from) / (to - from))); }
    }
}
