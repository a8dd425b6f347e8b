/*
 * Checks the object tree the wrapper builds over the simulated port. Both nodes must be reachable
 * with the right address, index and resolution, and node 0's function groups must be populated
 * with their default values. The remaining tests check that node indices outside the count throw,
 * that a cold restart drops changes made only to volatile values, and that the node's acceleration
 * unit setting converts what AccLimit reads and writes.
 */
using System;
using sFndCLIWrapper;
using Xunit;

namespace ClearPath.Tests.Wrapper
{
    public unsafe class SysMgrAndNodeTests
    {
        [Fact]
        public void HubPortAndNodesBuildEveryFunctionGroup()
        {
            using var hub = new WrapperHub();
            Assert.Equal(2u, hub.Port.NodeCount());
            for (int i = 0; i < 2; i++)
            {
                cliINode each = hub.Node(i);
                Assert.Equal((ushort)i, (ushort)each.Info.Ex.Addr);
                Assert.Equal((ushort)i, (ushort)each.Info.Ex.NodeIndex);
                // The resolutions come from WrapperHub.Motors: 6400 counts/rev for node 0 and 800
                // for node 1.
                Assert.Equal(i == 0 ? 6400u : 800u, each.Info.PositioningResolution.Value());
            }

            cliINode node = hub.Node(0);
            Assert.Equal("CPM-SCSK-2321S-EQNA", node.Info.Model.Value());
            Assert.Equal(cliIInfo._nodeTypes.CLEARPATH_SC, node.Info.NodeType());
            Assert.NotNull(node.Info.Adv);
            Assert.Equal(100000.0, node.Motion.AccLimit.Value());
            Assert.Equal(2000.0, node.Motion.Adv.HeadTailVelLimit.Value());
            Assert.True(node.Motion.Homing.HomingValid());
            // Before EnableReq the node reports NotReady.
            using (cliMNStatusReg rt = node.Status.RT.Value()) Assert.Equal(1, rt.cpm.NotReady);
            Assert.Equal(100.0, node.Limits.TrqGlobal.Value());
            Assert.Equal(100.0, node.Limits.Adv.NegativeTrq.Value());
            _mnOutReg outs;
            // op_Implicit fills the struct the caller supplies. The outputs start at all zero.
            Assert.Equal(0u, node.Outs.Out.op_Implicit(&outs)->Bits);
            Assert.Equal(2000.0, node.Setup.DelayToDisableMsecs.Value());
            Assert.Equal(0.0, node.Setup.Ex.NetWatchdogMsec.Value());
            Assert.True(node.Setup.AccessLevelIsFull());
            Assert.NotNull(node.Ex);
            // The default attention status mask has all 16 bits of word 0 set.
            using (cliMNStatusReg mask = node.Adv.Attn.StatusMask.Value()) Assert.Equal(0xFFFF, mask.Reg->Bits[0]);
            Assert.NotNull(node.Adv.MotionAudit.Results);
            Assert.NotNull(node.Port.GrpShutdown);
            Assert.NotNull(node.Port.BrakeControl);
            Assert.False(node.Port.Adv.Attn.HasAttnHandler());
        }

        [Theory]
        [InlineData(2)]
        [InlineData(-1)]
        public void NodeIndexPastCountThrows(int index)
        {
            using var hub = new WrapperHub();
            // Both 2, which equals NodeCount, and -1 fall outside 0 to NodeCount - 1.
            Assert.Throws<ArgumentOutOfRangeException>(() => hub.Port.Nodes(index));
        }

        [Fact]
        public void RestartColdReturnsVolatileOnlyChangeToNonVolatileValue()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);
            // VelLimit is written to the volatile copy only. TrqGlobal is also written to the
            // non-volatile copy through the second argument.
            node.Motion.VelLimit.Value(3000.0);
            node.Limits.TrqGlobal.Value(40.0, true);
            hub.Port.RestartCold();
            // After RestartCold, VelLimit is back at its stored 20000, while TrqGlobal keeps 40
            // because that value was stored non-volatile.
            Assert.Equal(20000.0, node.Motion.VelLimit.Value());
            Assert.Equal(40.0, node.Limits.TrqGlobal.Value());
        }

        [Fact]
        public void AccelerationLimitReadsInUnitsSet()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);
            node.Motion.AccLimit.Value(64000.0);
            node.AccUnit(cliINode._accUnits.RPM_PER_SEC);
            Assert.Equal(cliINode._accUnits.RPM_PER_SEC, node.AccUnit());
            // 64000 counts/s² at 6400 counts/rev reads as 64000 * 60 / 6400, which is 600 RPM/s.
            Assert.Equal(64000 * 60.0 / 6400, node.Motion.AccLimit.Value(), 9);
            node.Motion.AccLimit.Value(1200.0);
            node.AccUnit(cliINode._accUnits.COUNTS_PER_SEC2);
            // 1200 RPM/s, written in RPM units, reads back in counts as 1200 * 6400 / 60, which is
            // 128000 counts/s².
            Assert.Equal(1200 * 6400 / 60.0, node.Motion.AccLimit.Value(), 6);
        }
    }
}
