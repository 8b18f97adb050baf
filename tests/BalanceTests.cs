using System;
using System.Threading;
using Xunit;

namespace Elrivio.Tests
{
    /// <summary>
    /// Balance against the balance stand-in on a pty (run with ./test.sh). In the "StandIn" collection so that no other
    /// test moves the controller stand-in's carousel, and so the balance's load, meanwhile.
    /// </summary>
    [Collection("StandIn")]
    public class BalanceTests
    {
        /// <summary>
        /// Polls condition every 50 ms until it holds, or returns false once ms (10 s by default)
        /// has passed.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(50)) if (condition()) return true;
            return false;
        }

        static bool Reads(double weight) { return Balance.IsStable && Math.Abs(Balance.Weight - weight) < 0.00015; }

        [Fact]
        public void ReadsUnstableStableTaredAndCalibrationLines()
        {
            TestEnv.Init();
            Assert.False(Balance.Connect("no-such-port"));
            Assert.True(Balance.Connect(StandIn.Balance));
            try
            {
                Assert.True(WaitFor(() => Balance.IsStable));
                double before = Balance.Weight;
                Stubs.BalanceStandIn.Hand = 20.1234;
                Assert.True(WaitFor(() => Balance.GetStatus == Balance.Status.Unstable));
                // Whatever stood on the pan stays, so the expected reading is the earlier load
                // plus the 20.1234 g laid by hand.
                Assert.True(WaitFor(() => Reads(before + 20.1234)));
                Balance.Tare();
                Assert.True(WaitFor(() => Reads(0)));
                Stubs.BalanceStandIn.Hand = 0;
                // Taking the hand's weight off after the tare leaves the reading 20.1234 g below
                // zero.
                Assert.True(WaitFor(() => Reads(-20.1234)));
                Balance.Calibrate();
                foreach (var status in new[] { Balance.Status.CalibrateStart, Balance.Status.CalibratePrompt, Balance.Status.CalibrateProgress, Balance.Status.CalibrateEnd })
                    Assert.True(WaitFor(() => Balance.GetStatus == status), status.ToString());
                Balance.Tare();
                Assert.True(WaitFor(() => Reads(0)));
            }
            finally
            {
                Stubs.BalanceStandIn.Hand = 0;
                Balance.Disconnect();
            }
        }
    }
}
