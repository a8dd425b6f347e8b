/*
 * Exercises each wrapper value class against real node parameters: double, signed, unsigned,
 * string, status, alert and register-typed values. Value(x) writes the volatile copy and Value(x,
 * true) writes the non-volatile one, and reads take the same flag. Each test therefore checks that
 * one side changes while the other keeps its earlier value. For signed and unsigned values, plain
 * operators compute from the current value and leave it unchanged, while compound operators store
 * their result. Status and alert values add TestAndClear, which reports and clears only the bits
 * inside a mask. Register values add Set, Clear and Last.
 */
using sFndCLIWrapper;
using Xunit;

namespace ClearPath.Tests.Wrapper
{
    public unsafe class ValueTests
    {
        [Fact]
        public void DoubleValueGetSetVolatileAndNonVolatile()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);
            cliValueDouble vel = node.Motion.VelLimit;
            Assert.True(vel.Exists());
            // VelLimit reports non-volatile, while the measured position reports volatile.
            Assert.False(vel.IsVolatile());
            Assert.True(node.Motion.PosnMeasured.IsVolatile());
            vel.Value(1500.0);
            Assert.Equal(1500.0, vel.Value());
            // Writing 1500 changed only the volatile copy. The non-volatile copy still holds its
            // default of 20000.
            Assert.Equal(20000.0, vel.Value(true));
            vel.Value(2500, true);
            Assert.Equal(2500.0, vel.Value(true));
            Assert.Equal(2500.0, vel.op_Implicit());
            // op_Assign returns the assigned 3000.4. Like Value(x), it leaves the non-volatile
            // 2500 as it was, which the later check confirms.
            Assert.Equal(3000.4, vel.op_Assign(3000.4));
            // Both integer conversions turn 3000.4 into 3000.
            Assert.Equal(3000, vel.ToInt32());
            Assert.Equal(3000u, vel.ToUInt32());
            Assert.Equal(2500.0, vel.Value(true));
            Assert.False(vel.AutoRefresh());
            vel.AutoRefresh(true);
            Assert.True(vel.AutoRefresh());
        }

        [Fact]
        public void SignedValueGetSetAndConversions()
        {
            using var hub = new WrapperHub();
            cliValueSigned soft = hub.Node(0).Limits.SoftLimit1;
            Assert.True(soft.Exists());
            soft.Value(-5);
            Assert.Equal(-5, soft.Value());
            // The non-volatile copy of SoftLimit1 starts at 0.
            Assert.Equal(0, soft.Value(true));
            Assert.Equal(-5.0, (double)soft);
            // The unsigned conversion keeps the bit pattern, so -5 reads as 0xFFFFFFFB.
            Assert.Equal(0xFFFFFFFBu, (uint)soft);
            soft.Value(7, true);
            Assert.Equal(7, soft.Value(true));
            // op_Assign returns the written 9 and does not touch the non-volatile 7.
            Assert.Equal(9, soft.op_Assign(9));
            Assert.Equal(9, (int)soft);
            Assert.Equal(7, soft.Value(true));
        }

        [Fact]
        public void SignedCompoundOperatorsWriteBackPlainOperatorsDoNot()
        {
            using var hub = new WrapperHub();
            cliValueSigned v = hub.Node(0).Limits.SoftLimit2;
            v.Value(10);
            // Plain + and - return new values, 11 and then 9.5 as a double, and leave the stored
            // 10 unchanged.
            Assert.Equal(11, v.op_Addition(1));
            Assert.Equal(9.5, v.op_Subtraction(0.5));
            Assert.Equal(10, v.Value());
            // Each compound operator stores its result, so the results chain. 10 + 5 = 15, then 15
            // - 20 = -5, then -5 * -3 = 15, then 15 / 2.0 = 7.5 stored as 7, then 7 | 0x10 = 0x17,
            // then 0x17 & 0x0E = 0x06, and finally 0x06 ^ 0x05 = 0x03.
            Assert.Equal(15, v.op_AdditionAssignment(5));
            Assert.Equal(-5, v.op_SubtractionAssignment(20));
            Assert.Equal(15, v.op_MultiplicationAssignment(-3));
            Assert.Equal(7, v.op_DivisionAssignment(2.0));
            Assert.Equal(0x17, v.op_BitwiseOrAssignment(0x10));
            Assert.Equal(0x06, v.op_BitwiseAndAssignment(0x0E));
            Assert.Equal(0x03, v.op_ExclusiveOrAssignment(0x05));
            Assert.Equal(3, v.Value());
        }

        [Fact]
        public void UnsignedValueGetSetThroughNativeGlue()
        {
            using var hub = new WrapperHub();
            cliValueUnsigned dwell = hub.Node(0).Motion.DwellMs;
            Assert.True(dwell.Exists());
            Assert.False(dwell.IsVolatile());
            dwell.AutoRefresh(true);
            Assert.True(dwell.AutoRefresh());
            dwell.Value(50u);
            Assert.Equal(50u, dwell.Value());
            // The non-volatile copy of DwellMs starts at 0 and is not touched by the volatile
            // write.
            Assert.Equal(0u, dwell.Value(true));
            dwell.Value(60u, true);
            Assert.Equal(60u, dwell.Value(true));
            // op_Assign writes the volatile copy only, so the non-volatile 60 survives.
            Assert.Equal(70u, dwell.op_Assign(70u));
            Assert.Equal(70u, (uint)dwell);
            Assert.Equal(70.0, (double)dwell);
            Assert.Equal(60u, dwell.Value(true));
        }

        [Fact]
        public void UnsignedArithmeticWrapsAndCompoundOperatorsWriteBack()
        {
            using var hub = new WrapperHub();
            cliValueUnsigned v = hub.Node(0).Motion.DwellMs;
            v.Value(0xFFFFFFFFu);
            // Addition wraps at 32 bits: 0xFFFFFFFF + 1 gives 0. The stored value is not changed.
            Assert.Equal(0u, v.op_Addition(1u));
            Assert.Equal(0xFFFFFFFFu, v.Value());
            v.Value(10u);
            // A negative int operand is used in unsigned arithmetic. 10 + -3 gives 7, and 10 / -1
            // divides by 0xFFFFFFFF and gives 0.
            Assert.Equal(7u, v.op_Addition(-3));
            Assert.Equal(0u, v.op_Division(-1));
            // A double operand gives a double result: 10 / 4.0 = 2.5.
            Assert.Equal(2.5, v.op_Division(4.0));
            // -1 becomes 0xFFFFFFFF, so the OR sets every bit.
            Assert.Equal(0xFFFFFFFFu, v.op_BitwiseOr(-1));
            // Compound steps store each result. 10 + -1 = 9, then 9 * 0.5 = 4.5 stored as 4, then
            // 4 - 5 wraps to 0xFFFFFFFF.
            Assert.Equal(9u, v.op_AdditionAssignment(-1));
            Assert.Equal(4u, v.op_MultiplicationAssignment(0.5));
            Assert.Equal(0xFFFFFFFFu, v.op_SubtractionAssignment(5u));
            Assert.Equal(0xFFFFFFFFu, v.Value());
        }

        [Fact]
        public void StringValueReadsAndAssigns()
        {
            using var hub = new WrapperHub();
            cliValueString id = hub.Node(0).Info.UserID;
            Assert.True(id.Exists());
            Assert.Equal("Axis 0", id.Value());
            // op_Assign reads a NUL-terminated byte string, so the literal carries an explicit \0
            // and is pinned for the call.
            fixed (byte* text = "Z axis\0"u8) id.op_Assign((sbyte*)text);
            Assert.Equal("Z axis", new string(id.op_Implicit()));
            // A fresh UserID value from the same node shows the new text, so the write went beyond
            // this value object.
            Assert.Equal("Z axis", hub.Node(0).Info.UserID.Value());
        }

        [Fact]
        public void StatusValueFollowsNodeAndKeepsWhatIsSet()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);
            cliValueStatus rt = node.Status.RT;
            Assert.True(rt.IsVolatile());
            // Before EnableReq the real-time status reads Enabled as 0.
            using (cliMNStatusReg s = rt.Value()) Assert.Equal(0, s.cpm.Enabled);
            node.EnableReq(true);
            // After Refresh, the value reads the enabled node with both Enabled and Ready set to
            // 1.
            rt.Refresh();
            using (cliMNStatusReg s = rt.Value())
            {
                Assert.Equal(1, s.cpm.Enabled);
                Assert.Equal(1, s.cpm.Ready);
            }
            cliValueStatus mask = node.Adv.Attn.Mask;
            _mnStatusReg set = default, back;
            set.Bits[1] = 0x41;
            using (var reg = new cliMNStatusReg(&set)) mask.Value(reg);
            // Reading back into the stack struct shows word 1 still holding the 0x41 that was
            // written.
            Assert.Equal(0x41, mask.op_Implicit(&back)->Bits[1]);
        }

        [Fact]
        public void TestAndClearReturnsAndClearsOnlyMaskedBits()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);
            cliValueStatus rise = node.Status.Rise;
            node.EnableReq(true);
            _mnStatusReg enabled = default, ready = default, all = default, hit;
            // Enabling the node raised bit 15 and bit 4 in Rise. Each TestAndClear tests only one
            // of them.
            enabled.Bits[0] = 1 << 15;
            ready.Bits[0] = 1 << 4;
            all.Bits[0] = all.Bits[1] = all.Bits[2] = 0xFFFF;
            Assert.True(rise.TestAndClear(&enabled, &hit));
            Assert.Equal(1 << 15, hit.Bits[0]);
            // The first call cleared bit 15, so testing it again is false. Bit 4 was outside that
            // mask and is still found.
            Assert.False(rise.TestAndClear(&enabled));
            Assert.True(rise.TestAndClear(&ready, &hit));
            Assert.Equal(1 << 4, hit.Bits[0]);
            rise.Clear();
            // After Clear, even a mask covering every bit of all three words finds nothing.
            Assert.False(rise.TestAndClear(&all, &hit));
        }

        [Fact]
        public void AlertValueReportsEStopAndTestAndClear()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);
            cliValueAlert alerts = node.Status.Alerts;
            node.Motion.NodeStop(cliNodeStopCodes.ESTOP_MOVE);
            // Refresh reads the alert register after the stop.
            alerts.Refresh();
            using (cliAlertReg a = alerts.Value())
            {
                Assert.True(a.isInAlert());
                Assert.Equal(1u, a.Common.EStopped);
            }
            _alertReg mask = default, hit, now;
            mask.Bits[0] = 1u << 28;
            Assert.True(alerts.TestAndClear(&mask, &hit));
            Assert.Equal(1u << 28, hit.Bits[0]);
            // The second TestAndClear finds nothing, yet the alert value still reads bit 28 until
            // AlertsClear.
            Assert.False(alerts.TestAndClear(&mask, &hit));
            Assert.Equal(1u << 28, alerts.op_Implicit(&now)->Bits[0]);
            node.Status.AlertsClear();
            using (cliAlertReg a = alerts.Value()) Assert.True(a.isClear());

            cliValueAlert warn = node.Adv.Attn.WarnMask;
            // WarnMask takes the same alert layout and reads back the mask that was written.
            warn.Value(&mask);
            Assert.Equal(1u << 28, warn.op_Implicit(&now)->Bits[0]);
        }

        [Fact]
        public void RegisterValuesSetAndClearByMaskAndKeepLast()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);

            cliValueAppConfigReg app = node.Setup.Ex.App;
            _mnAppConfigReg a = new _mnAppConfigReg { Bits = 0x0F }, aSet = new _mnAppConfigReg { Bits = 0x30 }, aClr = new _mnAppConfigReg { Bits = 0x05 }, ar;
            // Value writes 0x0F. Set then ORs in 0x30, giving 0x3F, and Clear removes 0x05, giving
            // 0x3A.
            app.Value(&a);
            Assert.Equal(0x0Fu, app.op_Implicit(&ar)->Bits);
            app.Set(&aSet);
            app.Clear(&aClr);
            // Last returns the result of the most recent read, which is 0x0F from op_Implicit. bst
            // reads the current 0x3A.
            Assert.Equal(0x0Fu, app.Last(&ar)->Bits);
            Assert.Equal(0x3Au, app.bst(&ar)->Bits);

            cliValueHwConfigReg hw = node.Setup.Ex.HW;
            _mnHwConfigReg h = new _mnHwConfigReg { Bits = 0x100 }, hMask = new _mnHwConfigReg { Bits = 0x3 }, hr;
            // 0x100 with 0x3 set gives 0x103, which op_Implicit reads. Clearing 0x100 then leaves
            // 0x3.
            hw.op_Assign(&h);
            hw.Set(&hMask);
            Assert.Equal(0x103u, hw.op_Implicit(&hr)->Bits);
            hw.Clear(&h);
            // Last holds 0x103 from the previous read, not the 0x3 now in the register.
            Assert.Equal(0x103u, hw.Last(&hr)->Bits);
            Assert.Equal(0x3u, hw.bsu(&hr)->Bits);

            cliValueOutReg outs = node.Outs.User;
            _mnOutReg o = new _mnOutReg { Bits = 0x81 }, oMask = new _mnOutReg { Bits = 0x80 }, outR;
            outs.Value(&o);
            outs.Clear(&oMask);
            // Clearing 0x80 from 0x81 leaves 0x01, and bsv reads that. Setting 0x80 restores 0x81,
            // while Last still gives the 0x01 read before.
            Assert.Equal(0x01u, outs.bsv(&outR)->Bits);
            outs.Set(&oMask);
            Assert.Equal(0x01u, outs.Last(&outR)->Bits);
            Assert.Equal(0x81u, outs.op_Implicit(&outR)->Bits);
            Assert.False(outs.IsVolatile());

            cliValuePowerReg power = node.Status.Power;
            _mnPowerReg pAll = new _mnPowerReg { Bits = 0xFFFFFFFF }, p, pHit;
            Assert.True(power.Exists());
            Assert.True(power.IsVolatile());
            // On the simulated node the power register reads 0. TestAndClear with every bit masked
            // therefore finds nothing and sets hit to zero.
            Assert.Equal(0u, power.Value(&p)->Bits);
            Assert.Equal(0u, power.Last(&p)->Bits);
            power.Clear();
            Assert.False(power.TestAndClear(&pAll, &pHit));
            Assert.Equal(0u, pHit.Bits);
        }
    }
}
