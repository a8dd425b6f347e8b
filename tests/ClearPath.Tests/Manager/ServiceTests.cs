/*
 * Exercises ClearPathService the way the host drives it: Hub.Open sets the simulated motor list,
 * calls Service.Open with an RS-232 descriptor on Hub.Port and keeps the controller it returns,
 * and OpenEnabled also enables every motor and applies Hub.Fast so moves end quickly. Service
 * calls take a motor index, and Move, JogStart and Home return tasks that the tests await. Open,
 * open-failure and close outcomes arrive through service events, which the tests subscribe to
 * before the call that raises them. Disposing the hub closes the service.
 */
namespace ClearPath.Tests.Manager
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using ClearPathManager.Enums;
    using ClearPathManager.Models;
    using ClearPathManager.Services;
    using global::sFndCLIWrapper;
    using IDEA.Hardware.Devices;
    using Xunit;

    public class ServiceTests
    {
        [Fact]
        public void Open_ConnectsToTheHub()
        {
            var service = new ClearPathService();
            object opened = null;
            var errors = 0;
            // The handlers are attached before Open so they see the connection, and the event's
            // Device is cast so its identity can be compared with the returned controller.
            service.OnDeviceConnected += (_, e) => opened = ((DeviceOpenedEventArgs)e).Device;
            service.OnDeviceOpenError += (_, _) => errors++;

            // Passing this service makes Hub.Open use it instead of creating one, so the handlers
            // above sit on the opening service.
            using var hub = Hub.Open(Hub.Enhanced + "," + Hub.Basic, service);

            Assert.Same(hub.Controller, opened);
            Assert.Equal(0, errors);
            Assert.True(hub.Controller.IsConnected);
            // Two entries in the motor list become two devices on one hub controller, which is
            // also the first entry of DevCollection.
            Assert.Equal(2u, hub.Controller.NumDevices);
            Assert.Same(hub.Controller, service.DevCollection[0]);
        }

        /// <summary>
        /// Three ways to miss the hub: the descriptor names a port other than the hub's, the hub
        /// port is empty, or the hub sits on another port; the first case ends in ArgumentException
        /// and the other two in InvalidOperationException.
        /// </summary>
        [Theory]
        [InlineData("/dev/ttyNoSuchPort", Hub.Port, typeof(ArgumentException))]
        [InlineData(Hub.Port, "", typeof(InvalidOperationException))]
        [InlineData(Hub.Port, "/dev/ttyS1", typeof(InvalidOperationException))]
        public void Open_WithoutHubOnThePort_RaisesOpenError(string comPort, string hubPort, Type error)
        {
            // Configure is called directly so the hub port can differ from the port the descriptor
            // opens.
            Hub.Configure(Hub.Enhanced, hubPort);
            var service = new ClearPathService();
            DeviceErrorEventArgs raised = null;
            var connected = false;
            service.OnDeviceOpenError += (_, e) => raised = (DeviceErrorEventArgs)e;
            service.OnDeviceConnected += (_, _) => connected = true;
            try
            {
                // On failure Open still returns a controller, reports the exception through
                // OnDeviceOpenError instead of throwing it, and raises no connected event.
                var controller = service.Open(Hub.Descriptor(comPort));

                Assert.False(controller.IsConnected);
                Assert.False(connected);
                Assert.IsType(error, raised.Exception);
            }
            finally
            {
                // The service is closed in finally because no Hub wraps it in this test.
                service.Close();
            }
        }

        [Fact]
        public void Close_DisablesEveryMotorAndClosesTheHubPort()
        {
            // No using here: the test calls Close itself and then checks what it did.
            var hub = Hub.OpenEnabled(Hub.Enhanced + "," + Hub.Basic);
            // The nodes are captured before Close, since afterwards the port reports zero nodes.
            cliINode[] motors = { Hub.Node(0), Hub.Node(1) };
            var closeErrors = 0;
            hub.Service.OnDeviceCloseError += (_, _) => closeErrors++;

            hub.Service.Close();

            Assert.Equal(0, closeErrors);
            Assert.False(hub.Controller.IsConnected);
            Assert.Empty(hub.Service.DevCollection);
            Assert.Equal(0u, new cliSysMgr().Ports(0).NodeCount());
            Assert.All(motors, motor => Assert.False(motor.EnableReq()));
        }

        [Fact]
        public void EnableAndDisableAllMotors()
        {
            using var hub = Hub.Open(Hub.Enhanced + "," + Hub.Basic);

            // Enabling makes both motors ready by the time the call returns, and disabling below
            // clears both flags again.
            hub.Service.EnableAllMotors();
            Assert.True(hub.Controller.GetEnable(0) && hub.Controller.GetEnable(1));
            Assert.True(hub.Controller.IsReady(0) && hub.Controller.IsReady(1));

            hub.Service.DisableAllMotors();
            Assert.False(hub.Controller.GetEnable(0) || hub.Controller.GetEnable(1));
            Assert.False(hub.Controller.IsReady(0) || hub.Controller.IsReady(1));
        }

        [Fact]
        public void SetMotorEnabledState_ChangesOnlyThatMotor()
        {
            using var hub = Hub.Open(Hub.Enhanced + "," + Hub.Basic);

            // Only motor 1 is enabled and becomes ready; motor 0 stays disabled.
            hub.Service.SetMotorEnabledState(true, 1);
            Assert.True(hub.Controller.IsReady(1));
            Assert.False(hub.Controller.GetEnable(0));

            hub.Service.SetMotorEnabledState(false, 1);
            Assert.False(hub.Controller.GetEnable(1));

            // A motor in alert is not ready, so waiting for it times out.
            hub.Service.Stop(1);
            // The last argument bounds the wait for readiness, so the alert latched by Stop turns
            // the enable into a TimeoutException.
            Assert.Throws<TimeoutException>(() => hub.Service.SetMotorEnabledState(true, 1, 200));
        }

        [Fact]
        public void SetupMotor_AppliesUnitsBeforeLimits()
        {
            using var hub = Hub.Open(Hub.Enhanced);
            var c = hub.Controller;

            // Acceleration 600, velocity 300 and torque 3 are given in RPM/s, RPM and amps, and
            // reading back in those units gives the same numbers.
            hub.Service.SetupMotor(new MotorSetup(600, 300, 3, cliINode._accUnits.RPM_PER_SEC,
                cliINode._velUnits.RPM, cliINode._trqUnits.AMPS), 0);

            Assert.Equal(cliINode._accUnits.RPM_PER_SEC, c.GetAccelerationUnits(0));
            Assert.Equal(cliINode._velUnits.RPM, c.GetVelocityUnits(0));
            Assert.Equal(cliINode._trqUnits.AMPS, c.GetTorqueUnits(0));
            Assert.Equal(600, c.GetAccelerationLimit(0), 6);
            Assert.Equal(300, c.GetVelocityLimit(0), 6);
            Assert.Equal(3, c.GetGlobalTorque(0), 6);
            // The limits were written in the new units: 300 RPM on a 6400-count motor is 32000 counts/s.
            c.SetVelocityUnits(cliINode._velUnits.COUNTS_PER_SEC, 0);
            Assert.Equal(32000, c.GetVelocityLimit(0), 6);
        }

        [Theory]
        [InlineData(-1)]
        [InlineData(100.5)]
        public void SetupMotor_TorqueOutsideRange_ThrowsAfterUnitsAndLimits(double torque)
        {
            using var hub = Hub.Open(Hub.Enhanced);
            var c = hub.Controller;

            // -1 and 100.5 fall outside the accepted torque range; the asserts below show the
            // units and both limits were already written when SetupMotor threw, while the global
            // torque keeps the 100 it had after opening.
            Assert.Throws<ArgumentOutOfRangeException>(() => hub.Service.SetupMotor(
                new MotorSetup(600, 300, torque, cliINode._accUnits.RPM_PER_SEC, cliINode._velUnits.RPM), 0));

            Assert.Equal(cliINode._accUnits.RPM_PER_SEC, c.GetAccelerationUnits(0));
            Assert.Equal(cliINode._velUnits.RPM, c.GetVelocityUnits(0));
            Assert.Equal(600, c.GetAccelerationLimit(0), 6);
            Assert.Equal(300, c.GetVelocityLimit(0), 6);
            Assert.Equal(100, c.GetGlobalTorque(0));
        }

        [Fact]
        public async Task Move_AbsoluteThenRelative_WaitsForArrival()
        {
            using var hub = Hub.OpenEnabled(Hub.Enhanced);

            // Absolute to 6400, then relative -1600 from there: 6400 - 1600 = 4800.
            await hub.Service.Move(6400, true, 0);
            Assert.Equal(6400, hub.Controller.GetMeasuredPosition(0));

            await hub.Service.Move(-1600, false, 0);
            Assert.Equal(4800, hub.Controller.GetMeasuredPosition(0));
        }

        // With no torque the motor stays at 0, so the position error is the whole move.
        [Theory]
        [InlineData(Hub.Basic, 201, true)]
        [InlineData(Hub.Enhanced, 1600, false)]
        [InlineData(Hub.Enhanced, 1601, true)]
        [InlineData(Hub.Enhanced, -1601, true)]
        public async Task Move_PositionErrorPastAllowedCounts_Throws(string model, int target, bool throws)
        {
            using var hub = Hub.OpenEnabled(model);
            // Zero torque is set after OpenEnabled's setup, so the motor never leaves 0.
            hub.Controller.SetGlobalTorque(0, 0);

            // For the Enhanced model an error of 1600 counts passes and 1601 fails in either
            // direction; for the Basic model 201 already fails.
            var error = await Record.ExceptionAsync(() => hub.Service.Move(target, true, 0));

            // The commanded position reaches the target in every case, so the move is issued
            // before the error check and only the throw depends on the distance.
            Assert.Equal(target, hub.Controller.GetCommandedPosition(0));
            Assert.Equal(0, hub.Controller.GetMeasuredPosition(0));
            if (throws)
            {
                Assert.IsType<InvalidOperationException>(error);
            }
            else
            {
                Assert.Null(error);
            }
        }

        [Fact]
        public async Task MoveAndJog_OnDisabledMotor_Throw()
        {
            using var hub = Hub.Open(Hub.Enhanced);

            // Hub.Open leaves the motor disabled, so both calls throw and the commanded position
            // stays 0.
            await Assert.ThrowsAsync<InvalidOperationException>(() => hub.Service.Move(800, true, 0));
            await Assert.ThrowsAsync<InvalidOperationException>(() => hub.Service.JogStart(800, MotorDirection.Clockwise, 0));
            Assert.Equal(0, hub.Controller.GetCommandedPosition(0));
        }

        [Theory]
        [InlineData(MotorDirection.Clockwise, -1)]
        [InlineData(MotorDirection.CounterClockwise, 1)]
        public async Task Jog_RunsInItsDirection_UntilStopped(MotorDirection direction, int sign)
        {
            using var hub = Hub.OpenEnabled(Hub.Enhanced);
            var c = hub.Controller;

            await hub.Service.JogStart(2000, direction, 0);
            // Clockwise jogs run at negative velocity and counter-clockwise at positive, so
            // multiplying by sign turns both checks into one greater-than test.
            Hub.WaitUntil(() => c.GetCommandedVelocity(0) == sign * 2000);
            Hub.WaitUntil(() => sign * c.GetMeasuredPosition(0) > 100);

            // JogStop halts the motor at once: 100 ms later the commanded velocity is 0 and the
            // measured position has not changed.
            hub.Service.JogStop(0);
            var stoppedAt = c.GetMeasuredPosition(0);
            Thread.Sleep(100);
            Assert.Equal(0, c.GetCommandedVelocity(0));
            Assert.Equal(stoppedAt, c.GetMeasuredPosition(0));
        }

        [Fact]
        public async Task Jog_ZeroVelocity_Throws()
        {
            using var hub = Hub.OpenEnabled(Hub.Enhanced);

            // A jog speed of 0 is rejected with ArgumentException.
            await Assert.ThrowsAsync<ArgumentException>(() => hub.Service.JogStart(0, MotorDirection.CounterClockwise, 0));
        }

        [Fact]
        public void Stop_LatchesEStopAlert_ThatClearAlertsClears()
        {
            using var hub = Hub.OpenEnabled(Hub.Enhanced);
            var c = hub.Controller;

            // Stop latches an EStopped alert, and the alert also blocks motion readiness.
            hub.Service.Stop(0);
            Assert.True(c.HasAlert(0));
            Assert.Contains("EStopped", c.GetAlertDescription(0));
            Assert.False(c.IsMotionReady(0));

            // Unlike clearing only the node's alerts in the controller tests, ClearAlerts also
            // makes the motor motion-ready again.
            hub.Service.ClearAlerts(0);
            Assert.False(c.HasAlert(0));
            Assert.Equal(string.Empty, c.GetAlertDescription(0));
            Assert.True(c.IsMotionReady(0));
        }

        [Fact]
        public async Task Move_AfterStop_ClearsTheAlertAndRuns()
        {
            using var hub = Hub.OpenEnabled(Hub.Enhanced);
            hub.Service.Stop(0);

            // Move clears the latched alert itself, so the stopped motor reaches 800 without a
            // separate ClearAlerts.
            await hub.Service.Move(800, true, 0);

            Assert.Equal(800, hub.Controller.GetMeasuredPosition(0));
            Assert.False(hub.Controller.HasAlert(0));
        }

        [Fact]
        public async Task Home_ZeroesThePosition()
        {
            // The +home suffix gives the motor a homing setup, and the move to 3200 first makes
            // the return to 0 observable.
            using var hub = Hub.OpenEnabled(Hub.Enhanced + "+home");
            await hub.Service.Move(3200, true, 0);

            Assert.True(await hub.Service.Home(0));

            Assert.Equal(0, hub.Controller.GetMeasuredPosition(0));
            Assert.True(hub.Controller.WasHomed(0));
        }

        [Fact]
        public async Task Home_WithoutHomingSetup_Throws()
        {
            using var hub = Hub.OpenEnabled(Hub.Enhanced);

            // Without +home, Home throws and homing never starts.
            await Assert.ThrowsAsync<InvalidOperationException>(() => hub.Service.Home(0));
            Assert.False(hub.Controller.IsHoming(0));
        }

        [Fact]
        public void MotorIndexOutOfRange_Throws()
        {
            using var hub = Hub.Open(Hub.Enhanced);

            // Only one motor is listed, so index 1 is past the end.
            Assert.Throws<ArgumentOutOfRangeException>(() => hub.Service.SetMotorEnabledState(true, 1));
        }
    }
}
