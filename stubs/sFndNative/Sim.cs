// Stand-in for the hub and motors behind the native motor library: a plain simulation with its state in
// native memory (no serial traffic, no physics). Settings: CLEARPATH_SIM_PORT (port name on which a hub
// answers) and CLEARPATH_SIM_MOTORS (comma-separated model names, each optionally followed by +home, +inA,
// +inB), read each time ports are searched or opened.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace sFnd
{
    /// <summary>The parameters of a node: ValueBase.Kind, and the index of the parameter's 64-byte cell.</summary>
    internal enum K
    {
        SerialNumber, FirmwareVersion, FirmwareVersionCode, HardwareVersion, Model, PositioningResolution, UserID, UserRAM,
        AccLimit, VelLimit, JrkLimit, JrkLimitDelay, DwellMs, NodeStopDecelLim,
        PosnMeasured, PosnCommanded, PosnTracking, VelMeasured, VelCommanded, TrqMeasured, TrqCommanded,
        AAfterStartDistance, BeforeEndDistance, DecelLimit, HeadTailVelLimit, HeadDistance, TailDistance,
        RT, Rise, Alerts, Power,
        TrqGlobal, SoftLimit1, SoftLimit2, PosnTrackingLimit, MotorSpeedLimit,
        NegativeRelaxTCmsec, NegativeTrq, PositiveRelaxTCmsec, PositiveTrq,
        User, Out, DelayToDisableMsecs, NetWatchdogMsec, App, HW,
        Mask, WarnMask, AlertMask, StatusMask,
        Count
    }

    /// <summary>Element type of a cell: double, int32, uint32, 64-byte string, status (3 x uint16),
    /// alert (3 x uint32), one-word register.</summary>
    internal enum T : byte { Dbl, Sgn, Uns, Str, Status, Alert, Reg }

    /// <summary>Unit class: values are stored in counts/s², counts/s and % of max torque.</summary>
    internal enum U : byte { None, Acc, Vel, Trq }

    [Flags]
    internal enum F : byte
    {
        None = 0,
        /// <summary>State moved by the simulation: brought up to date before reads, zeroed at restart.</summary>
        Live = 1,
        /// <summary>A setting: written by ConfigSave, read by ConfigLoad.</summary>
        Save = 2,
        /// <summary>A register setting: writes also go to the non-volatile copy.</summary>
        Nv = 4,
    }

    internal static unsafe class Sim
    {
        internal struct Meta { public T Type; public U Unit; public F Flags; public double Def; }

        internal static readonly Meta[] Params = new Meta[(int)K.Count];
        static readonly int[] ElemSize = { 8, 4, 4, 64, 6, 12, 4 };

        /// <summary>Peak current of the simulated motor, for torque in amps.</summary>
        internal const double PeakAmps = 6.0;
        const double HomingMs = 200;
        const int Idle = 0, Posn = 1, Vel = 2, Homing = 3;

        static SysManager* mgr;

        internal static double Now => Stopwatch.GetTimestamp() * 1000.0 / Stopwatch.Frequency;

        internal static byte* Cell(INode* n, K k) => (byte*)n->CellMem + (int)k * 64;
        internal static int Size(K k) => ElemSize[(int)Params[(int)k].Type];
        static double* D(INode* n, K k) => (double*)Cell(n, k);
        internal static K Kind(ValueBase* v) => (K)v->Kind;
        internal static bool Has(ValueBase* v, F f) => (Params[v->Kind].Flags & f) != 0;

        /// <summary>Brings the node's simulation up to date when the value is one the simulation moves.</summary>
        internal static void Live(ValueBase* v)
        {
            if (Has(v, F.Live)) Update(v->Node);
        }

        /// <summary>Factor from the stored unit to the node's current unit.</summary>
        internal static double Scale(INode* n, U u)
        {
            double perRev = *(uint*)Cell(n, K.PositioningResolution);
            if (perRev == 0) perRev = 800;
            return u switch
            {
                U.Acc when n->State.AccU == INode._accUnits.RPM_PER_SEC => 60.0 / perRev,
                U.Vel when n->State.VelU == INode._velUnits.RPM => 60.0 / perRev,
                U.Trq when n->State.TrqU == INode._trqUnits.AMPS => PeakAmps / 100.0,
                _ => 1.0,
            };
        }

        internal static double Scale(ValueBase* v) => Scale(v->Node, Params[v->Kind].Unit);

        internal static void SetStr(byte* cell, string s)
        {
            int len = Encoding.UTF8.GetBytes(s ?? "", new Span<byte>(cell, 63));
            cell[len] = 0;
        }

        internal static string Str(byte* cell) => Marshal.PtrToStringUTF8((IntPtr)cell) ?? "";

        // ---------------------------------------------------------------- ports

        internal static SysManager* Manager()
        {
            if (mgr == null)
            {
                mgr = (SysManager*)NativeMemory.AllocZeroed((nuint)sizeof(SysManager));
                for (int i = 0; i < 3; i++)
                {
                    IPort* p = Port(mgr, i);
                    p->Mgr = mgr;
                    p->GrpShutdown.Port = p->BrakeControl.Port = p->Adv.Port = p;
                }
            }
            return mgr;
        }

        internal static IPort* Port(SysManager* m, int index)
        {
            if (index < 0 || index >= 3)
                throw new ArgumentOutOfRangeException(nameof(index), $"Port index {index} is out of range: the system has ports 0 to 2.");
            return &(&m->Port0)[index];
        }

        internal static string HubPort => Environment.GetEnvironmentVariable("CLEARPATH_SIM_PORT") ?? "";

        internal static void Open(IPort* p, int portIndex)
        {
            Close(p);
            for (uint i = 0; i < p->Held; i++) NativeMemory.Free(p->NodeList[i]);
            NativeMemory.Free(p->NodeList);
            p->NodeList = null;
            p->Held = 0;
            string hub = HubPort, path = Str(p->Path);
            p->IsOpen = 1;
            // No serial port is opened here: a port comes online only when its path string equals
            // CLEARPATH_SIM_PORT, and its nodes come from CLEARPATH_SIM_MOTORS, whereas the
            // library opens the named serial port and finds the nodes that answer on it.
            p->Online = (byte)(hub.Length > 0 && hub == path ? 1 : 0);
            if (p->Online == 0) return;
            string[] motors = (Environment.GetEnvironmentVariable("CLEARPATH_SIM_MOTORS") ?? "")
                .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            p->NodeList = (INode**)NativeMemory.AllocZeroed((nuint)(Math.Max(motors.Length, 1) * sizeof(INode*)));
            for (int i = 0; i < motors.Length; i++)
                p->NodeList[i] = NewNode(p, portIndex, i, motors[i]);
            p->Held = p->Count = (uint)motors.Length;
        }

        /// <summary>The port's nodes are no longer reachable; the motors keep their state (and memory) until
        /// the port opens again.</summary>
        internal static void Close(IPort* p)
        {
            p->Count = 0;
            p->IsOpen = p->Online = 0;
        }

        internal static INode* Node(IPort* p, ulong index)
        {
            if (index >= p->Count)
                throw new ArgumentOutOfRangeException(nameof(index), $"Node index {index} is at or past the node count {p->Count} of the port.");
            return p->NodeList[index];
        }

        // ---------------------------------------------------------------- nodes

        static void Bind(INode* n, ValueBase* v, K k, T t, U u = U.None, F f = F.None, double def = 0)
        {
            Params[(int)k] = new Meta { Type = t, Unit = u, Flags = f, Def = def };
            v->Node = n;
            v->Cell = Cell(n, k);
            v->Kind = (int)k;
            v->Exists = 1;
            v->AutoRefresh = v->IsVolatile = (byte)((f & F.Live) != 0 ? 1 : 0);
            for (int e = 0; e < 2 && t != T.Str; e++)
            {
                byte* c = Cell(n, k) + e * ElemSize[(int)t];
                switch (t)
                {
                    case T.Dbl: *(double*)c = def; break;
                    case T.Sgn: *(int*)c = (int)def; break;
                    case T.Status: for (int w = 0; w < 3; w++) ((ushort*)c)[w] = (ushort)(uint)def; break;
                    case T.Alert: for (int w = 0; w < 3; w++) ((uint*)c)[w] = (uint)def; break;
                    default: *(uint*)c = (uint)def; break;
                }
            }
        }

        static INode* NewNode(IPort* p, int portIndex, int index, string spec)
        {
            INode* n = (INode*)NativeMemory.AllocZeroed((nuint)sizeof(INode));
            n->Port = p;
            n->Info.Node = n->Info.Ex.Node = n->Info.Adv.Node = n;
            n->Motion.Node = n->Motion.Adv.Node = n->Motion.Homing.Node = n;
            n->Status.Node = n->Limits.Node = n->Limits.Adv.Node = n->Outs.Node = n;
            n->Setup.Node = n->Setup.Ex.Node = n->Ex.Node = n->Adv.Node = n;
            n->Adv.Attn.Node = n->Adv.MotionAudit.Node = n->Adv.MotionAudit.Results.Node = n;
            n->Info.Ex.Addr = n->Info.Ex.NodeIndex = (ushort)index;

            const F S = F.Save;
            Bind(n, &n->Info.SerialNumber.Base, K.SerialNumber, T.Uns);
            Bind(n, &n->Info.FirmwareVersion.Base, K.FirmwareVersion, T.Str);
            Bind(n, &n->Info.FirmwareVersionCode.Base, K.FirmwareVersionCode, T.Uns);
            Bind(n, &n->Info.HardwareVersion.Base, K.HardwareVersion, T.Str);
            Bind(n, &n->Info.Model.Base, K.Model, T.Str);
            Bind(n, &n->Info.PositioningResolution.Base, K.PositioningResolution, T.Uns);
            Bind(n, &n->Info.UserID.Base, K.UserID, T.Str, f: S);
            Bind(n, &n->Info.UserRAM.Base, K.UserRAM, T.Uns);
            Bind(n, &n->Motion.AccLimit.Base, K.AccLimit, T.Dbl, U.Acc, S, 100000);
            Bind(n, &n->Motion.VelLimit.Base, K.VelLimit, T.Dbl, U.Vel, S, 20000);
            Bind(n, &n->Motion.JrkLimit.Base, K.JrkLimit, T.Uns, f: S);
            Bind(n, &n->Motion.JrkLimitDelay.Base, K.JrkLimitDelay, T.Dbl, f: S);
            Bind(n, &n->Motion.DwellMs.Base, K.DwellMs, T.Uns, f: S);
            Bind(n, &n->Motion.NodeStopDecelLim.Base, K.NodeStopDecelLim, T.Dbl, U.Acc, S, 200000);
            Bind(n, &n->Motion.PosnMeasured.Base, K.PosnMeasured, T.Dbl, f: F.Live);
            Bind(n, &n->Motion.PosnCommanded.Base, K.PosnCommanded, T.Dbl, f: F.Live);
            Bind(n, &n->Motion.PosnTracking.Base, K.PosnTracking, T.Dbl, f: F.Live);
            Bind(n, &n->Motion.VelMeasured.Base, K.VelMeasured, T.Dbl, U.Vel, F.Live);
            Bind(n, &n->Motion.VelCommanded.Base, K.VelCommanded, T.Dbl, U.Vel, F.Live);
            Bind(n, &n->Motion.TrqMeasured.Base, K.TrqMeasured, T.Dbl, U.Trq, F.Live);
            Bind(n, &n->Motion.TrqCommanded.Base, K.TrqCommanded, T.Dbl, U.Trq, F.Live);
            Bind(n, &n->Motion.Adv.AAfterStartDistance.Base, K.AAfterStartDistance, T.Uns, f: S);
            Bind(n, &n->Motion.Adv.BeforeEndDistance.Base, K.BeforeEndDistance, T.Uns, f: S);
            Bind(n, &n->Motion.Adv.DecelLimit.Base, K.DecelLimit, T.Dbl, U.Acc, S, 100000);
            Bind(n, &n->Motion.Adv.HeadTailVelLimit.Base, K.HeadTailVelLimit, T.Dbl, U.Vel, S, 2000);
            Bind(n, &n->Motion.Adv.HeadDistance.Base, K.HeadDistance, T.Uns, f: S);
            Bind(n, &n->Motion.Adv.TailDistance.Base, K.TailDistance, T.Uns, f: S);
            Bind(n, &n->Status.RT.Base, K.RT, T.Status, f: F.Live);
            Bind(n, &n->Status.Rise.Base, K.Rise, T.Status, f: F.Live);
            Bind(n, &n->Status.Alerts.Base, K.Alerts, T.Alert, f: F.Live);
            Bind(n, &n->Status.Power.Base, K.Power, T.Reg, f: F.Live);
            Bind(n, &n->Limits.TrqGlobal.Base, K.TrqGlobal, T.Dbl, U.Trq, S, 100);
            Bind(n, &n->Limits.SoftLimit1.Base, K.SoftLimit1, T.Sgn, f: S);
            Bind(n, &n->Limits.SoftLimit2.Base, K.SoftLimit2, T.Sgn, f: S);
            Bind(n, &n->Limits.PosnTrackingLimit.Base, K.PosnTrackingLimit, T.Uns, f: S, def: 1000);
            Bind(n, &n->Limits.MotorSpeedLimit.Base, K.MotorSpeedLimit, T.Dbl, f: S, def: 4000);
            Bind(n, &n->Limits.Adv.NegativeRelaxTCmsec.Base, K.NegativeRelaxTCmsec, T.Dbl, f: S);
            Bind(n, &n->Limits.Adv.NegativeTrq.Base, K.NegativeTrq, T.Dbl, U.Trq, S, 100);
            Bind(n, &n->Limits.Adv.PositiveRelaxTCmsec.Base, K.PositiveRelaxTCmsec, T.Dbl, f: S);
            Bind(n, &n->Limits.Adv.PositiveTrq.Base, K.PositiveTrq, T.Dbl, U.Trq, S, 100);
            Bind(n, &n->Outs.User.Base, K.User, T.Reg);
            Bind(n, &n->Outs.Out.Base, K.Out, T.Reg);
            Bind(n, &n->Setup.DelayToDisableMsecs.Base, K.DelayToDisableMsecs, T.Dbl, f: S, def: 2000);
            Bind(n, &n->Setup.Ex.NetWatchdogMsec.Base, K.NetWatchdogMsec, T.Dbl, f: S);
            Bind(n, &n->Setup.Ex.App.Base, K.App, T.Reg, f: S | F.Nv);
            Bind(n, &n->Setup.Ex.HW.Base, K.HW, T.Reg, f: S | F.Nv);
            Bind(n, &n->Adv.Attn.Mask.Base, K.Mask, T.Status);
            Bind(n, &n->Adv.Attn.WarnMask.Base, K.WarnMask, T.Alert);
            Bind(n, &n->Adv.Attn.AlertMask.Base, K.AlertMask, T.Alert);
            Bind(n, &n->Adv.Attn.StatusMask.Base, K.StatusMask, T.Status, def: 0xFFFF);
            n->Adv.Attn.AttnBits = (ushort*)Cell(n, K.Rise) + 3;

            // Info: "MODEL+home+inA+inB"; the letter after the model's third part gives the resolution.
            string[] parts = spec.Split('+', StringSplitOptions.TrimEntries);
            string model = parts[0];
            string[] fields = model.Split('-');
            uint perRev = fields.Length > 3 && fields[3].Length > 0 && char.ToUpperInvariant(fields[3][0]) == 'E' ? 6400u : 800u;
            void SetU(K k, uint x) { ((uint*)Cell(n, k))[0] = ((uint*)Cell(n, k))[1] = x; }
            // Serial number, firmware version, hardware version and user ID are fixed values built
            // here from the port and node index, whereas the library reads these from each node
            // itself.
            SetU(K.SerialNumber, (uint)(5120000 + 1000 * portIndex + index));
            SetStr(Cell(n, K.FirmwareVersion), "1.7.023");
            SetU(K.FirmwareVersionCode, 10000 * 1 + 100 * 7 + 23);
            SetStr(Cell(n, K.HardwareVersion), "Rev B");
            SetStr(Cell(n, K.Model), model);
            SetU(K.PositioningResolution, perRev);
            SetStr(Cell(n, K.UserID), "Axis " + index);

            n->State.Index = index;
            n->State.NodeType = 2; // CLEARPATH_SC
            n->State.AccessFull = 1; // the simulated hub grants full access to every node
            n->State.AccU = INode._accUnits.COUNTS_PER_SEC2;
            n->State.VelU = INode._velUnits.COUNTS_PER_SEC;
            n->State.TrqU = INode._trqUnits.PCT_MAX;
            for (int i = 1; i < parts.Length; i++)
            {
                string flag = parts[i].ToLowerInvariant();
                if (flag == "home") n->State.HomeSetup = 1;
                else if (flag == "ina") n->State.InA = 1;
                else if (flag == "inb") n->State.InB = 1;
            }
            Restart(n);
            return n;
        }

        /// <summary>Puts the node in its power-up state: volatile values from their non-volatile copies,
        /// live state zeroed, no motion, no alerts, disabled, not homed.</summary>
        internal static void Restart(INode* n)
        {
            for (int k = 0; k < (int)K.Count; k++)
            {
                Meta m = Params[k];
                int size = ElemSize[(int)m.Type];
                byte* c = Cell(n, (K)k);
                if ((m.Flags & F.Live) != 0) new Span<byte>(c, 2 * size).Clear();
                else if (m.Type != T.Str) Buffer.MemoryCopy(c + size, c, size, size);
            }
            ref NodeSim s = ref n->State;
            s.Mode = Idle;
            s.EnableReq = s.Latched = s.WasHomed = s.WentDone = s.TrqSat = 0;
            Update(n);
        }

        // ---------------------------------------------------------------- motion

        static double Acc(INode* n) => Math.Max(*D(n, K.AccLimit), 1);
        static double Vmax(INode* n) => Math.Max(Math.Abs(*D(n, K.VelLimit)), 1);

        internal static bool AlertPresent(INode* n)
        {
            uint* a = (uint*)Cell(n, K.Alerts);
            return (a[0] | a[1] | a[2]) != 0;
        }

        internal static bool CanMove(INode* n) => n->State.EnableReq != 0 && n->State.Latched == 0 && !AlertPresent(n);

        /// <summary>Seconds for a trapezoidal (or triangular) move over distance d.</summary>
        internal static double MoveSecs(double d, double a, double v)
        {
            d = Math.Abs(d);
            return d * a < v * v ? 2 * Math.Sqrt(d / a) : d / v + v / a;
        }

        /// <summary>Distance covered t seconds into a move over d, with its velocity and acceleration.</summary>
        static double Profile(double d, double a, double v, double t, out double vel, out double acc)
        {
            double sg = Math.Sign(d), dist = Math.Abs(d), total = MoveSecs(dist, a, v);
            double ta = dist * a < v * v ? Math.Sqrt(dist / a) : v / a, vp = a * ta, x;
            if (t <= 0) { x = 0; vel = 0; acc = 0; }
            else if (t < ta) { x = 0.5 * a * t * t; vel = a * t; acc = a; }
            else if (t < total - ta) { x = 0.5 * a * ta * ta + vp * (t - ta); vel = vp; acc = 0; }
            else if (t < total) { double r = total - t; x = dist - 0.5 * a * r * r; vel = a * r; acc = -a; }
            else { x = dist; vel = 0; acc = 0; }
            vel *= sg; acc *= sg;
            return sg * x;
        }

        internal static double PosnDurationMs(INode* n, int target, bool absolute)
        {
            Update(n);
            double from = *D(n, K.PosnCommanded), to = absolute ? target : from + target;
            return MoveSecs(to - from, Acc(n), Vmax(n)) * 1000;
        }

        internal static double VelDurationMs(INode* n, double countsPerSec)
        {
            Update(n);
            return Math.Abs(countsPerSec - *D(n, K.VelCommanded)) / Acc(n) * 1000;
        }

        internal static ulong MovePosn(INode* n, int target, bool absolute, bool dwell)
        {
            Update(n);
            if (!CanMove(n)) return 0;
            ref NodeSim s = ref n->State;
            double from = *D(n, K.PosnCommanded);
            s.Mode = Posn;
            s.T0 = Now;
            s.P0 = from;
            s.Dist = (absolute ? target : from + target) - from;
            s.A = Acc(n);
            s.V = Vmax(n);
            s.Dur = MoveSecs(s.Dist, s.A, s.V) * 1000 + (dwell ? *(uint*)Cell(n, K.DwellMs) : 0);
            Update(n);
            return 1;
        }

        internal static ulong MoveVel(INode* n, double velocity)
        {
            Update(n);
            if (!CanMove(n)) return 0;
            ref NodeSim s = ref n->State;
            s.Mode = Vel;
            s.T0 = Now;
            s.P0 = *D(n, K.PosnCommanded);
            s.V0 = *D(n, K.VelCommanded);
            s.V = velocity / Scale(n, U.Vel);
            s.A = Acc(n);
            Update(n);
            return 1;
        }

        internal static void StartHoming(INode* n)
        {
            Update(n);
            if (n->State.HomeSetup == 0 || !CanMove(n)) return;
            n->State.Mode = Homing;
            n->State.T0 = Now;
            n->State.Dur = HomingMs;
            Update(n);
        }

        internal static bool IsMoving(INode* n, int mode)
        {
            Update(n);
            return n->State.Mode == mode;
        }

        /// <summary>Node stop: bit 3 releases the latched stop; otherwise motion ends where it is, bit 4
        /// latches the stop and raises EStopped, bit 7 disables.</summary>
        internal static void Stop(INode* n, int code)
        {
            Update(n);
            ref NodeSim s = ref n->State;
            if ((code & 0x08) != 0)
            {
                s.Latched = 0;
            }
            else
            {
                if (s.Mode != Idle) { s.Mode = Idle; s.WentDone = 1; }
                if ((code & 0x10) != 0)
                {
                    s.Latched = 1;
                    uint* a = (uint*)Cell(n, K.Alerts);
                    a[0] |= 1u << 28;
                    a[3] |= 1u << 28;
                }
                if ((code & 0x80) != 0) s.EnableReq = 0;
            }
            Update(n);
        }

        internal static void Enable(INode* n, bool on)
        {
            Update(n);
            n->State.EnableReq = (byte)(on ? 1 : 0);
            if (!on) n->State.Mode = Idle;
            Update(n);
        }

        internal static void ClearAlerts(INode* n)
        {
            new Span<byte>(Cell(n, K.Alerts), 24).Clear();
            Update(n);
        }

        internal static bool TakeTrqSat(INode* n)
        {
            Update(n);
            bool had = n->State.TrqSat != 0;
            n->State.TrqSat = 0;
            return had;
        }

        /// <summary>Brings the node up to the current time: positions, velocities, torques, status.</summary>
        internal static void Update(INode* n)
        {
            ref NodeSim s = ref n->State;
            double* cmd = D(n, K.PosnCommanded), pos = D(n, K.PosnMeasured);
            double vel = 0, acc = 0, now = Now, t = (now - s.T0) / 1000;
            switch (s.Mode)
            {
                case Posn:
                    *cmd = s.P0 + Profile(s.Dist, s.A, s.V, t, out vel, out acc);
                    if (now >= s.T0 + s.Dur) { *cmd = s.P0 + s.Dist; s.Mode = Idle; s.WentDone = 1; }
                    break;
                case Vel:
                    double dv = s.V - s.V0, ta = Math.Abs(dv) / s.A, sa = Math.Sign(dv) * s.A;
                    if (t < ta) { *cmd = s.P0 + s.V0 * t + 0.5 * sa * t * t; vel = s.V0 + sa * t; acc = sa; }
                    else { *cmd = s.P0 + s.V0 * ta + 0.5 * sa * ta * ta + s.V * (t - ta); vel = s.V; }
                    break;
                case Homing:
                    // Homing here only waits a fixed 200 ms, with no motion, and then sets the
                    // commanded and measured positions to zero; on a real node, homing is a move
                    // carried out by the motor.
                    if (now >= s.T0 + s.Dur) { *cmd = *pos = 0; s.WasHomed = 1; s.Mode = Idle; }
                    break;
            }
            // With no torque allowed the motor cannot follow the commanded position.
            double trq = *D(n, K.TrqGlobal);
            bool moves = trq > 0;
            // The measured position here equals the commanded one whenever the global torque limit
            // is above zero, so tracking error stays zero, unlike a real motor, whose measured
            // position lags its command under load.
            if (moves) *pos = *cmd;
            else if (*pos != *cmd) s.TrqSat = 1;
            *D(n, K.PosnTracking) = *cmd - *pos;
            *D(n, K.VelCommanded) = vel;
            *D(n, K.VelMeasured) = moves ? vel : 0;
            // No physics: half of the torque range while accelerating, none at constant speed.
            double tc = 50.0 * Math.Sign(acc);
            *D(n, K.TrqCommanded) = tc;
            *D(n, K.TrqMeasured) = Math.Clamp(tc, -Math.Max(trq, 0), Math.Max(trq, 0));
            UpdateStatus(n);
        }

        static void UpdateStatus(INode* n)
        {
            ref NodeSim s = ref n->State;
            bool alert = AlertPresent(n), en = s.EnableReq != 0, ready = en && !alert, idle = s.Mode == Idle;
            int w0 = (alert ? 1 << 6 : 0) | (ready ? 1 << 4 : 1 << 2) | (en && idle ? 1 << 3 : 0)
                | (s.Latched != 0 ? 1 << 10 : 0) | (s.WasHomed != 0 ? 1 << 11 : 0)
                | (s.Mode == Homing ? 1 << 12 : 0) | (en ? 1 << 15 : 0);
            int w1 = (s.Latched != 0 ? 1 : 0) | (idle ? 1 << 1 : 0) | (s.InA != 0 ? 1 << 6 : 0)
                | (s.InB != 0 ? 1 << 7 : 0) | (en && idle ? 1 << 10 : 0) | (en ? 0 : 1 << 14);
            int w2 = idle ? 0 : 1;
            ushort* rt = (ushort*)Cell(n, K.RT), rise = (ushort*)Cell(n, K.Rise);
            ushort* now = stackalloc ushort[3] { (ushort)w0, (ushort)w1, (ushort)w2 };
            for (int w = 0; w < 3; w++)
            {
                rise[3 + w] |= (ushort)(now[w] & ~rt[w]);   // accumulated rises (also the attention bits)
                rise[w] = rise[3 + w];
                rt[w] = now[w];
                rt[3 + w] |= now[w];                        // accumulated status bits
            }
        }

        // ---------------------------------------------------------------- config files

        internal static void ConfigSave(INode* n, string path)
        {
            var text = new StringBuilder();
            for (int k = 0; k < (int)K.Count; k++)
            {
                if ((Params[k].Flags & F.Save) == 0) continue;
                byte* c = Cell(n, (K)k);
                string v = Params[k].Type switch
                {
                    T.Dbl => (*(double*)c).ToString("R", CultureInfo.InvariantCulture),
                    T.Sgn => (*(int*)c).ToString(CultureInfo.InvariantCulture),
                    T.Str => Str(c),
                    _ => (*(uint*)c).ToString(CultureInfo.InvariantCulture),
                };
                text.Append((K)k).Append('=').Append(v).Append('\n');
            }
            File.WriteAllText(path, text.ToString());
        }

        /// <summary>Applies a file written by ConfigSave to the node (volatile and non-volatile copies).</summary>
        internal static void ConfigLoad(INode* n, string path, bool doReset)
        {
            if (!File.Exists(path)) throw new FileNotFoundException($"Configuration file {path} does not exist.", path);
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq < 0 || !Enum.TryParse(line.Substring(0, eq), out K k) || k == K.Count) continue;
                if ((Params[(int)k].Flags & F.Save) == 0) continue;
                string v = line.Substring(eq + 1);
                byte* c = Cell(n, k);
                var inv = CultureInfo.InvariantCulture;
                switch (Params[(int)k].Type)
                {
                    case T.Dbl: ((double*)c)[0] = ((double*)c)[1] = double.Parse(v, inv); break;
                    case T.Sgn: ((int*)c)[0] = ((int*)c)[1] = int.Parse(v, inv); break;
                    case T.Str: SetStr(c, v); break;
                    default: ((uint*)c)[0] = ((uint*)c)[1] = uint.Parse(v, inv); break;
                }
            }
            if (doReset) Restart(n);
        }

        // ---------------------------------------------------------------- alert names

        static readonly string[] CommonAlerts = BuildAlertNames();

        static string[] BuildAlertNames()
        {
            var names = new string[32];
            string[] known =
            {
                "FwSelfTest", "FwNetBufferOverrun", "FwError0", "FwError1", "FwStackOverrun", "FwWatchdogRestarted",
                "FwInvalidConfiguration", null, null, null, null, "HwPowerProblem", "HwClockProblem", "HwEEPROMdead",
                "HwFlashCorrupt", "HwFlashChanged", "HwRAM", "HwADC", "HwADCsat", null, null, null, null, null,
                "NetVoltageLow", "NetWatchdog", null, null, "EStopped", "ConfigOutOfDate", "RunTimeErr", null,
            };
            for (int i = 0; i < 32; i++) names[i] = known[i] ?? "na" + i;
            return names;
        }

        internal static string AlertNames(_alertReg* reg)
        {
            var text = new StringBuilder();
            for (int w = 0; w < 3; w++)
                for (int b = 0; b < 32; b++)
                {
                    if ((reg->Bits[w] & (1u << b)) == 0) continue;
                    if (text.Length > 0) text.Append(',');
                    text.Append(w == 0 ? CommonAlerts[b] : "DrvAlert" + (32 * (w - 1) + b));
                }
            return text.ToString();
        }
    }
}
