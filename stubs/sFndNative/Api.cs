// Stand-in for the native motor library's member functions that the wrapper calls as sFnd.X.Y(ptr, ...):
// each forwards to the simulated hub (Sim.cs).
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace sFnd
{
    public unsafe partial struct SysManager
    {
        public static SysManager* Instance() => Sim.Manager();

        public static IPort* Ports(SysManager* mgr, int index) => Sim.Port(mgr, index);

        /// <summary>Adds the port names on which a hub answers.</summary>
        public static void FindComHubPorts(List<string> comHubPorts)
        {
            // At most one name, the simulated hub's, is added here, whereas the library's call
            // scans the machine's serial ports and adds every one on which a hub answers.
            string hub = Sim.HubPort;
            if (hub.Length > 0) comHubPorts.Add(hub);
        }

        public static void ComHubPort(SysManager* mgr, int netNumber, sbyte* portPath, int netRate)
        {
            IPort* p = Sim.Port(mgr, netNumber);
            Sim.SetStr(p->Path, Marshal.PtrToStringUTF8((System.IntPtr)portPath));
            p->NetRate = netRate;
            p->Net = (ushort)netNumber;
        }

        public static void PortsOpen(SysManager* mgr, int portCount)
        {
            for (int i = 0; i < portCount; i++) Sim.Open(Sim.Port(mgr, i), i);
        }

        public static void PortsClose(SysManager* mgr)
        {
            // Ports 0 to 2 are closed here whatever count PortsOpen was given, whereas the
            // library's call closes the ports that were opened.
            for (int i = 0; i < 3; i++) Sim.Close(Sim.Port(mgr, i));
        }
    }

    public unsafe partial struct IPort
    {
        public static INode* Nodes(IPort* port, ulong index) => Sim.Node(port, index);
        public static void NetNumber(IPort* port, ushort number) => port->Net = number;
        public static ushort NetNumber(IPort* port) => port->Net;
        public static uint NodeCount(IPort* port) => port->Count;

        /// <summary>True once the port is open and a hub answered on it.</summary>
        public static bool WaitForOnline(IPort* port, int timeoutMsec) => port->IsOpen != 0 && port->Online != 0;

        public static void RestartCold(IPort* port)
        {
            for (uint i = 0; i < port->Count; i++) Sim.Restart(port->NodeList[i]);
        }
    }

    public unsafe partial struct INode
    {
        public static _accUnits AccUnit(INode* node) => node->State.AccU;
        public static void AccUnit(INode* node, _accUnits unit) => node->State.AccU = unit;
        public static _velUnits VelUnit(INode* node) => node->State.VelU;
        public static void VelUnit(INode* node, _velUnits unit) => node->State.VelU = unit;
        public static _trqUnits TrqUnit(INode* node) => node->State.TrqU;
        public static void TrqUnit(INode* node, _trqUnits unit) => node->State.TrqU = unit;
        public static bool EnableReq(INode* node) => node->State.EnableReq != 0;
        public static void EnableReq(INode* node, bool enable) => Sim.Enable(node, enable);
    }

    public unsafe partial struct IInfo
    {
        public static int NodeType(IInfo* info) => info->Node->State.NodeType;
    }

    public unsafe partial struct IMotion
    {
        public static void NodeStopClear(IMotion* m) => Sim.Stop(m->Node, 0x08);

        public static void GroupNodeStop(IMotion* m, int stopCode)
        {
            IPort* p = m->Node->Port;
            for (uint i = 0; i < p->Count; i++) Sim.Stop(p->NodeList[i], stopCode);
        }

        public static bool IsReady(IMotion* m)
        {
            Sim.Update(m->Node);
            return Sim.CanMove(m->Node);
        }

        /// <summary>Whether a move ended since the last call; re-arms the flag.</summary>
        public static bool MoveWentDone(IMotion* m)
        {
            Sim.Update(m->Node);
            bool done = m->Node->State.WentDone != 0;
            m->Node->State.WentDone = 0;
            return done;
        }

        public static ulong MovePosnStart(IMotion* m, int target, bool targetIsAbsolute, bool addPostMoveDwell) =>
            Sim.MovePosn(m->Node, target, targetIsAbsolute, addPostMoveDwell);

        public static bool MoveIsDone(IMotion* m) => Sim.IsMoving(m->Node, 0);
        public static void NodeStop(IMotion* m, int stopCode) => Sim.Stop(m->Node, stopCode);
        public static ulong MoveVelStart(IMotion* m, double velocity) => Sim.MoveVel(m->Node, velocity);
    }

    public unsafe partial struct IMotionAdv
    {
        public static double MovePosnDurationMsec(IMotionAdv* m, int target, bool targetIsAbsolute) =>
            Sim.PosnDurationMs(m->Node, target, targetIsAbsolute);

        public static double MoveVelDurationMsec(IMotionAdv* m, double targetCountsPerSec) =>
            Sim.VelDurationMs(m->Node, targetCountsPerSec);
    }

    public unsafe partial struct IHoming
    {
        public static bool HomingValid(IHoming* h) => h->Node->State.HomeSetup != 0;
        public static void Initiate(IHoming* h) => Sim.StartHoming(h->Node);
        public static bool IsHoming(IHoming* h) => Sim.IsMoving(h->Node, 3);

        public static bool WasHomed(IHoming* h)
        {
            Sim.Update(h->Node);
            return h->Node->State.WasHomed != 0;
        }
    }

    public unsafe partial struct IStatus
    {
        public static void AlertsClear(IStatus* s) => Sim.ClearAlerts(s->Node);

        public static bool IsReady(IStatus* s)
        {
            Sim.Update(s->Node);
            return (((ushort*)s->RT.Base.Cell)[0] & (1 << 4)) != 0;
        }

        public static bool HadTorqueSaturation(IStatus* s) => Sim.TakeTrqSat(s->Node);
    }

    public unsafe partial struct ISetup
    {
        public static bool AccessLevelIsFull(ISetup* s) => s->Node->State.AccessFull != 0;

        public static void ConfigLoad(ISetup* s, sbyte* filePath, bool doReset) =>
            Sim.ConfigLoad(s->Node, Marshal.PtrToStringUTF8((System.IntPtr)filePath), doReset);

        public static void ConfigSave(ISetup* s, sbyte* filePath) =>
            Sim.ConfigSave(s->Node, Marshal.PtrToStringUTF8((System.IntPtr)filePath));
    }

    public unsafe partial struct ValueBase
    {
        /// <summary>Re-reads the node: brings the simulation up to date and stores the value in Last.</summary>
        public static void Refresh(ValueBase* v)
        {
            Sim.Live(v);
            K k = Sim.Kind(v);
            int size = System.Math.Min(Sim.Size(k), 16);
            if (Sim.Params[(int)k].Type == T.Dbl)
                *(double*)v->Last = *(double*)v->Cell * Sim.Scale(v);
            else
                System.Buffer.MemoryCopy(v->Cell, v->Last, 16, size);
        }
    }
}

public unsafe partial struct _alertReg
{
    /// <summary>Writes the names of the alerts that are set, comma-separated and NUL-terminated, into buffer.</summary>
    public static sbyte* StateStr(_alertReg* reg, sbyte* buffer, ulong size)
    {
        if (size == 0) return buffer;
        byte[] text = Encoding.UTF8.GetBytes(sFnd.Sim.AlertNames(reg));
        int len = (int)System.Math.Min((ulong)text.Length, size - 1);
        Marshal.Copy(text, 0, (System.IntPtr)buffer, len);
        buffer[len] = 0;
        return buffer;
    }
}
