using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Elrivio.Tests
{
    /// <summary>
    /// Pseudo-terminal pairs made with socat (Dir/com1..com3 for the program, Dir/sim-com1..sim-com3 for the
    /// stand-ins) and the device stand-ins of stubs/ serving them in this process. SerialPort opens a pty only
    /// with stubs/preload.so in LD_PRELOAD (test.sh sets it).
    /// </summary>
    public static class StandIn
    {
        static readonly object _lock = new object();
        static string _dir;

        public static string Controller { get { return Path.Combine(Start(), "com1"); } }
        public static string Balance { get { return Path.Combine(Start(), "com2"); } }
        public static string Zelio { get { return Path.Combine(Start(), "com3"); } }

        static string Start()
        {
            lock (_lock)
            {
                if (_dir != null) return _dir;
                string dir = Path.Combine(Path.GetTempPath(), "elrivio-ptys-" + Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(dir);
                for (int i = 1; i <= 3; i++)
                {
                    var socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0}/com{1} pty,raw,echo=0,link={0}/sim-com{1}", dir, i)) { UseShellExecute = false });
                    System.AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { socat.Kill(); } catch { } };
                }
                for (int n = 0; n < 100 && !(File.Exists(dir + "/sim-com1") && File.Exists(dir + "/sim-com2") && File.Exists(dir + "/sim-com3")); n++) Thread.Sleep(50);
                Stubs.Program.Start(dir + "/sim-com1", dir + "/sim-com2", dir + "/sim-com3");
                return _dir = dir;
            }
        }
    }
}
