/*
 * Checks that each wrapper register class gives several named views over one block of bits. Each
 * test builds a raw native struct on the stack, wraps its address, writes through one view, and
 * reads through another view or through Reg. Multi-bit fields must keep their neighbouring bits,
 * and the node-stop style must read as a signed field. Attention signalling is checked through a
 * node's Rise status. The last test writes a native function pointer straight into the native port
 * to exercise the wrapper's handler query and call, and clears it in finally.
 */
using System.Runtime.InteropServices;
using sFndCLIWrapper;
using Xunit;

namespace ClearPath.Tests.Wrapper
{
    public unsafe class RegisterTests
    {
        [Fact]
        public void AlertRegisterViewsShareOneBlock()
        {
            _alertReg raw = default;
            // The test treats bit 28 of word 0 as EStopped. The cpm and DrvFld views must both
            // read it.
            raw.Bits[0] = 1u << 28;
            using var reg = new cliAlertReg(&raw);
            Assert.Equal(1u, reg.cpm.Common.EStopped);
            Assert.Equal(1u, reg.DrvFld.Common.EStopped);
            reg.Common.HwADC = 1;
            Assert.Equal(1u, reg.cpm.Common.HwADC);
            // StateStr names each set alert, comma separated, in this order.
            Assert.Equal("HwADC,EStopped", reg.StateStr());
            Assert.Equal(1u << 28, raw.Bits[0]);
            // After clear, no alert is set and StateStr returns an empty string.
            reg.clear();
            Assert.True(reg.isClear());
            Assert.False(reg.isInAlert());
            Assert.Equal("", reg.StateStr());
        }

        [Fact]
        public void StatusRegisterViewsShareOneBlock()
        {
            _mnStatusReg raw = default;
            using var reg = new cliMNStatusReg(&raw);
            reg.cpm.Enabled = 1;
            // Enabled is bit 15 of word 0, which is 0x8000. The isc view reads the same bit as
            // LowAttn.Enabled.
            Assert.Equal(0x8000, reg.Reg->Bits[0]);
            Assert.Equal(1, reg.isc.LowAttn.Enabled);
            reg.isc.PlaIn.Gpi0 = 1;
            Assert.Equal(1, reg.cpm.InA);
            reg.Common.PlaIn.NodeStopped = 1;
            Assert.Equal(1, reg.isc.PlaIn.NodeStopped);
            // The Gpi0/InA bit and the NodeStopped bit together make word 1 equal 0x41.
            Assert.Equal(0x41, reg.Reg->Bits[1]);
            reg.Common.NonAttn.InCtrlStop = 1;
            Assert.Equal(1, reg.isc.NonAttn.InCtrlStop);
            // raw.Bits[0] is still 0 even though Reg->Bits[0] was 0x8000. The register works on
            // its own block, not on raw.
            Assert.Equal(0, raw.Bits[0]);
            reg.clear();
            Assert.True(reg.isClear());
        }

        [Fact]
        public void MultiBitStatusFieldsKeepTheOtherBits()
        {
            _mnStatusReg raw = default;
            raw.Bits[2] = 0x0300;
            using var reg = new cliMNStatusReg(&raw);
            // nonAttn is a view into word 2 of reg, so writes through it show in reg.Reg.
            cliIscNonAttnFlds nonAttn = reg.isc.NonAttn;
            // 0x0300 in word 2 reads as ShutdownState 3.
            Assert.Equal(3, nonAttn.ShutdownState);
            // Setting InMotion to 2 adds 0x0002 and leaves ShutdownState's bits alone.
            nonAttn.InMotion = 2;
            Assert.Equal(0x0302, reg.Reg->Bits[2]);
            nonAttn.ShutdownState = 1;
            Assert.Equal(0x0102, reg.Reg->Bits[2]);
            Assert.Equal(2, nonAttn.InMotion);
            // 7 is cut to the field width. Only 0b11 fits, so word 2 returns to 0x0302.
            nonAttn.ShutdownState = 7;
            Assert.Equal(0x0302, reg.Reg->Bits[2]);
        }

        [Fact]
        public void NodeStopStyleIsSignExtendedAndFieldsKeepOtherBits()
        {
            using var stop = new cliMGNodeStopReg();
            // Style is a 3-bit signed field. 0b101 sign-extends to -3 in all three views.
            stop.Bits = (cliNodeStopCodes)0b101;
            Assert.Equal((cliMGStopStyles)(-3), stop.Fld.Style);
            Assert.Equal((cliMGStopStyles)(-3), stop.CPM.MotionAction);
            Assert.Equal((cliMGStopStyles)(-3), stop.ISC.MotionAction);
            stop.Bits = cliNodeStopCodes.ESTOP_MOVE;
            Assert.Equal(cliMGStopStyles.RAMP, stop.Fld.Style);
            Assert.Equal(1, stop.Fld.EStop);
            Assert.Equal(1, stop.CPM.MotionLock);
            // ESTOP_MOVE gives RAMP style plus EStop. Adding Clear makes the whole register 0x19.
            stop.Fld.Clear = 1;
            Assert.Equal(0x19, stop.Reg->Bits);
            // Each view writes only its own bits, which leaves 0x38. ISC reads one of those bits
            // as IOControl.
            stop.CPM.MotionAction = cliMGStopStyles.ABRUPT;
            stop.Fld.Controlled = 1;
            Assert.Equal(0x38, stop.Reg->Bits);
            Assert.Equal(1, stop.ISC.IOControl);

            using var attn = new cliMNAttnReqReg();
            // 0xFFFE round-trips, so all 16 bits of Multiaddr are kept.
            attn.Multiaddr = 0xFFFE;
            Assert.Equal(0xFFFE, attn.Multiaddr);
        }

        [Fact]
        public void NodeAttentionSignalAndClearShowInRise()
        {
            using var hub = new WrapperHub();
            cliINode node = hub.Node(0);
            cliIAttnNode attn = node.Adv.Attn;
            cliValueStatus rise = node.Status.Rise;
            // Rise is cleared first so the checks see only edges caused by this test.
            rise.Clear();
            _mnStatusReg userAlert = default, maskOff = default;
            // Bit 1 of word 0 is the UserAlert bit, as the cpm assertions below show.
            userAlert.Bits[0] = 1 << 1;
            // 0xFFFD masks off only bit 1. Once this is the status mask, signalling UserAlert no
            // longer reaches Rise.
            maskOff.Bits[0] = 0xFFFD;
            using var signal = new cliMNStatusReg(&userAlert);
            attn.SignalAttn(signal);
            using (cliMNStatusReg r = rise.Value()) Assert.Equal(1, r.cpm.UserAlert);
            attn.ClearAttn(signal);
            using (cliMNStatusReg r = rise.Value()) Assert.Equal(0, r.cpm.UserAlert);
            using (var mask = new cliMNStatusReg(&maskOff)) attn.StatusMask.Value(mask);
            attn.SignalAttn(signal);
            using (cliMNStatusReg r = rise.Value()) Assert.Equal(0, r.cpm.UserAlert);
        }

        /// <summary>
        /// Written by OnAttn when native code calls it. It is static because an
        /// UnmanagedCallersOnly method is static and cannot capture test state.
        /// </summary>
        static ushort handled;

        /// <summary>
        /// Used as a native function pointer. An UnmanagedCallersOnly method cannot be called
        /// directly from managed code.
        /// </summary>
        [UnmanagedCallersOnly]
        static void OnAttn(_mnAttnReqReg* req) => handled = req->Multiaddr;

        [Fact]
        public void PortAttentionHandlerIsQueriedAndInvoked()
        {
            using var hub = new WrapperHub();
            cliIAttnPort attn = hub.Port.Adv.Attn;
            _mnAttnReqReg req = new _mnAttnReqReg { Multiaddr = 0x12 };
            handled = 0;
            Assert.False(attn.HasAttnHandler());
            // Invoking with no handler installed must complete without throwing.
            attn.InvokeAttnHandler(&req);
            // The wrapper cannot register a handler, so one is put in the native port.
            sFnd.IPort* port = sFnd.SysManager.Ports(sFnd.SysManager.Instance(), 0);
            port->Adv.Attn.Handler = &OnAttn;
            try
            {
                Assert.True(attn.HasAttnHandler());
                attn.InvokeAttnHandler(&req);
                Assert.Equal(0x12, handled);
            }
            finally
            {
                // Resetting the handler to null in finally keeps it from reaching later tests that
                // use the same native port.
                port->Adv.Attn.Handler = null;
            }
        }
    }
}
