/*
 * Checks ElrivioCom connected to StandIn.Controller: outputs reflected back as inputs, motor
 * moves, and temperature readings with and without a calibration. The static constructor connects
 * once for the whole class. The tests then poll through WaitFor, because values arrive from the
 * controller over time rather than on the call.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace Elrivio.Tests
{
    /// <summary>
    /// ElrivioCom against the controller stand-in (run with ./test.sh).
    /// </summary>
    public class ElrivioComTests
    {
        static ElrivioComTests()
        {
            TestEnv.Init();
            ElrivioCom.Connect(StandIn.Controller);
        }

        /// <summary>
        /// Checks condition every 50 ms until it holds or the seconds run out. On timeout it
        /// returns false, so the caller's Assert.True fails instead of hanging.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int seconds = 5)
        {
            for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < seconds; Thread.Sleep(50))
                if (condition()) return true;
            return false;
        }

        [Fact]
        public void OutputRoundTrip()
        {
            Assert.True(WaitFor(() => !ElrivioCom.Offline));
            Assert.True(ElrivioCom.InAir);
            ElrivioCom.OutOxygen = true;
            Assert.True(ElrivioCom.OutOxygen);
            // The controller reports the oxygen output back as InGas only after a while, so the
            // test waits for it.
            Assert.True(WaitFor(() => ElrivioCom.InGas));
            ElrivioCom.OutOxygen = false;
            Assert.True(WaitFor(() => !ElrivioCom.InGas));
        }

        [Fact]
        public void MotorMove()
        {
            Assert.True(WaitFor(() => !ElrivioCom.Offline));
            ElrivioCom.MotorPower = false;
            Assert.Equal(0, ElrivioCom.MotorPosition);
            ElrivioCom.MotorPosition = 5;
            // MotorBusy is already true right after the target is set, before the move ends.
            Assert.True(ElrivioCom.MotorBusy);
            Assert.True(WaitFor(() => !ElrivioCom.MotorBusy && ElrivioCom.MotorPosition == 5, 30));
            // Each position is 1600 steps beyond MotorCalibration, so position 5 reads 8000 steps
            // plus the calibration.
            Assert.Equal(5 * 1600 + ElrivioCom.MotorCalibration, ElrivioCom.MotorSteps);
        }

        [Fact]
        public void StatusTemperatures()
        {
            string calibration = Config.Instance.TemperatureCalibration;
            Stubs.ControllerStandIn.Temperature = 60;
            try
            {
                // TRef plus TCouple is the total temperature, which must come within 0.5 of the 60
                // that ControllerStandIn is set to.
                Assert.True(WaitFor(() => Math.Abs(ElrivioCom.TRef + ElrivioCom.TCouple - 60) < 0.5));
                Assert.Equal(25, ElrivioCom.TRef, 1);
                // TCoupleRaw must equal Heater.Couple applied to the voltage TCoupleV.
                Assert.Equal(Heater.Couple(ElrivioCom.TCoupleV), ElrivioCom.TCoupleRaw);
                // Calibration pair: 100 read is 110 measured, so 60 reads 66.
                Config.Instance.TemperatureCalibration = "100 110";
                // The new pair takes effect without reconnecting, and the reading is polled until
                // it reaches 66.
                Assert.True(WaitFor(() => Math.Abs(ElrivioCom.TRef + ElrivioCom.TCouple - 66) < 0.5));
            }
            finally
            {
                // Both values are put back even when an assert fails, because later tests read the
                // same Config.Instance and controller.
                Config.Instance.TemperatureCalibration = calibration;
                Stubs.ControllerStandIn.Temperature = 25;
            }
        }
    }
}
