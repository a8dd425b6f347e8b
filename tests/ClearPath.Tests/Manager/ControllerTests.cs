/*
 * Exercises ClearPathHubController on its own: each test calls Hub.Connect, which writes the motor
 * list to the environment variables the simulated hub reads and connects the controller to
 * Hub.Port, and the using declaration disconnects it when the test ends. The motor list is
 * comma-separated models in index order, some with a suffix such as +inA, so the index passed to
 * each controller call picks one entry of that list. Hub.Node goes through the wrapper's own node
 * for checks that bypass the controller. All tests share one hub and rely on the assembly-wide
 * setting that runs them one at a time.
 */
namespace ClearPath.Tests.Manager
{
    using System;
    using System.IO;
    using ClearPathManager.Enums;
    using global::sFndCLIWrapper;
    using Xunit;

    public class ControllerTests
    {
        [Fact]
        public void GetMotorInformation_ReadsTheMotorAtTheIndex()
        {
            using var hub = Hub.Connect(Hub.Enhanced + "," + Hub.Basic);
            // Index 1 is the second entry, the Basic model, and its wrapper node is the reference
            // for every string and number the controller reports.
            var node = Hub.Node(1).Info;

            var info = hub.Controller.GetMotorInformation(1);

            Assert.Equal(1, info.Index);
            Assert.Equal(Hub.Basic, info.Model);
            // 800 counts agrees with the Basic model mapping to OneRev800Counts in the theory
            // below.
            Assert.Equal(800u, info.PositioningResolution);
            Assert.Equal(cliIInfo._nodeTypes.CLEARPATH_SC, info.MotorType);
            // The node gives the serial number as a number and the controller as a string, hence
            // the ToString.
            Assert.Equal(node.SerialNumber.Value().ToString(), info.SerialNumber);
            Assert.Equal(node.UserID.Value(), info.UserID);
            Assert.Equal(node.FirmwareVersion.Value(), info.FirmwareVersion);
            Assert.Equal(node.FirmwareVersionCode.Value(), info.FirmwareVersionCode);
            Assert.Equal(node.HardwareVersion.Value(), info.HardwareVersion);
        }

        /// <summary>
        /// The three model names differ in one letter only: E maps to 6400 counts per revolution, R
        /// to 800, and X matches neither, so the controller throws instead of picking a resolution.
        /// </summary>
        [Theory]
        [InlineData(Hub.Enhanced, MotorResolution.OneRev6400Counts)]
        [InlineData(Hub.Basic, MotorResolution.OneRev800Counts)]
        [InlineData("CPM-SCSK-2321S-XQNA", null)]
        public void GetMotorResolution_FromTheModelName(string model, MotorResolution? expected)
        {
            using var hub = Hub.Connect(model);

            if (expected == null)
            {
                Assert.Throws<InvalidOperationException>(() => hub.Controller.GetMotorResolution(0));
            }
            else
            {
                Assert.Equal(expected, hub.Controller.GetMotorResolution(0));
            }
        }

        [Fact]
        public void SaveAndLoadConfiguration_RestoresTheSettings()
        {
            using var hub = Hub.Connect(Hub.Enhanced);
            var c = hub.Controller;
            // GetTempFileName creates the file, so it is deleted in finally even when an assertion
            // fails.
            var file = Path.GetTempFileName();
            try
            {
                c.SetVelocityLimit(5000, 0);
                c.SetPosnTrackingLimit(321, 0);
                c.SaveConfiguration(file, 0);
                // Both settings are overwritten after the save, so the asserts below pass only if
                // LoadConfiguration really restored the saved 5000 and 321.
                c.SetVelocityLimit(9000, 0);
                c.SetPosnTrackingLimit(999, 0);

                c.LoadConfiguration(file, false, 0);

                Assert.Equal(5000, c.GetVelocityLimit(0));
                Assert.Equal(321u, c.GetPosnTrackingLimit(0));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LoadConfiguration_MissingFile_Throws()
        {
            using var hub = Hub.Connect(Hub.Enhanced);
            // A fresh Guid name in the temp folder gives a path with no file behind it.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");

            // The manager's own check, before the motor is asked.
            var error = Assert.Throws<FileNotFoundException>(() => hub.Controller.LoadConfiguration(file, false, 0));
            // The message is compared in full, so any change to its wording breaks this test.
            Assert.Equal($"File {file} does not exist.", error.Message);
        }

        [Fact]
        public void Limits_AreWrittenAndReadBack()
        {
            using var hub = Hub.Connect(Hub.Enhanced);
            var c = hub.Controller;

            // Each setting gets a distinct value, so a setter that writes the wrong parameter is
            // caught by the reads below.
            c.SetGlobalTorque(40, 0);
            c.SetMotorSpeedLimit(3000, 0);
            c.SetPosnTrackingLimit(500, 0);
            c.SetAccelerationLimit(50000, 0);
            c.SetVelocityLimit(25000, 0);
            c.SetPostDwellTime(20, 0);
            c.SetDelayAfterDisable(300, 0);

            Assert.Equal(40, c.GetGlobalTorque(0));
            Assert.Equal(3000, c.GetMotorSpeedLimit(0));
            Assert.Equal(500u, c.GetPosnTrackingLimit(0));
            Assert.Equal(50000, c.GetAccelerationLimit(0));
            Assert.Equal(25000, c.GetVelocityLimit(0));
            Assert.Equal(20u, c.GetPostDwellTime(0));
            // The delay after disable is checked on the wrapper node, not through a controller
            // getter.
            Assert.Equal(300, Hub.Node(0).Setup.DelayToDisableMsecs.Value());
        }

        [Fact]
        public void MeasuredAndCommanded_FollowAJog()
        {
            using var hub = Hub.Connect(Hub.Enhanced);
            var c = hub.Controller;
            c.SetAccelerationLimit(500, 0);
            c.SetGlobalTorque(20, 0);
            c.EnableAllMotors();

            // Still accelerating for 2 s: the stand-in commands 50 % torque, clamped to the 20 % limit.
            c.Jog(1000, MotorDirection.CounterClockwise, 0);
            // Passing 10 counts proves the motor moved, and velocities between 1 and 1000 show it
            // is still ramping toward the 1000 jog speed.
            Hub.WaitUntil(() => c.GetMeasuredPosition(0) > 10);
            Assert.InRange(c.GetCommandedVelocity(0), 1, 1000);
            Assert.InRange(c.GetMeasuredVelocity(0), 1, 1000);
            Assert.Equal(50, c.GetCommandedTorque(0));
            Assert.Equal(20, c.GetMeasuredTorque(0));
            // While the torque is enough to follow, measured equals commanded and the position
            // error is 0.
            Assert.Equal(0, c.GetPositionError(0));

            // With no torque the motor stops following: the error grows between measured and commanded.
            c.SetGlobalTorque(0, 0);
            var measured = c.GetMeasuredPosition(0);
            Hub.WaitUntil(() => c.GetPositionError(0) > 10);
            // The measured position stays where it was captured, while the commanded position
            // keeps advancing past it.
            Assert.Equal(measured, c.GetMeasuredPosition(0));
            Assert.True(c.GetCommandedPosition(0) > measured + 10);
        }

        [Fact]
        public void Status_ReportsReadinessInputsAndTorqueSaturation()
        {
            // The +inA and +inB suffixes each switch on one input of one motor; the asserts show
            // the other input stays off.
            using var hub = Hub.Connect(Hub.Enhanced + "+inA," + Hub.Basic + "+inB");
            var c = hub.Controller;

            Assert.True(c.HasFullAccess(0));
            Assert.True(c.GetInputState(ClearPathInput.InputA, 0));
            Assert.False(c.GetInputState(ClearPathInput.InputB, 0));
            Assert.False(c.GetInputState(ClearPathInput.InputA, 1));
            Assert.True(c.GetInputState(ClearPathInput.InputB, 1));
            // Before EnableAllMotors neither ready flag is set, and a motor with no alert reports
            // an empty description.
            Assert.False(c.IsReady(0) || c.IsMotionReady(0));
            Assert.False(c.HasAlert(0));
            Assert.Equal(string.Empty, c.GetAlertDescription(0));

            c.EnableAllMotors();
            Assert.True(c.IsReady(0) && c.IsMotionReady(0));

            Assert.False(c.HadTorqueSaturation(0));
            // With zero torque the 800-count move cannot be followed, which sets the saturation
            // flag; the flag is checked only after MoveIsDone turns true.
            c.SetGlobalTorque(0, 0);
            c.Move(800, true, 0);
            Hub.WaitUntil(() => c.MoveIsDone(0));
            Assert.True(c.HadTorqueSaturation(0));
        }

        [Fact]
        public void StopAllMotors_LocksMotion_UntilClearMotionLock()
        {
            using var hub = Hub.Connect(Hub.Enhanced + "," + Hub.Enhanced);
            var c = hub.Controller;
            c.EnableAllMotors();
            c.Jog(2000, MotorDirection.CounterClockwise, 0);
            c.Jog(2000, MotorDirection.CounterClockwise, 1);
            Hub.WaitUntil(() => c.GetMeasuredPosition(0) > 0 && c.GetMeasuredPosition(1) > 0);

            // One call with the ESTOP_MOVE code stops both jogging motors, leaving each at zero
            // commanded velocity with an EStopped alert.
            c.StopAllMotors(cliNodeStopCodes.ESTOP_MOVE);

            for (var i = 0; i < 2; i++)
            {
                Assert.Equal(0, c.GetCommandedVelocity(i));
                Assert.True(c.HasAlert(i));
                Assert.Contains("EStopped", c.GetAlertDescription(i));
            }

            // With the alert gone, only the motion lock keeps motor 0 from moving.
            Hub.Node(0).Status.AlertsClear();
            Assert.False(c.IsMotionReady(0));
            c.ClearMotionLock(0);
            Assert.True(c.IsMotionReady(0));
            // Motor 1 keeps both its alert and its lock, so it stays not ready.
            Assert.False(c.IsMotionReady(1));
        }

        [Fact]
        public void RestartMotors_ReturnsEveryMotorToPowerUp()
        {
            using var hub = Hub.Connect(Hub.Enhanced + "," + Hub.Basic);
            var c = hub.Controller;
            c.EnableAllMotors();
            c.Move(800, true, 0);
            c.Move(800, true, 1);
            Hub.WaitUntil(() => c.MoveIsDone(0) && c.MoveIsDone(1));
            // Only motor 1's arrival at 800 is asserted; motor 0's position is not checked before
            // the restart.
            Assert.Equal(800, c.GetMeasuredPosition(1));

            // After the restart each motor is disabled and back at position 0, wherever it stood
            // before.
            c.RestartMotors();

            for (var i = 0; i < 2; i++)
            {
                Assert.False(c.GetEnable(i));
                Assert.Equal(0, c.GetMeasuredPosition(i));
            }
        }
    }
}
