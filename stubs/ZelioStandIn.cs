// Stand-in for the Zelio temperature controller: a Modbus RTU slave (address 1) as Zelio.cs talks to it. Function 0x04
// reads input registers 0 = temperature and 1 = setpoint (tenths of °C, signed); function 0x06 writes the setpoint to
// register 2 or the ramp (tenths of °C/min, 0 = none) to register 3 and echoes the request; anything else gets a Modbus
// exception answer. The temperature moves toward the setpoint (not below the room's 25 °C) at the ramp when one is
// set, else at most 2 °C/s.
// No Modbus package is served here (NModbus and NModbus4 were tried), so this small slave is written out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Stubs
{
    public static class ZelioStandIn
    {
        static double _temperature = 25, _setpoint, _ramp;
        static DateTime _last = DateTime.Now;

        /// <summary>
        /// Serves the controller at the far end of the pty at path until the process ends.
        /// </summary>
        public static void Run(string path)
        {
            try
            {
                var port = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                var frame = new List<byte>();
                var buffer = new byte[64];
                while (true)
                {
                    int n = port.Read(buffer, 0, buffer.Length);
                    if (n <= 0) { Thread.Sleep(50); continue; }
                    for (int i = 0; i < n; i++) frame.Add(buffer[i]);
                    // Every request is 8 bytes; bytes that start no frame with a right CRC are dropped one by one.
                    while (frame.Count >= 8)
                        if (ControllerStandIn.Crc(frame.ToArray(), 6) == frame[6] + (frame[7] << 8))
                        {
                            byte[] answer = Answer(frame.GetRange(0, 8));
                            frame.RemoveRange(0, 8);
                            if (answer != null) port.Write(answer, 0, answer.Length);
                        }
                        else frame.RemoveAt(0);
                }
            }
            catch (Exception ex) { Console.Error.WriteLine("ZelioStandIn: " + ex.Message); }
        }

        static byte[] Answer(List<byte> request)
        {
            if (request[0] != 1) return null;
            int address = (request[2] << 8) + request[3], value = (request[4] << 8) + request[5];
            double dt = (DateTime.Now - _last).TotalSeconds;
            _last = DateTime.Now;
            double step = (Math.Max(_setpoint, 25) - _temperature) * (_ramp > 0 ? 1 : 1 - Math.Exp(-dt / 10));
            double max = (_ramp > 0 ? _ramp / 60 : 2) * dt;
            _temperature += Math.Max(-max, Math.Min(max, step));
            var answer = new List<byte> { 1, request[1] };
            if (request[1] == 0x04 && value >= 1 && address + value <= 3)
            {
                var registers = new[] { _temperature, _setpoint, _setpoint };
                answer.Add((byte)(value * 2));
                for (int i = address; i < address + value; i++)
                {
                    short r = (short)Math.Round(registers[i] * 10);
                    answer.Add((byte)(r >> 8));
                    answer.Add((byte)r);
                }
            }
            else if (request[1] == 0x06 && (address == 2 || address == 3))
            {
                if (address == 2) _setpoint = (short)value / 10.0;
                else _ramp = value / 10.0;
                answer = request.GetRange(0, 6);
            }
            else
            {
                answer[1] |= 0x80;
                answer.Add((byte)(request[1] == 0x04 || request[1] == 0x06 ? 2 : 1)); // illegal data address / function
            }
            int crc = ControllerStandIn.Crc(answer.ToArray(), answer.Count);
            answer.Add((byte)crc);
            answer.Add((byte)(crc >> 8));
            return answer.ToArray();
        }
    }
}
