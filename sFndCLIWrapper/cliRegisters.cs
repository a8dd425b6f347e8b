/*
 * Wraps native register blocks so managed callers can work with their bit fields: each field view
 * holds a pointer into a block and turns every property get into a shift and mask, and every set
 * into clearing the field's bits, then merging in the masked value. cliAlertReg and cliMNStatusReg
 * copy the caller's register into a block from Module1.@new and point several views at the same
 * bytes, so a write through one view shows in the others. cliMGNodeStopReg and cliMNAttnReqReg get
 * blocks without a source value, and cliValueAlert forwards each call to a native value object.
 * Owners dispose their views before releasing the block with Module1.delete. The field views shown
 * here free nothing, so they must not be used after their owner is disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
	/// <summary>
	/// View over one 16-bit word with a one-bit flag at every position from 0 to 15; it works on
	/// the word in place through the pointer it was given.
	/// </summary>
	public class cliIscPlaInFlds : IDisposable
	{
		private unsafe _iscPlaInFlds* myFlds;

		public unsafe ushort NodeStopped
		{
			get
			{
				return (ushort)(*(ushort*)myFlds & 1u);
			}
			// The setter keeps only bit 0 of value and leaves bits 1-15 as they were: with word
			// 0x0006 and value 3, 0x0006 & 0xFFFE is 0x0006, and OR 1 gives 0x0007.
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFFEu) | (value & 1));
			}
		}

		public unsafe ushort MoveDone
		{
			get
			{
				// Each later property follows the same pattern for its own bit n: shift right by n
				// and mask with 1 to read; to write, AND with a mask whose only zero is bit n,
				// then OR in (value & 1) << n.
				return (ushort)((*(ushort*)myFlds >> 1) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFFDu) | ((value & 1) << 1));
			}
		}

		public unsafe ushort OutOfRange
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 2) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFFBu) | ((value & 1) << 2));
			}
		}

		public unsafe ushort BFromEnd
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 3) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFF7u) | ((value & 1) << 3));
			}
		}

		public unsafe ushort PlaOut0
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 4) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFEFu) | ((value & 1) << 4));
			}
		}

		public unsafe ushort PlaOut1
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 5) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFDFu) | ((value & 1) << 5));
			}
		}

		public unsafe ushort Gpi0
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 6) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFBFu) | ((value & 1) << 6));
			}
		}

		public unsafe ushort Gpi1
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 7) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFF7Fu) | ((value & 1) << 7));
			}
		}

		public unsafe ushort Gpi2_posLim
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 8) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFEFFu) | ((value & 1) << 8));
			}
		}

		public unsafe ushort Gpi3_negLim
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 9) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFDFFu) | ((value & 1) << 9));
			}
		}

		public unsafe ushort AtPosition
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 10) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFBFFu) | ((value & 1) << 10));
			}
		}

		public unsafe ushort MaskedIEX
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 11) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xF7FFu) | ((value & 1) << 11));
			}
		}

		public unsafe ushort AFromStart
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 12) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xEFFFu) | ((value & 1) << 12));
			}
		}

		public unsafe ushort MoveCmdNeg
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 13) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xDFFFu) | ((value & 1) << 13));
			}
		}

		public unsafe ushort Disabled
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 14) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xBFFFu) | ((value & 1) << 14));
			}
		}

		public unsafe ushort TimerExpired
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 15) & 1);
			}
			// Bit 15 is the sign bit of the short that the setter stores, and the cast keeps the
			// bit pattern: writing 1 to a zero word stores 0x8000, and the getter reads back 1.
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0x7FFFu) | ((value & 1) << 15));
			}
		}

		/// <summary>
		/// Keeps the pointer as given, without copying the word or checking for null, so the word
		/// must outlive this view.
		/// </summary>
		public unsafe cliIscPlaInFlds(_iscPlaInFlds* flds)
		{
			myFlds = flds;
		}

		private void Destroy()
		{
			Cleanup();
		}

		/// <summary>
		/// Releases nothing, because the word belongs to whoever passed the pointer; disposing the
		/// view leaves the word intact.
		/// </summary>
		private void Cleanup()
		{
		}

		/// <summary>
		/// Both branches end in Cleanup; the disposing path only goes through Destroy first.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		/// <summary>
		/// Runs Dispose(true) and then suppresses finalization; KeepAlive holds the object
		/// reachable until both calls have finished.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// View over one 16-bit word that mixes one-bit and two-bit fields: InMotion uses bits 0-1 and
	/// ShutdownState uses bits 8-9. Bit 12 has no property, and every setter leaves it unchanged.
	/// </summary>
	public class cliIscNonAttnFlds : IDisposable
	{
		private unsafe _drvNonAttnFlds* myFlds;

		public unsafe ushort InMotion
		{
			get
			{
				return (ushort)(*(ushort*)myFlds & 3u);
			}
			// Two-bit field: value 6 keeps 6 & 3 = 2, so bits 0-1 become binary 10, while mask
			// 0xFFFC keeps bits 2-15.
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFFCu) | (value & 3));
			}
		}

		public unsafe ushort StepsActive
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 2) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFFBu) | ((value & 1) << 2));
			}
		}

		public unsafe ushort InCtrlStop
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 3) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFF7u) | ((value & 1) << 3));
			}
		}

		public unsafe ushort FanOn
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 4) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFEFu) | ((value & 1) << 4));
			}
		}

		public unsafe ushort VectorSearch
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 5) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFDFu) | ((value & 1) << 5));
			}
		}

		public unsafe ushort MoveCmdComplete
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 6) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFFBFu) | ((value & 1) << 6));
			}
		}

		public unsafe ushort InHardStop
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 7) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFF7Fu) | ((value & 1) << 7));
			}
		}

		public unsafe ushort ShutdownState
		{
			get
			{
				// Reads bits 8-9 as 0 to 3: a word of 0x0300 gives (0x0300 >> 8) & 3 = 3.
				return (ushort)((*(ushort*)myFlds >> 8) & 3);
			}
			// Mask 0xFCFF clears bits 8-9 before value & 3 is shifted in, so larger values are cut
			// down: 5 stores 1.
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFCFFu) | ((value & 3) << 8));
			}
		}

		public unsafe ushort HwFailure
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 10) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xFBFFu) | ((value & 1) << 10));
			}
		}

		public unsafe ushort TriggerArmed
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 11) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xF7FFu) | ((value & 1) << 11));
			}
		}

		/// <summary>
		/// IndexMtr is bit 13; bit 12 has no property.
		/// </summary>
		public unsafe ushort IndexMtr
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 13) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xDFFFu) | ((value & 1) << 13));
			}
		}

		public unsafe ushort IndexLd
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 14) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0xBFFFu) | ((value & 1) << 14));
			}
		}

		public unsafe ushort SoftwareInputs
		{
			get
			{
				return (ushort)((*(ushort*)myFlds >> 15) & 1);
			}
			set
			{
				*(short*)myFlds = (short)((ushort)(*(ushort*)myFlds & 0x7FFFu) | ((value & 1) << 15));
			}
		}

		public unsafe cliIscNonAttnFlds(_drvNonAttnFlds* flds)
		{
			myFlds = flds;
		}

		private void Destroy()
		{
			Cleanup();
		}

		private void Cleanup()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Composite view that splits one status block into three word views, and shares the block with
	/// them and with the block's owner.
	/// </summary>
	public class cliIscStatusRegFlds : IDisposable
	{
		private unsafe _iscStatusRegFlds* myFlds;

		private cliIscLowAttnFlds m_LowAttn;

		private cliIscPlaInFlds m_PlaIn;

		private cliIscNonAttnFlds m_NonAttn;

		/// <summary>
		/// Each view is created once in the constructor and disposed with this object in Cleanup.
		/// </summary>
		public cliIscLowAttnFlds LowAttn => m_LowAttn;

		public cliIscPlaInFlds PlaIn => m_PlaIn;

		public cliIscNonAttnFlds NonAttn => m_NonAttn;

		/// <summary>
		/// The three views cover the three 16-bit words of the status block.
		/// </summary>
		public unsafe cliIscStatusRegFlds(_iscStatusRegFlds* flds)
		{
			myFlds = flds;
			// Word 0 is at byte offset 0.
			m_LowAttn = new cliIscLowAttnFlds((_iscLowAttnFlds*)flds);
			// Adding 1 to a ushort pointer moves 2 bytes, so PlaIn sees bytes 2-3 and NonAttn (+2
			// on the next line) sees bytes 4-5; the block must be at least 6 bytes long.
			m_PlaIn = new cliIscPlaInFlds((_iscPlaInFlds*)((ushort*)flds + 1));
			m_NonAttn = new cliIscNonAttnFlds((_drvNonAttnFlds*)((ushort*)flds + 2));
		}

		private void Destroy()
		{
			Cleanup();
		}

		/// <summary>
		/// Disposes each view that has been assigned, skipping any that are null; the PlaIn and
		/// NonAttn views release nothing, so the block stays with its owner.
		/// </summary>
		private void Cleanup()
		{
			if (m_LowAttn != null)
			{
				((IDisposable)m_LowAttn).Dispose();
			}
			if (m_PlaIn != null)
			{
				((IDisposable)m_PlaIn).Dispose();
			}
			if (m_NonAttn != null)
			{
				((IDisposable)m_NonAttn).Dispose();
			}
			// Keeps this object reachable until the view disposals have run.
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// View over a 32-bit stop word: a three-bit style in bits 0-2 and flags at bits 3, 4, 6 and 7.
	/// Bit 5 and bits 8-31 have no property here, and every setter preserves them.
	/// </summary>
	public class cliCPMNodeStopFlds : IDisposable
	{
		private unsafe _cpmNodeStopFlds* myFlds;

		public unsafe cliMGStopStyles MotionAction
		{
			get
			{
				// Shifting left by 29 and then arithmetically right by 29 sign-extends bits 0-2,
				// so the style reads as -4 to 3: raw 5 (binary 101) reads back as -3, and raw 2
				// reads as 2.
				return (cliMGStopStyles)(*(int*)myFlds << 29 >> 29);
			}
			// -8 is ~7, which clears bits 0-2, and (int)value & 7 keeps the low three bits, so -3
			// is stored as 5 and a later read returns -3 again.
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -8) | ((int)value & 7);
			}
		}

		public unsafe ushort Clear
		{
			get
			{
				// >>> is an unsigned shift; with the & 1 that follows, the result is the same as
				// with a signed shift.
				return (ushort)((*(int*)myFlds >>> 3) & 1);
			}
			// The masks -9, -17, -65 and -129 in this class are ~8, ~16, ~64 and ~128, and each
			// clears only the bit being written.
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -9) | ((value & 1) << 3);
			}
		}

		public unsafe ushort MotionLock
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 4) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -17) | ((value & 1) << 4);
			}
		}

		public unsafe ushort Quiet
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 6) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -65) | ((value & 1) << 6);
			}
		}

		public unsafe ushort Disable
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 7) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -129) | ((value & 1) << 7);
			}
		}

		public unsafe cliCPMNodeStopFlds(_cpmNodeStopFlds* flds)
		{
			myFlds = flds;
		}

		private void Destroy()
		{
			Cleanup();
		}

		private void Cleanup()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Same layout as cliCPMNodeStopFlds for bits 0-4 and bit 6, but bit 5 is exposed here as
	/// IOControl and bit 7 has no property.
	/// </summary>
	public class cliISCNodeStopFlds : IDisposable
	{
		private unsafe _iscStopFlds* myFlds;

		public unsafe cliMGStopStyles MotionAction
		{
			get
			{
				return (cliMGStopStyles)(*(int*)myFlds << 29 >> 29);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -8) | ((int)value & 7);
			}
		}

		public unsafe ushort Clear
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 3) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -9) | ((value & 1) << 3);
			}
		}

		public unsafe ushort MotionLock
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 4) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -17) | ((value & 1) << 4);
			}
		}

		public unsafe ushort Quiet
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 6) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -65) | ((value & 1) << 6);
			}
		}

		public unsafe ushort IOControl
		{
			get
			{
				// IOControl is bit 5, and its setter mask -33 is ~32.
				return (ushort)((*(int*)myFlds >>> 5) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -33) | ((value & 1) << 5);
			}
		}

		public unsafe cliISCNodeStopFlds(_iscStopFlds* flds)
		{
			myFlds = flds;
		}

		private void Destroy()
		{
			Cleanup();
		}

		private void Cleanup()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Covers bits 0-7 of the stop word: the style in bits 0-2, then Clear, EStop, Controlled,
	/// Quiet and Disable at bits 3, 4, 5, 6 and 7, the positions the CPM and ISC views also use for
	/// their flags.
	/// </summary>
	public class cliNodeStopFlds : IDisposable
	{
		private unsafe _mgNodeStopReg._nodeStopFlds* myFlds;

		public unsafe cliMGStopStyles Style
		{
			get
			{
				return (cliMGStopStyles)(*(int*)myFlds << 29 >> 29);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -8) | ((int)value & 7);
			}
		}

		public unsafe ushort Clear
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 3) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -9) | ((value & 1) << 3);
			}
		}

		public unsafe ushort EStop
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 4) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -17) | ((value & 1) << 4);
			}
		}

		public unsafe ushort Quiet
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 6) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -65) | ((value & 1) << 6);
			}
		}

		public unsafe ushort Disable
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 7) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -129) | ((value & 1) << 7);
			}
		}

		public unsafe ushort Controlled
		{
			get
			{
				return (ushort)((*(int*)myFlds >>> 5) & 1);
			}
			set
			{
				*(int*)myFlds = (*(int*)myFlds & -33) | ((value & 1) << 5);
			}
		}

		public unsafe cliNodeStopFlds(_mgNodeStopReg._nodeStopFlds* flds)
		{
			myFlds = flds;
		}

		private void Destroy()
		{
			Cleanup();
		}

		private void Cleanup()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Owns a private copy of an alert register and three views over it; after construction, no
	/// member here refers to the caller's register.
	/// </summary>
	public class cliAlertReg : IDisposable
	{
		public enum _bitsTypes
		{
			LOW_ATTN,
			IN_REG,
			NON_ATTN
		}

		private unsafe _alertReg* myReg;

		private uint[] m_Bits;

		private cliCommonAlertFlds m_Common;

		private cliIscAlertFlds m_DrvFld;

		private cliCPMAlertFlds m_CPM;

		public cliCommonAlertFlds Common => m_Common;

		public cliIscAlertFlds DrvFld => m_DrvFld;

		public cliCPMAlertFlds cpm => m_CPM;

		/// <summary>
		/// Copies reg into a 12-byte block of its own; the views read and write that block, except
		/// DrvFld, which keeps a copy of its own.
		/// </summary>
		public unsafe cliAlertReg(_alertReg* reg)
		{
			// The block is released in Cleanup by the matching Module1.delete call, which passes
			// the same 12-byte size.
			myReg = (_alertReg*)Module1.@new(12uL);
			*myReg = *reg;
			m_Common = new cliCommonAlertFlds((_commonAlertFlds*)myReg);
			m_DrvFld = new cliIscAlertFlds((_iscAlertFlds*)myReg);
			m_CPM = new cliCPMAlertFlds((_cpmAlertFlds*)myReg);
		}

		/// <summary>
		/// Names of the alerts that are set.
		/// </summary>
		public unsafe string StateStr()
		{
			// The native formatter gets the stack buffer and its capacity of 1024, and the string
			// is built from the buffer's bytes up to the first zero byte.
			sbyte* buffer = stackalloc sbyte[1024];
			string result = new string(_alertReg.StateStr(myReg, buffer, 1024uL));
			// Holds this object reachable until the native call has returned, so myReg stays in
			// use for the whole call.
			GC.KeepAlive(this);
			return result;
		}

		public unsafe void clear()
		{
			Module1.aow(myReg);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isClear()
		{
			bool result = Module1.aox(myReg);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isInAlert()
		{
			bool result = Module1.aoy(myReg);
			GC.KeepAlive(this);
			return result;
		}

		private void Destroy()
		{
			Cleanup();
		}

		/// <summary>
		/// Disposes the views before releasing the block they point into, then sets myReg to null
		/// so that no member keeps the released address.
		/// </summary>
		private unsafe void Cleanup()
		{
			m_Bits = null;
			if (m_Common != null)
			{
				((IDisposable)m_Common).Dispose();
			}
			if (m_DrvFld != null)
			{
				((IDisposable)m_DrvFld).Dispose();
			}
			if (m_CPM != null)
			{
				((IDisposable)m_CPM).Dispose();
			}
			Module1.delete((void*)myReg, 12uL);
			myReg = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Owns a 4-byte stop register and three views over the same int, so a write through Fld, CPM
	/// or ISC shows in the others and through Reg.
	/// </summary>
	public class cliMGNodeStopReg : IDisposable
	{
		private unsafe _mgNodeStopReg* myReg;

		private cliCPMNodeStopFlds m_CPM;

		private cliISCNodeStopFlds m_ISC;

		private cliNodeStopCodes m_Bits;

		private cliNodeStopFlds m_Fld;

		/// <summary>
		/// Raw pointer into the owned block; it becomes invalid once the object is disposed.
		/// </summary>
		public unsafe _mgNodeStopReg* Reg => myReg;

		public cliNodeStopFlds Fld => m_Fld;

		public cliCPMNodeStopFlds CPM => m_CPM;

		public cliISCNodeStopFlds ISC => m_ISC;

		public unsafe cliMGNodeStopReg()
		{
			// No initial value is written here, so set Bits or write through a view before reading
			// fields.
			myReg = (_mgNodeStopReg*)Module1.@new(4uL);
			m_CPM = new cliCPMNodeStopFlds((_cpmNodeStopFlds*)myReg);
			m_ISC = new cliISCNodeStopFlds((_iscStopFlds*)myReg);
			m_Fld = new cliNodeStopFlds((_mgNodeStopReg._nodeStopFlds*)myReg);
		}

		/// <summary>
		/// The getter returns the last value given to the setter, not the register's current
		/// contents, so changes made through the views are not reflected here until Bits is set
		/// again.
		/// </summary>
		public unsafe cliNodeStopCodes Bits
		{
			get
			{
				return m_Bits;
			}
			set
			{
				// The cached copy is updated first, then the whole 32-bit word is overwritten,
				// which replaces every field the views expose.
				m_Bits = value;
				*(int*)myReg = (int)value;
			}
		}

		private void Destroy()
		{
			Cleanup();
		}

		/// <summary>
		/// Same order as in the other owners: dispose the views, then release the 4-byte block with
		/// its matching size.
		/// </summary>
		private unsafe void Cleanup()
		{
			if (m_CPM != null)
			{
				((IDisposable)m_CPM).Dispose();
			}
			if (m_ISC != null)
			{
				((IDisposable)m_ISC).Dispose();
			}
			if (m_Fld != null)
			{
				((IDisposable)m_Fld).Dispose();
			}
			Module1.delete((void*)myReg, 4uL);
			myReg = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// The ISC view splits this block into three 16-bit words, which fits the 6-byte copy made by
	/// the constructor exactly.
	/// </summary>
	public class cliMNStatusReg : IDisposable
	{
		public enum _bitsTypes
		{
			LOW_ATTN,
			IN_REG,
			NON_ATTN
		}

		private unsafe _mnStatusReg* myReg;

		private ushort[] m_Bits;

		private ValueType m_AttnBits;

		private cliCommonStatusFlds m_Common;

		private cliIscStatusRegFlds m_Isc;

		private cliCPMStatusRegFlds m_CPM;

		public cliCommonStatusFlds Common => m_Common;

		public cliIscStatusRegFlds isc => m_Isc;

		public cliCPMStatusRegFlds cpm => m_CPM;

		/// <summary>
		/// Copies reg into a 6-byte block of its own, which all three views read and write.
		/// </summary>
		public unsafe cliMNStatusReg(_mnStatusReg* reg)
		{
			myReg = (_mnStatusReg*)Module1.@new(6uL);
			*myReg = *reg;
			m_Common = new cliCommonStatusFlds((_commonStatusFlds*)myReg);
			m_Isc = new cliIscStatusRegFlds((_iscStatusRegFlds*)myReg);
			m_CPM = new cliCPMStatusRegFlds((_cpmStatusRegFlds*)myReg);
		}

		/// <summary>
		/// Pointer into the owned copy, valid until Dispose; writes through it are seen by all
		/// three views.
		/// </summary>
		public unsafe _mnStatusReg* Reg => myReg;

		public unsafe void clear()
		{
			Module1.apg(myReg);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isClear()
		{
			bool result = Module1.aph(myReg);
			GC.KeepAlive(this);
			return result;
		}

		private void Destroy()
		{
			Cleanup();
		}

		private unsafe void Cleanup()
		{
			m_Bits = null;
			// m_AttnBits is typed ValueType, so the as-cast gives null when the field is null or
			// when the boxed value's type does not implement IDisposable, and then nothing is
			// disposed.
			IDisposable disposable = m_AttnBits as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			if (m_Common != null)
			{
				((IDisposable)m_Common).Dispose();
			}
			if (m_Isc != null)
			{
				((IDisposable)m_Isc).Dispose();
			}
			if (m_CPM != null)
			{
				((IDisposable)m_CPM).Dispose();
			}
			// Released after the views, since each of them still points into this block.
			Module1.delete((void*)myReg, 6uL);
			myReg = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Owns an 8-byte block but exposes only its first 16 bits through Multiaddr; this class
	/// neither reads nor writes the other six bytes.
	/// </summary>
	public class cliMNAttnReqReg : IDisposable
	{
		private unsafe _mnAttnReqReg* myReg;

		public unsafe cliMNAttnReqReg()
		{
			// No initial value is written, so Multiaddr reads whatever the block holds until it is
			// set.
			myReg = (_mnAttnReqReg*)Module1.@new(8uL);
		}

		public unsafe ushort Multiaddr
		{
			get
			{
				// Reading as ushort and writing as short store the same 16-bit pattern: 0xFFFF is
				// written as short -1 and reads back as 65535.
				ushort result = *(ushort*)myReg;
				return result;
			}
			set
			{
				*(short*)myReg = (short)value;
			}
		}

		private void Destroy()
		{
			Cleanup();
		}

		private unsafe void Cleanup()
		{
			Module1.delete((void*)myReg, 8uL);
			myReg = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	public partial class cliValueAlert : IDisposable
	{
		private unsafe sFnd.ValueAlert* myVal;

		/// <summary>
		/// Gets an 80-byte block and passes it with val to Module1.asy, keeping asy's return value
		/// as myVal; if Module1.@new returns null, asy is not called and myVal is null.
		/// </summary>
		public unsafe cliValueAlert(sFnd.ValueAlert* val)
		{
			sFnd.ValueAlert* memory = (sFnd.ValueAlert*)Module1.@new(80uL);
			sFnd.ValueAlert* result = ((memory == null) ? null : Module1.asy(memory, val));
			myVal = result;
		}

		private void Destroy()
		{
			Cleanup();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Exists()
		{
			// The value is passed as its sFnd.ValueBase pointer; Exists, both AutoRefresh
			// overloads and IsVolatile all go through that base.
			bool result = Module1.apx((sFnd.ValueBase*)myVal);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AutoRefresh()
		{
			bool result = Module1.apy((sFnd.ValueBase*)myVal);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Setter overload of AutoRefresh; the overload above with no argument returns the current
		/// state.
		/// </summary>
		public unsafe void AutoRefresh([MarshalAs(UnmanagedType.U1)] bool newState)
		{
			Module1.apy((sFnd.ValueBase*)myVal, newState);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsVolatile()
		{
			bool result = Module1.apz((sFnd.ValueBase*)myVal);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns the pointer that Module1.asz gives back, not newValue itself.
		/// </summary>
		public unsafe _alertReg* op_Assign(_alertReg* newValue)
		{
			_alertReg* result = Module1.asz(myVal, newValue);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns its argument s after Module1.bsp has been called with it, so the caller gets
		/// back the same buffer it passed in.
		/// </summary>
		public unsafe _alertReg* op_Implicit(_alertReg* s)
		{
			Module1.bsp(myVal, s);
			GC.KeepAlive(this);
			return s;
		}

		public unsafe void Value(_alertReg* newValue)
		{
			Module1.bdb(myVal, newValue);
			GC.KeepAlive(this);
		}

		public unsafe void Clear()
		{
			Module1.bda(myVal);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// mask and result are passed to Module1.bcz unchanged; the method returns bcz's bool, held
		/// in result2 because result is already a parameter name.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool TestAndClear(_alertReg* mask, _alertReg* result)
		{
			bool result2 = Module1.bcz(myVal, mask, result);
			GC.KeepAlive(this);
			return result2;
		}

		/// <summary>
		/// As in the other classes, both branches end in Cleanup, and disposing only adds the
		/// Destroy step.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
				return;
			}
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
