// Stand-in for the controller board of the instrument (inputs, outputs, heater, thermocouples, carousel motor): answers
// ElrivioCom's protocol (written at the top of 001_Elrivio/src/ElrivioCom.cs) at the far end of a pty and moves a small
// model of the instrument: carousel, lids and furnace cover travel after their outputs, the motor turns one way to the
// ordered position, the furnace heats with the heater power and cools faster when open, thermocouples are type N.
using System;
using System.IO;
using System.Threading;

namespace Stubs
{
    public static class ControllerStandIn
    {
        /// <summary>Carousel lowered (crucibles on the balance at Position).</summary>
        public static bool CarouselDown;
        /// <summary>Lids lowered (lids output off); they rest on the crucibles only in the closed furnace.</summary>
        public static bool LidsDown;
        /// <summary>Furnace cover fully closed / fully open.</summary>
        public static bool FurnaceClosed, FurnaceOpened;
        /// <summary>
        /// An instrument without the lid mechanism (Config.DeviceNoLids), set by ELRIVIO_NO_LIDS=1 in the environment: the
        /// lids output lifts no lids, and the operator lays lids by hand (BalanceStandIn.HandLids).
        /// </summary>
        public static bool NoLids = Environment.GetEnvironmentVariable("ELRIVIO_NO_LIDS") == "1";
        /// <summary>Pace of the carousel, lids, cover and motor (tests run them faster).</summary>
        public static double Speed = 1;
        /// <summary>Carousel position 1..20, 0 unknown.</summary>
        public static int Position;
        /// <summary>Furnace temperature, °C.</summary>
        public static double Temperature = 25;

        const double Ambient = 25;              // room and cold junction, °C
        const double Board = 35;                // reference sensor on the board (ElrivioCom subtracts TrefOffset 10)
        const double Gain = 109.2;              // thermocouple amplifier
        const double HeatRate = 2.5;            // °C/s at full power
        const int StepsPerPosition = 1600;
        const int StepsPerTurn = 20 * StepsPerPosition;
        const double StepsPerSecond = 3200;     // two positions a second
        const double Tick = 0.1;                // s

        static readonly object _lock = new object();
        static int _outputs, _heater, _target, _calibration = 200;
        static double _carousel, _lids, _cover;   // 0 up, 0 up, 0 closed .. 1 down, 1 up, 1 open, moving in about 1, 1, 3 s
        static double _pulse;                     // cushioning pulse left, s
        static double _coil = Ambient;
        static double _steps = 12345;             // where the carousel stands, steps after the home sensor
        static bool _homed, _busy;

        /// <summary>
        /// Serves the controller protocol at the pty until the process ends.
        /// </summary>
        public static void Run(string path)
        {
            try
            {
                new Thread(() => { while (true) { lock (_lock) Move(Tick); Thread.Sleep((int)(Tick * 1000)); } }) { IsBackground = true }.Start();
                using (var port = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                {
                    byte[] frame = new byte[12];
                    while (true)
                    {
                        Read(port, frame, 0, 1);
                        if (frame[0] != 0x01) continue;
                        Read(port, frame, 1, 1);
                        int length = frame[1] == 0x53 ? 4 : frame[1] == 0x43 ? 12 : 0;
                        if (length == 0) continue;
                        Read(port, frame, 2, length - 2);
                        if (Crc(frame, length - 2) != frame[length - 2] + (frame[length - 1] << 8)) continue;
                        byte[] reply;
                        lock (_lock) reply = frame[1] == 0x53 ? Status() : Command(frame);
                        port.Write(reply, 0, reply.Length);
                        port.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ControllerStandIn: " + ex.Message);
            }
        }

        static void Read(Stream port, byte[] buffer, int offset, int count)
        {
            for (int n; count > 0; offset += n, count -= n)
                if ((n = port.Read(buffer, offset, count)) <= 0) throw new EndOfStreamException();
        }

        static bool Out(int bit) { return (_outputs & (1 << bit)) != 0; }

        static byte[] Command(byte[] frame)
        {
            _outputs = (frame[2] << 8) + frame[3];
            _heater = (frame[4] << 8) + frame[5];
            int flags = frame[7];
            if ((flags & 2) != 0) _pulse = 0.5;
            if ((flags & 4) != 0) _busy = _homed = false;
            if ((flags & 8) != 0) _calibration = (frame[8] << 8) + frame[9];
            if (frame[6] >= 1 && frame[6] <= 20)
            {
                _target = frame[6];
                _busy = true;
            }
            Move(0);
            byte[] echo = new byte[12];
            Array.Copy(frame, echo, 12);
            return echo;
        }

        static byte[] Status()
        {
            int inputs = 1                                                    // air
                | (Out(6) || Out(7) ? 2 : 0)                                  // gas follows oxygen and nitrogen
                | (_carousel <= 0 ? 4 : 0) | (_lids >= 1 ? 8 : 0)
                | (_cover <= 0 ? 16 : 0) | (_cover >= 1 ? 32 : 0)
                | (_steps < 200 ? 64 : 0) | (_busy ? 128 : 0);
            int steps = _homed ? (int)_steps : 0;
            byte[] r = new byte[28];
            r[0] = 0x01; r[1] = 0x53; r[2] = 23;
            r[3] = 2; r[4] = 3;                                               // version 2.3
            r[5] = (byte)inputs;
            r[6] = (byte)Position;
            r[7] = (byte)(_busy ? 1 : 0);
            r[8] = (byte)(steps >> 8); r[9] = (byte)steps;
            r[12] = (byte)(_calibration >> 8); r[13] = (byte)_calibration;
            Int32(r, 14, (int)(Board / 100 * 1e6));                          // 10 mV/°C
            Int32(r, 18, Microvolts(Temperature - Ambient));
            Int32(r, 22, Microvolts(_coil - Ambient));
            ushort crc = Crc(r, 26);
            r[26] = (byte)crc; r[27] = (byte)(crc >> 8);
            return r;
        }

        /// <summary>
        /// Moves the model on by dt seconds.
        /// </summary>
        static void Move(double dt)
        {
            double mt = dt * Speed;
            _carousel = Toward(_carousel, Out(3) ? 1 : 0, mt);
            _lids = Toward(_lids, Out(4) ? 1 : 0, mt);
            // The cover lifts with cover and cushioning on (a cushioning pulse lifts it a little), and drops with cover off.
            if (Out(1) && (Out(2) || _pulse > 0)) _cover = Toward(_cover, 1, mt / 3);
            else if (!Out(1)) _cover = Toward(_cover, 0, mt / 3);
            _pulse = Math.Max(0, _pulse - mt);

            // The motor turns one way; from an unknown position it finds the home sensor first.
            if (_busy)
            {
                double step = StepsPerSecond * mt;
                if (!_homed)
                {
                    if (_steps + step >= StepsPerTurn) { _homed = true; step = _steps + step - StepsPerTurn; _steps = 0; }
                    else { _steps += step; step = 0; }
                }
                if (_homed)
                {
                    double target = (_target % 20) * StepsPerPosition + _calibration;
                    double left = ((target - _steps) % StepsPerTurn + StepsPerTurn) % StepsPerTurn;
                    if (left <= step) { _steps = target % StepsPerTurn; _busy = false; }
                    else _steps = (_steps + step) % StepsPerTurn;
                }
            }
            int position = (int)Math.Round(((_steps - _calibration) % StepsPerTurn + StepsPerTurn) % StepsPerTurn / StepsPerPosition) % 20;
            Position = _homed ? (position == 0 ? 20 : position) : 0;

            // The furnace heats with the power and loses heat to the room, faster when open, faster again with the fan.
            double power = Math.Min(_heater, 255) / 255.0;
            double tau = (_cover <= 0 ? 600 : _cover >= 1 ? 40 : 150) / (Out(5) ? 2 : 1);
            Temperature += (power * HeatRate - (Temperature - Ambient) / tau) * dt;
            _coil += (Temperature + 150 * power - _coil) / 10 * dt;

            CarouselDown = _carousel >= 1;
            LidsDown = _lids <= 0;
            FurnaceClosed = _cover <= 0;
            FurnaceOpened = _cover >= 1;
        }

        static double Toward(double value, double target, double dt)
        {
            return value < target ? Math.Min(target, value + dt) : Math.Max(target, value - dt);
        }

        /// <summary>
        /// Amplified type N thermocouple voltage for a temperature difference to the cold junction (NIST ITS-90).
        /// </summary>
        static int Microvolts(double t)
        {
            double[] c = { 0, 2.59293946010e-2, 1.57101418800e-5, 4.38256272370e-8, -2.52611697940e-10, 6.43118193390e-13,
                -1.00634715190e-15, 9.97453389920e-19, -6.08632456070e-22, 2.08492293390e-25, -3.06821961510e-29 };
            double mv = 0;
            if (t < 0) mv = 2.61591059620e-2 * t;
            else for (int i = c.Length - 1; i >= 0; i--) mv = mv * t + c[i];
            return (int)(mv * Gain * 1000);
        }

        static void Int32(byte[] data, int index, int value)
        {
            data[index] = (byte)(value >> 24); data[index + 1] = (byte)(value >> 16); data[index + 2] = (byte)(value >> 8); data[index + 3] = (byte)value;
        }

        /// <summary>
        /// Modbus CRC-16 (preset 0xFFFF, reflected polynomial 0xA001) of the first length bytes; the Zelio stand-in uses it too.
        /// </summary>
        internal static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
