// Stand-in for the native motor library (sFnd): the structs that the wrapper points at, laid out in native
// memory, with the static methods that the wrapper calls. Behind them is a plain simulated hub (Sim.cs).
// Not the real library: no serial traffic, no physics.
using System.Collections.Generic;

namespace sFnd
{
    /// <summary>Header shared by every value object: the node it belongs to and its storage cell there.
    /// Layout is shared with the native glue (stubs/myCliWrapper): keep field order and size (40 bytes).</summary>
    public unsafe partial struct ValueBase
    {
        public INode* Node;
        /// <summary>Node storage: element [0] is the volatile value, [1] the non-volatile (or latched) one.</summary>
        public void* Cell;
        public int Kind;
        public byte Exists, AutoRefresh, IsVolatile, Reserved;
        /// <summary>The value last read, as raw bytes.</summary>
        public fixed byte Last[16];
    }

    public struct ValueDouble { public ValueBase Base; }
    public struct ValueSigned { public ValueBase Base; }
    public struct ValueUnsigned { public ValueBase Base; }
    public struct ValueString { public ValueBase Base; }
    public struct ValueStatus { public ValueBase Base; }
    public struct ValueAlert { public ValueBase Base; }
    public struct ValueAppConfigReg { public ValueBase Base; }
    public struct ValueHwConfigReg { public ValueBase Base; }
    public struct ValueOutReg { public ValueBase Base; }
    public struct ValuePowerReg { public ValueBase Base; }

    public unsafe partial struct SysManager
    {
        public IPort Port0;

        // Stand-in state (not part of the shared layout): the other two ports.
        public IPort Port1;
        public IPort Port2;
    }

    public unsafe partial struct IPort
    {
        public SysManager* Mgr;
        public IGrpShutdown GrpShutdown;
        public IBrakeControl BrakeControl;
        public IPortAdv Adv;

        // Stand-in state (not part of the shared layout).
        public INode** NodeList;
        public uint Count;
        public int NetRate;
        public ushort Net;
        public uint Held;
        public byte IsOpen, Online;
        /// <summary>Port name given to ComHubPort, NUL-terminated.</summary>
        public fixed byte Path[256];
    }

    public unsafe struct IGrpShutdown { public IPort* Port; }
    public unsafe struct IBrakeControl { public IPort* Port; }
    public unsafe struct IPortAdv { public IPort* Port; public IAttnPort Attn; }
    /// <summary>Layout shared with the native glue: the handler comes first.</summary>
    public unsafe struct IAttnPort { public delegate* unmanaged<_mnAttnReqReg*, void> Handler; }

    public unsafe partial struct INode
    {
        public IPort* Port;
        public IInfo Info;
        public IMotion Motion;
        public IStatus Status;
        public ILimits Limits;
        public IOuts Outs;
        public ISetup Setup;
        public INodeEx Ex;
        public INodeAdv Adv;

        // Stand-in state (not part of the shared layout): the simulated motor and the storage cells of
        // every value object of this node (64 bytes per parameter, see Sim.cs).
        public NodeSim State;
        public fixed ulong CellMem[512];

        public enum _accUnits { RPM_PER_SEC = 0, COUNTS_PER_SEC2 = 1 }
        public enum _velUnits { RPM = 0, COUNTS_PER_SEC = 1 }
        public enum _trqUnits { PCT_MAX = 0, AMPS = 1 }
    }

    /// <summary>Simulated state of a motor (stand-in only; see Sim.cs).</summary>
    public struct NodeSim
    {
        public int Index, NodeType, Mode;
        public INode._accUnits AccU;
        public INode._velUnits VelU;
        public INode._trqUnits TrqU;
        public byte EnableReq, Latched, HomeSetup, InA, InB, WasHomed, WentDone, TrqSat, AccessFull;
        /// <summary>Current motion: start time and duration (ms), start position, distance, start and
        /// target velocity, acceleration (counts units).</summary>
        public double T0, Dur, P0, Dist, V0, V, A;
    }

    public unsafe partial struct IInfo
    {
        public INode* Node;
        public ValueUnsigned SerialNumber;
        public ValueString FirmwareVersion;
        public ValueUnsigned FirmwareVersionCode;
        public ValueString HardwareVersion;
        public ValueString Model;
        public ValueUnsigned PositioningResolution;
        public ValueString UserID;
        public ValueUnsigned UserRAM;
        public IInfoEx Ex;
        public IInfoAdv Adv;
    }

    /// <summary>Layout shared with the native glue.</summary>
    public unsafe struct IInfoEx { public INode* Node; public ushort Addr; public ushort NodeIndex; }
    public unsafe struct IInfoAdv { public INode* Node; }

    public unsafe partial struct IMotion
    {
        public INode* Node;
        public ValueDouble AccLimit;
        public ValueDouble VelLimit;
        public ValueUnsigned JrkLimit;
        public ValueDouble JrkLimitDelay;
        public ValueUnsigned DwellMs;
        public ValueDouble NodeStopDecelLim;
        public ValueDouble PosnMeasured;
        public ValueDouble PosnCommanded;
        public ValueDouble PosnTracking;
        public ValueDouble VelMeasured;
        public ValueDouble VelCommanded;
        public ValueDouble TrqMeasured;
        public ValueDouble TrqCommanded;
        public IMotionAdv Adv;
        public IHoming Homing;
    }

    public unsafe partial struct IMotionAdv
    {
        public INode* Node;
        public ValueUnsigned AAfterStartDistance;
        public ValueUnsigned BeforeEndDistance;
        public ValueDouble DecelLimit;
        public ValueDouble HeadTailVelLimit;
        public ValueUnsigned HeadDistance;
        public ValueUnsigned TailDistance;
    }

    public unsafe partial struct IHoming { public INode* Node; }

    public unsafe partial struct IStatus
    {
        public INode* Node;
        public ValueStatus RT;
        public ValueStatus Rise;
        public ValueAlert Alerts;
        public ValuePowerReg Power;
    }

    public unsafe struct ILimits
    {
        public INode* Node;
        public ValueDouble TrqGlobal;
        public ValueSigned SoftLimit1;
        public ValueSigned SoftLimit2;
        public ValueUnsigned PosnTrackingLimit;
        public ValueDouble MotorSpeedLimit;
        public ILimitsAdv Adv;
    }

    public unsafe struct ILimitsAdv
    {
        public INode* Node;
        public ValueDouble NegativeRelaxTCmsec;
        public ValueDouble NegativeTrq;
        public ValueDouble PositiveRelaxTCmsec;
        public ValueDouble PositiveTrq;
    }

    public unsafe struct IOuts { public INode* Node; public ValueOutReg User; public ValueOutReg Out; }

    public unsafe partial struct ISetup { public INode* Node; public ValueDouble DelayToDisableMsecs; public ISetupEx Ex; }

    public unsafe struct ISetupEx
    {
        public INode* Node;
        public ValueDouble NetWatchdogMsec;
        public ValueAppConfigReg App;
        public ValueHwConfigReg HW;
    }

    public unsafe struct INodeEx { public INode* Node; }
    public unsafe struct INodeAdv { public INode* Node; public IAttnNode Attn; public IMotionAudit MotionAudit; }

    /// <summary>Layout shared with the native glue: AttnBits points at the node's attention bits
    /// (three 16-bit words), StatusMask's cell holds the mask applied when attention is signalled.</summary>
    public unsafe struct IAttnNode
    {
        public INode* Node;
        public ushort* AttnBits;
        public ValueStatus Mask;
        public ValueAlert WarnMask;
        public ValueAlert AlertMask;
        public ValueStatus StatusMask;
    }

    public unsafe struct IMotionAudit { public INode* Node; public AuditData Results; }
    public unsafe struct AuditData { public INode* Node; }
}

// Register blocks and their bit-field views (global namespace, as the wrapper names them).
public unsafe partial struct _alertReg { public fixed uint Bits[3]; }
public unsafe struct _mnStatusReg { public fixed ushort Bits[3]; }
/// <summary>The status register passed by value to the native glue.</summary>
public struct MNStatusReg
{
    public _mnStatusReg Reg;
    public static implicit operator MNStatusReg(_mnStatusReg reg) => new MNStatusReg { Reg = reg };
}
public struct _mnAttnReqReg { public ushort Multiaddr; public ushort Reserved; public uint Attn; }
public struct _mnAppConfigReg { public uint Bits; }
public struct _mnHwConfigReg { public uint Bits; }
public struct _mnOutReg { public uint Bits; }
public struct _mnPowerReg { public uint Bits; }

public struct _commonAlertFlds { public uint Bits; }
public unsafe struct _cpmAlertFlds { public fixed uint Bits[3]; }
public unsafe struct _iscAlertFlds { public fixed uint Bits[3]; }
public unsafe struct _cpmStatusRegFlds { public fixed ushort Bits[3]; }
public struct _lowAttnCommonFlds { public ushort Bits; }
public struct _plaInCommonFlds { public ushort Bits; }
public struct _nonAttnCommonFlds { public ushort Bits; }
public unsafe struct _commonStatusFlds { public fixed ushort Bits[3]; }
public struct _iscLowAttnFlds { public ushort Bits; }
public struct _iscPlaInFlds { public ushort Bits; }
public struct _drvNonAttnFlds { public ushort Bits; }
public unsafe struct _iscStatusRegFlds { public fixed ushort Bits[3]; }
public struct _cpmNodeStopFlds { public int Bits; }
public struct _iscStopFlds { public int Bits; }
public struct _mgNodeStopReg
{
    public int Bits;
    public struct _nodeStopFlds { public int Bits; }
}
