using System.Threading;
using Xunit;

namespace Elrivio.Tests
{
    /// <summary>
    /// Zelio against the Modbus stand-in on a pty (run with ./test.sh).
    /// </summary>
    [Collection("StandIn")]
    public class ZelioTests
    {
        [Fact]
        public void WritesSetpointAndReadsTemperatureFollowingIt()
        {
            TestEnv.Init();
            var zelio = Zelio.Instance;
            Assert.True(zelio.Connect(StandIn.Zelio));
            try
            {
                zelio.SetPoint(123.4);
                // Each poll calls GetStatus to refresh Setpoint and Temperature before checking
                // them.
                Assert.True(BalanceTests.WaitFor(() => { zelio.GetStatus(); Thread.Sleep(100); return zelio.IsConnected && zelio.Setpoint == 123.4; }));
                double first = zelio.Temperature;
                // A reading above the first shows the temperature is moving toward the new
                // setpoint.
                Assert.True(BalanceTests.WaitFor(() => { zelio.GetStatus(); Thread.Sleep(100); return zelio.Temperature > first; }));
                Assert.True(zelio.Temperature < 123.4);
            }
            finally { zelio.Disconnect(true); }
        }
    }
}
