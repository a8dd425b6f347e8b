/*
 * Managed views over native status and alert words that expose individual bit fields as UInt32 or
 * UInt16 members. Each view holds a raw pointer; getters mask and shift the field out, and setters
 * do a read-modify-write that clears the field, masks the new value to the field's width and ORs
 * it back, leaving the other bits untouched. Composite views build child views over the same
 * memory or over offsets inside it, and disposing a composite disposes its children. Apart from
 * the ISC alert wrapper, which allocates its own copy, the views read and write the caller's
 * memory directly, so that memory must stay valid while they are used.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using msclr.interop;
namespace sFndCLIWrapper
{
    /// <summary>
    /// Bit-field view over a native 32-bit alert word. It does not own that memory: Cleanup is
    /// empty, so the native record must outlive this wrapper.
    /// </summary>
    public class cliCommonAlertFlds : IDisposable
    {
        /// <summary>
        /// Read and written as a single 32-bit int by every property; a null pointer makes any
        /// property access fault.
        /// </summary>
        unsafe _commonAlertFlds* myFlds;
        public unsafe cliCommonAlertFlds(_commonAlertFlds* flds)
        {
            // The pointer is stored as given; no copy of the native word is made.
            myFlds = flds;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
        }
        public unsafe UInt32 FwSelfTest
        {
            get
            {
                // Example: with the word at 0x00000005, masking with 0x1 gives 1, so FwSelfTest
                // reads 1.
                return (uint)((*(int*)myFlds & 0x00000001) >> 0);
            }
            // The value is reduced to one bit before shifting, so writing 2 stores 0. Example:
            // word 0x6, value 1 gives (0x6 & ~0x1) | 1 = 0x7.
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000001) | (value & 0x00000001) << 0);
            }
        }
        public unsafe UInt32 FwNetBufferOverrun
        {
            get
            {
                // Example: word 0x00000006 masked with 0x2 gives 0x2, shifted right by 1 gives 1.
                return (uint)((*(int*)myFlds & 0x00000002) >> 1);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000002) | (value & 0x00000001) << 1);
            }
        }
        public unsafe UInt32 FwError0
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00000004) >> 2);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000004) | (value & 0x00000001) << 2);
            }
        }
        public unsafe UInt32 FwError1
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00000008) >> 3);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000008) | (value & 0x00000001) << 3);
            }
        }
        public unsafe UInt32 FwStackOverrun
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00000010) >> 4);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000010) | (value & 0x00000001) << 4);
            }
        }
        public unsafe UInt32 FwWatchdogRestarted
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00000020) >> 5);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000020) | (value & 0x00000001) << 5);
            }
        }
        public unsafe UInt32 FwInvalidConfiguration
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00000040) >> 6);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000040) | (value & 0x00000001) << 6);
            }
        }
        /// <summary>
        /// Four-bit field covering bits 7 to 10. Example: word 0x00000380 masked with 0x780 gives
        /// 0x380, shifted right by 7 gives 7.
        /// </summary>
        public unsafe UInt32 na7_10
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00000780) >> 7);
            }
            // Only the low four bits of value are kept, so writing 0x12 stores 2 in bits 7 to 10.
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000780) | (value & 0x0000000F) << 7);
            }
        }
        public unsafe UInt32 HwPowerProblem
        {
            // Single-bit fields resume at bit 11, directly after the four-bit field.
            get
            {
                return (uint)((*(int*)myFlds & 0x00000800) >> 11);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00000800) | (value & 0x00000001) << 11);
            }
        }
        public unsafe UInt32 HwClockProblem
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00001000) >> 12);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00001000) | (value & 0x00000001) << 12);
            }
        }
        public unsafe UInt32 HwEEPROMdead
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00002000) >> 13);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00002000) | (value & 0x00000001) << 13);
            }
        }
        public unsafe UInt32 HwFlashCorrupt
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00004000) >> 14);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00004000) | (value & 0x00000001) << 14);
            }
        }
        public unsafe UInt32 HwFlashChanged
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00008000) >> 15);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00008000) | (value & 0x00000001) << 15);
            }
        }
        public unsafe UInt32 HwRAM
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00010000) >> 16);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00010000) | (value & 0x00000001) << 16);
            }
        }
        public unsafe UInt32 HwADC
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00020000) >> 17);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00020000) | (value & 0x00000001) << 17);
            }
        }
        public unsafe UInt32 HwADCsat
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00040000) >> 18);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00040000) | (value & 0x00000001) << 18);
            }
        }
        /// <summary>
        /// Five-bit field covering bits 19 to 23, read back in the range 0 to 31; word 0x00F80000
        /// reads 31.
        /// </summary>
        public unsafe UInt32 na19_23
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x00F80000) >> 19);
            }
            // Value is masked with 0x1F, so anything above 31 keeps only its low five bits.
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x00F80000) | (value & 0x0000001F) << 19);
            }
        }
        public unsafe UInt32 NetVoltageLow
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x01000000) >> 24);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x01000000) | (value & 0x00000001) << 24);
            }
        }
        public unsafe UInt32 NetWatchdog
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x02000000) >> 25);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x02000000) | (value & 0x00000001) << 25);
            }
        }
        /// <summary>
        /// Two-bit field covering bits 26 and 27, read back in the range 0 to 3.
        /// </summary>
        public unsafe UInt32 na26_27
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x0C000000) >> 26);
            }
            // Value is masked with 0x3 before shifting, so writing 5 stores 1.
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x0C000000) | (value & 0x00000003) << 26);
            }
        }
        public unsafe UInt32 EStopped
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x10000000) >> 28);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x10000000) | (value & 0x00000001) << 28);
            }
        }
        public unsafe UInt32 ConfigOutOfDate
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x20000000) >> 29);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x20000000) | (value & 0x00000001) << 29);
            }
        }
        public unsafe UInt32 RunTimeErr
        {
            get
            {
                return (uint)((*(int*)myFlds & 0x40000000) >> 30);
            }
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x40000000) | (value & 0x00000001) << 30);
            }
        }
        public unsafe UInt32 na31
        {
            // The int word is widened to long before the AND with the unsigned mask, so a negative
            // word still yields exactly 1 after the shift and the cast.
            get
            {
                return (uint)((*(int*)myFlds & 0x80000000) >> 31);
            }
            // Setting this bit makes the stored int negative; the other 31 bits are preserved.
            set
            {
                *(int*)myFlds = (int)((*(int*)myFlds & ~0x80000000) | (value & 0x00000001) << 31);
            }
        }
        /// <summary>
        /// Both branches run Cleanup, which does nothing here, so disposing never touches the
        /// native word.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    public class cliCPMAlertFlds : IDisposable
    {
        /// <summary>
        /// The CPM alert record is addressed from its first byte as a common alert word.
        /// </summary>
        unsafe _cpmAlertFlds* myFlds;
        cliCommonAlertFlds m_Common;
        public unsafe cliCPMAlertFlds(_cpmAlertFlds* flds)
        {
            myFlds = flds;
            // Common aliases the same memory, so writes through Common change this record
            // directly.
            this.m_Common = new cliCommonAlertFlds ((_commonAlertFlds*)(this.myFlds) );
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
            cliCommonAlertFlds ref0;

            // The child's Cleanup does nothing, so this dispose leaves the native record as it
            // was.
            ref0 = this.m_Common;
            if (ref0 != null) {
                ref0.Dispose();
            }
            GC.KeepAlive(this);
        }
        public cliCommonAlertFlds Common
        {
            get
            {
                // Returns the same instance on every call, including after Dispose.
                return this.m_Common;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    public class cliIscAlertFlds : IDisposable
    {
        /// <summary>
        /// Points at the wrapper's own buffer, not at the record passed to the constructor.
        /// </summary>
        unsafe _iscAlertFlds* myFlds;
        cliCommonAlertFlds m_Common;
        /// <summary>
        /// Keeps a 12-byte copy of flds, which Dispose frees.
        /// </summary>
        public unsafe cliIscAlertFlds(_iscAlertFlds* flds)
        {
            // The 12 passed here is repeated in the delete call in Cleanup; the two sizes must
            // stay equal.
            myFlds = (_iscAlertFlds*)sFndCLIWrapper.Module1.@new(12UL);
            *myFlds = *flds;
            // Common aliases the copy, so changes made through it do not reach the caller's
            // original record.
            this.m_Common = new cliCommonAlertFlds((_commonAlertFlds*)(this.myFlds));
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        unsafe void Cleanup()
        {
            cliCommonAlertFlds ref0;

            // The child view refers into the buffer, so it is disposed before the buffer is
            // released.
            ref0 = this.m_Common;
            if (ref0 != null) {
                ref0.Dispose();
            }
            sFndCLIWrapper.Module1.delete((void*)this.myFlds, 12UL);
            // After this, Flds returns null, and Common still points at the released buffer.
            this.myFlds = null;
        }
        public cliCommonAlertFlds Common
        {
            get
            {
                return this.m_Common;
            }
        }
        /// <summary>
        /// The raw pointer stays valid only until Dispose; callers must not keep it past that.
        /// </summary>
        public unsafe _iscAlertFlds *Flds
        {
            get
            {
                return this.myFlds;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    public class cliCPMStatusRegFlds : IDisposable
    {
        /// <summary>
        /// Accessed as 16-bit words; the getters of InA and InB also read the word after this one.
        /// </summary>
        unsafe _cpmStatusRegFlds* myFlds;
        public unsafe cliCPMStatusRegFlds(_cpmStatusRegFlds* flds)
        {
            myFlds = flds;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
        }
        public unsafe UInt16 Warning
        {
            get
            {
                // Example: word 0x0041 gives Warning 1 and AlertPresent 1, since bits 0 and 6 are
                // set.
                return (ushort)((*(ushort*)myFlds & 0x1) >> 0);
            }
            // The ushort word is widened to int, the bit cleared, the masked value ORed in, and
            // the result truncated back to 16 bits.
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x1) | (value & 0x1) << 0);
            }
        }
        public unsafe UInt16 UserAlert
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x2) >> 1);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x2) | (value & 0x1) << 1);
            }
        }
        public unsafe UInt16 NotReady
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x4) >> 2);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x4) | (value & 0x1) << 2);
            }
        }
        public unsafe UInt16 MoveBufAvail
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x8) >> 3);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x8) | (value & 0x1) << 3);
            }
        }
        public unsafe UInt16 Ready
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x10) >> 4);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x10) | (value & 0x1) << 4);
            }
        }
        public unsafe UInt16 PowerEvent
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x20) >> 5);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x20) | (value & 0x1) << 5);
            }
        }
        public unsafe UInt16 AlertPresent
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x40) >> 6);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x40) | (value & 0x1) << 6);
            }
        }
        public unsafe UInt16 InPosLimit
        {
            // Bit 7 of this word has no property; single-bit fields resume at bit 8.
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x100) >> 8);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x100) | (value & 0x1) << 8);
            }
        }
        public unsafe UInt16 InNegLimit
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x200) >> 9);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x200) | (value & 0x1) << 9);
            }
        }
        public unsafe UInt16 MotionBlocked
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x400) >> 10);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x400) | (value & 0x1) << 10);
            }
        }
        public unsafe UInt16 WasHomed
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x800) >> 11);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x800) | (value & 0x1) << 11);
            }
        }
        public unsafe UInt16 Homing
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x1000) >> 12);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x1000) | (value & 0x1) << 12);
            }
        }
        public unsafe UInt16 GoingDisabled
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x2000) >> 13);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x2000) | (value & 0x1) << 13);
            }
        }
        public unsafe UInt16 StatusEvent
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x4000) >> 14);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x4000) | (value & 0x1) << 14);
            }
        }
        public unsafe UInt16 Enabled
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x8000) >> 15);
            }
            // (value & 0x1) << 15 gives 0x8000, which becomes a negative short on truncation but
            // keeps the intended bit pattern.
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x8000) | (value & 0x1) << 15);
            }
        }
        /// <summary>
        /// Inputs A and B are bits 6 and 7 of the input word (IN_REG) that follows this one.
        /// </summary>
        public unsafe UInt16 InA
        {
            get
            {
                return (ushort)((((ushort*)myFlds)[1] & 0x40) >> 6);
            }
        }
        /// <summary>
        /// Getter only, like InA; the input word cannot be written through this view.
        /// </summary>
        public unsafe UInt16 InB
        {
            get
            {
                return (ushort)((((ushort*)myFlds)[1] & 0x80) >> 7);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both branches call the empty Cleanup, so disposing has no effect on the native word.
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
        public enum _shutdownStates : int
        {
            SHDN_STATE_IDLE = 0,
            SHDN_STATE_DELAY = 1,
            SHDN_STATE_RAMP = 2,
            SHDN_STATE_STOPPED = 3,
        }
        public enum _velStates : int
        {
            VEL_STOPPED = 0,
            VEL_POSITIVE = 1,
            VEL_NEGATIVE = 2,
            VEL_BOTH = 3,
        }
    }
    public class cliLowAttnCommonFlds : IDisposable
    {
        /// <summary>
        /// Members here are methods rather than properties and are read-only.
        /// </summary>
        unsafe _lowAttnCommonFlds* myFlds;
        public unsafe cliLowAttnCommonFlds(_lowAttnCommonFlds* flds)
        {
            myFlds = flds;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
        }
        public unsafe UInt16 Warning()
        {
            // Example: word 0x0005 gives Warning 1 and NotReady 1 through the two sibling methods.
            return (ushort)((*(ushort*)myFlds & 0x1) >> 0);
        }
        public unsafe UInt16 UserAlert()
        {
            return (ushort)((*(ushort*)myFlds & 0x2) >> 1);
        }
        public unsafe UInt16 NotReady()
        {
            return (ushort)((*(ushort*)myFlds & 0x4) >> 2);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    public class cliPlaInCommonFlds : IDisposable
    {
        unsafe _plaInCommonFlds* myFlds;
        public unsafe cliPlaInCommonFlds(_plaInCommonFlds* flds)
        {
            myFlds = flds;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
        }
        /// <summary>
        /// Bit 0 of the second 16-bit word in the common status block.
        /// </summary>
        public unsafe UInt16 NodeStopped
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x1) >> 0);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x1) | (value & 0x1) << 0);
            }
        }
        /// <summary>
        /// Covers bits 1 through 15, read back in the range 0 to 32767; word 0xFFFF reads 0x7FFF.
        /// </summary>
        public unsafe UInt16 na0_15
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0xFFFE) >> 1);
            }
            // Value is masked with 0x7FFF and shifted left by 1, so bit 0 (NodeStopped) is always
            // left as it was.
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0xFFFE) | (value & 0x7FFF) << 1);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    public class cliNonAttnCommonFlds : IDisposable
    {
        unsafe _nonAttnCommonFlds* myFlds;
        public unsafe cliNonAttnCommonFlds(_nonAttnCommonFlds* flds)
        {
            myFlds = flds;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
        }
        /// <summary>
        /// The lowest exposed bit of this word is 3; bits 0 to 2 have no property.
        /// </summary>
        public unsafe UInt16 InCtrlStop
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x8) >> 3);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x8) | (value & 0x1) << 3);
            }
        }
        public unsafe UInt16 FanOn
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x10) >> 4);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x10) | (value & 0x1) << 4);
            }
        }
        public unsafe UInt16 HwFailure
        {
            // Bit 10 of the third 16-bit word of the common status block.
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x400) >> 10);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x400) | (value & 0x1) << 10);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    public class cliCommonStatusFlds : IDisposable
    {
        /// <summary>
        /// The start of the three-word block that the child views split up.
        /// </summary>
        unsafe _commonStatusFlds* myFlds;
        cliLowAttnCommonFlds m_LowAttn;
        cliPlaInCommonFlds m_PlaIn;
        cliNonAttnCommonFlds m_NonAttn;
        /// <summary>
        /// The three views cover the three 16-bit words of the status block.
        /// </summary>
        public unsafe cliCommonStatusFlds(_commonStatusFlds* flds)
        {
            myFlds = flds;
            this.m_LowAttn = new cliLowAttnCommonFlds((_lowAttnCommonFlds*)flds);
            // Arithmetic on ushort* steps two bytes per unit, so +1 is byte offset 2 and +2 is
            // byte offset 4.
            this.m_PlaIn = new cliPlaInCommonFlds((_plaInCommonFlds*)((ushort*)flds + 1));
            this.m_NonAttn = new cliNonAttnCommonFlds((_nonAttnCommonFlds*)((ushort*)flds + 2));
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
            cliNonAttnCommonFlds ref0;
            cliPlaInCommonFlds ref1;
            cliLowAttnCommonFlds ref2;

            // Children are disposed in the order they were built; the null checks guard each child
            // independently.
            ref2 = this.m_LowAttn;
            if (ref2 != null) {
                ref2.Dispose();
            }
            ref1 = this.m_PlaIn;
            if (ref1 != null) {
                ref1.Dispose();
            }
            ref0 = this.m_NonAttn;
            if (ref0 != null) {
                ref0.Dispose();
            }
            GC.KeepAlive(this);
        }
        public cliLowAttnCommonFlds LowAttn
        {
            get
            {
                // The child views are built once in the constructor and returned as the same
                // instances on every call.
                return this.m_LowAttn;
            }
        }
        public cliPlaInCommonFlds PlaIn
        {
            get
            {
                return this.m_PlaIn;
            }
        }
        public cliNonAttnCommonFlds NonAttn
        {
            get
            {
                return this.m_NonAttn;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    public class cliIscLowAttnFlds : IDisposable
    {
        /// <summary>
        /// Bits 0 to 3 and 8 to 10 and 12 to 15 match the CPM status word; bits 4 to 7 and 11 carry
        /// different fields here.
        /// </summary>
        unsafe _iscLowAttnFlds* myFlds;
        public unsafe cliIscLowAttnFlds(_iscLowAttnFlds* flds)
        {
            myFlds = flds;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {
        }
        public unsafe UInt16 Warning
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x1) >> 0);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x1) | (value & 0x1) << 0);
            }
        }
        public unsafe UInt16 UserAlert
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x2) >> 1);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x2) | (value & 0x1) << 1);
            }
        }
        public unsafe UInt16 NotReady
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x4) >> 2);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x4) | (value & 0x1) << 2);
            }
        }
        public unsafe UInt16 MoveBufAvail
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x8) >> 3);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x8) | (value & 0x1) << 3);
            }
        }
        public unsafe UInt16 IEXrise
        {
            get
            {
                // Example: word 0x0030 gives IEXrise 1 and IEXfall 1, since bits 4 and 5 are set.
                return (ushort)((*(ushort*)myFlds & 0x10) >> 4);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x10) | (value & 0x1) << 4);
            }
        }
        public unsafe UInt16 IEXfall
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x20) >> 5);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x20) | (value & 0x1) << 5);
            }
        }
        public unsafe UInt16 IEXstatus
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x40) >> 6);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x40) | (value & 0x1) << 6);
            }
        }
        /// <summary>
        /// Bit 7 is exposed in this word, unlike the CPM status word, where it has no property.
        /// </summary>
        public unsafe UInt16 MotionPending
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x80) >> 7);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x80) | (value & 0x1) << 7);
            }
        }
        public unsafe UInt16 InPosLimit
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x100) >> 8);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x100) | (value & 0x1) << 8);
            }
        }
        public unsafe UInt16 InNegLimit
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x200) >> 9);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x200) | (value & 0x1) << 9);
            }
        }
        public unsafe UInt16 MotionBlocked
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x400) >> 10);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x400) | (value & 0x1) << 10);
            }
        }
        public unsafe UInt16 TriggerPulse
        {
            // Bit 11 here, where the CPM status word has WasHomed.
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x800) >> 11);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x800) | (value & 0x1) << 11);
            }
        }
        public unsafe UInt16 Homing
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x1000) >> 12);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x1000) | (value & 0x1) << 12);
            }
        }
        public unsafe UInt16 GoingDisabled
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x2000) >> 13);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x2000) | (value & 0x1) << 13);
            }
        }
        public unsafe UInt16 StatusEvent
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x4000) >> 14);
            }
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x4000) | (value & 0x1) << 14);
            }
        }
        public unsafe UInt16 Enabled
        {
            get
            {
                return (ushort)((*(ushort*)myFlds & 0x8000) >> 15);
            }
            // The setter follows the same truncation to short as the other bit-15 setters, keeping
            // the bit pattern intact.
            set
            {
                *(short*)myFlds = (short)((*(ushort*)myFlds & ~0x8000) | (value & 0x1) << 15);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both branches call the empty Cleanup, so disposing leaves the native word untouched.
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
}
