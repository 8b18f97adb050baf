// Stand-in host: runs the controller board, balance and Zelio stand-ins in one process, so their states are shared.
using System;
using System.Threading;

namespace Stubs
{
    public static class Program
    {
        /// <summary>
        /// ElrivioStubs.exe controller-pty balance-pty zelio-pty: serves each device at the far end of its pty until killed.
        /// </summary>
        public static void Main(string[] args)
        {
            Start(args[0], args[1], args[2]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts the three stand-ins on background threads.
        /// </summary>
        public static void Start(string controller, string balance, string zelio)
        {
            foreach (var run in new Action[] { () => ControllerStandIn.Run(controller), () => BalanceStandIn.Run(balance), () => ZelioStandIn.Run(zelio) })
                new Thread(() => run()) { IsBackground = true }.Start();
        }
    }
}
