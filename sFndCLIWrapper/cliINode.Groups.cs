using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe partial class cliINode
    {
        /// <summary>
        /// Builds every function group of the node from the node's native groups.
        /// </summary>
        public cliINode(sFnd.INode* val)
        {
            myNode = val;
            m_Port = new cliIPort(val->Port);
            m_Info = new cliIInfo(&val->Info);
            m_Motion = new cliIMotion(&val->Motion);
            m_Status = new cliIStatus(&val->Status);
            m_Limits = new cliILimits(&val->Limits);
            m_Outs = new cliIOuts(&val->Outs);
            m_Setup = new cliISetup(&val->Setup);
            m_Ex = new cliINodeEx(&val->Ex);
            m_Adv = new cliINodeAdv(&val->Adv);
        }

      /// <summary>
      /// sFnd.INode.AccUnit(_accUnits)
      /// Sets the units of acceleration of the node; cast by number like the getter.
      /// </summary>
      public unsafe void AccUnit(cliINode._accUnits newUnits)
      {
        sFnd.INode.AccUnit(myNode, (sFnd.INode._accUnits)newUnits);
        GC.KeepAlive(this);
      }
      public unsafe void VelUnit(cliINode._velUnits newUnits)
      {
        sFnd.INode.VelUnit(myNode, (sFnd.INode._velUnits)newUnits);
        GC.KeepAlive(this);
      }
      public unsafe void TrqUnit(cliINode._trqUnits newUnits)
      {
        sFnd.INode.TrqUnit(myNode, (sFnd.INode._trqUnits)newUnits);
        GC.KeepAlive(this);
      }
    }
}
