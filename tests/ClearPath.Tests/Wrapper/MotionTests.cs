/*
 * Drives simulated nodes through the wrapper's motion group: position and velocity moves, node
 * stops and their clearing, and homing. Each test opens its own WrapperHub and most take a node
 * that Ready has enabled with high limits. A test starts a command, then polls with WaitFor until
 * the node reports the result, so the assertions that follow read settled state. Node 0 has a
 * homing setup and node 1 does not, and the two homing tests depend on that.
 */
using sFndCLIWrapper;
using Xunit;

namespace ClearPath.Tests.Wrapper
{
    public class MotionTests
    {
        [Fact]
        public void PositionMovesArriveAndWentDoneRearms()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Ready(0);
            // Only a range is checked here. With Ready's limits, a 1000-count absolute move is
            // expected to take between 1 and 1000 ms.
            Assert.InRange(node.Motion.Adv.MovePosnDurationMsec(1000, true), 1, 1000);
            // MovePosnStart returns 1 when the move is accepted. The second argument true makes
            // 1000 an absolute target.
            Assert.Equal(1ul, node.Motion.MovePosnStart(1000, true, false));
            WrapperHub.WaitFor(() => node.Motion.MoveIsDone());
            Assert.Equal(1000.0, node.Motion.PosnMeasured.Value());
            // MoveWentDone reports the done edge once, so the second call returns false.
            Assert.True(node.Motion.MoveWentDone());
            Assert.False(node.Motion.MoveWentDone());
            // With false the move is relative: 1000 - 400 ends at 600.
            Assert.Equal(1ul, node.Motion.MovePosnStart(-400, false, false));
            WrapperHub.WaitFor(() => node.Motion.MoveIsDone());
            Assert.Equal(600.0, node.Motion.PosnCommanded.Value());
        }

        [Fact]
        public void VelocityMoveRunsUntilNodeStop()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Ready(0);
            // Reaching 5000 counts/s at Ready's 1,000,000 counts/s² takes 5000 / 1,000,000 s,
            // which is 5 ms, compared to six decimal places.
            Assert.Equal(5.0, node.Motion.Adv.MoveVelDurationMsec(5000), 6);
            Assert.Equal(1ul, node.Motion.MoveVelStart(5000));
            WrapperHub.WaitFor(() => node.Motion.VelCommanded.Value() == 5000);
            // A velocity move has no end point, so it stays not done until it is stopped.
            Assert.False(node.Motion.MoveIsDone());
            // An abrupt stop takes effect at once. Done and zero commanded velocity hold without
            // any WaitFor.
            node.Motion.NodeStop(cliNodeStopCodes.STOP_TYPE_ABRUPT);
            Assert.True(node.Motion.MoveIsDone());
            Assert.Equal(0.0, node.Motion.VelCommanded.Value());
        }

        [Fact]
        public void EStoppedNodeRefusesToMoveUntilNodeStopClear()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Ready(0);
            // ESTOP_MOVE raises the EStopped alert and sets MotionBlocked in the real-time status.
            node.Motion.NodeStop(cliNodeStopCodes.ESTOP_MOVE);
            using (cliAlertReg alerts = node.Status.Alerts.Value()) Assert.Equal("EStopped", alerts.StateStr());
            using (cliMNStatusReg rt = node.Status.RT.Value()) Assert.Equal(1, rt.cpm.MotionBlocked);
            // Clearing the alerts is not enough: the node-stop latch still keeps IsReady false and
            // makes MovePosnStart return 0 without moving.
            node.Status.AlertsClear();
            Assert.False(node.Motion.IsReady());
            Assert.Equal(0ul, node.Motion.MovePosnStart(1000, true, false));
            Assert.Equal(0.0, node.Motion.PosnCommanded.Value());
            // NodeStopClear releases the latch, and after it the same move is accepted.
            node.Motion.NodeStopClear();
            Assert.True(node.Motion.IsReady());
            Assert.Equal(1ul, node.Motion.MovePosnStart(1000, true, false));
            WrapperHub.WaitFor(() => node.Motion.MoveIsDone());
            Assert.Equal(1000.0, node.Motion.PosnMeasured.Value());
        }

        [Fact]
        public void HomingZeroesPositionAndSetsWasHomed()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Ready(0);
            // A non-zero starting position shows that homing resets it to 0.
            node.Motion.PosnMeasured.Value(1234.0);
            node.Motion.Homing.Initiate();
            // IsHoming is already true after Initiate, so completion is polled through WasHomed.
            Assert.True(node.Motion.Homing.IsHoming());
            WrapperHub.WaitFor(() => node.Motion.Homing.WasHomed());
            Assert.False(node.Motion.Homing.IsHoming());
            Assert.Equal(0.0, node.Motion.PosnMeasured.Value());
            using (cliMNStatusReg rt = node.Status.RT.Value()) Assert.Equal(1, rt.cpm.WasHomed);
        }

        [Fact]
        public void HomingWithoutSetupDoesNotHome()
        {
            using var hub = new WrapperHub();
            // Node 1 has no homing setup in WrapperHub.Motors, so Initiate leaves it unhomed.
            cliINode node = hub.Ready(1);
            Assert.False(node.Motion.Homing.HomingValid());
            node.Motion.Homing.Initiate();
            Assert.False(node.Motion.Homing.IsHoming());
            Assert.False(node.Motion.Homing.WasHomed());
        }
    }
}
