using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe partial class cliINode : IDisposable
    {
        #region PrivateMembers
        private sFnd.INode* myNode;
        

        private cliIPort m_Port;

        private cliIInfo m_Info;

        private cliIMotion m_Motion;

        private cliIStatus m_Status;

        private cliILimits m_Limits;

        private cliIOuts m_Outs;

        private cliISetup m_Setup;

        private cliINodeEx m_Ex;

        private cliINodeAdv m_Adv;

        #endregion

        #region Destructor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
#region DisposingCond
            Destroy();
#endregion
            }
            else
            {
#region NotDisposingCond
               Cleanup();
#endregion
            }
        }

        private void Destroy()
        {
            Cleanup();
        }

        /// <summary>
        /// Subgroups are disposed in the order Port, Info, Motion, Status, Limits, Outs, Setup, Ex,
        /// Adv; a null one is skipped.
        /// </summary>
        private void Cleanup()
        {
            cliINodeAdv old_Adv;
            cliINodeEx old_Ex;
            cliISetup old_Setup;
            cliIOuts old_Outs;
            cliILimits old_Limits;
            cliIStatus old_Status;
            cliIMotion old_Motion;
            cliIInfo old_Info;
            cliIPort old_Port;

            
            old_Port = m_Port;
            if (old_Port != null)
            {
                // Disposing Port here also disposes its shutdown, brake and Adv groups, which the
                // node shares through this reference.
                old_Port.Dispose();
            }
            
            old_Info = m_Info;
            if (old_Info != null)
            {
                old_Info.Dispose();
            }
            
            old_Motion = m_Motion;
            if (old_Motion != null)
            {
                old_Motion.Dispose();
            }
            
            old_Status = m_Status;
            if (old_Status != null)
            {
                old_Status.Dispose();
            }
            
            old_Limits = m_Limits;
            if (old_Limits != null)
            {
                old_Limits.Dispose();
            }
            
            old_Outs = m_Outs;
            if (old_Outs != null)
            {
                old_Outs.Dispose();
            }
            
            old_Setup = m_Setup;
            if (old_Setup != null)
            {
                old_Setup.Dispose();
            }
            
            old_Ex = m_Ex;
            if (old_Ex != null)
            {
                old_Ex.Dispose();
            }
            
            old_Adv = m_Adv;
            if (old_Adv != null)
            {
                old_Adv.Dispose();
            }
            // Keeps the node alive until the last subgroup has been released.
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
        /// <summary>
        /// Function group containing properties and methods associated with port setup, operation and link management.
        /// </summary>
       public cliIPort Port
       {
          get
          {
            return m_Port;
           }
       }
        /// <summary>
        /// Function group containing node level status information, mostly read only.
        /// </summary>
       public cliIInfo Info
       {
          get
          {
            return m_Info;
           }
       }
        /// <summary>
        /// Function group containing convenience methods to control node motion as well as monitoring of position and velocity.
        /// </summary>
       public cliIMotion Motion
       {
          get
          {
            return m_Motion;
           }
       }
        /// <summary>
        /// Function group containing the status information of the node.
        /// </summary>
       public cliIStatus Status
       {
          get
          {
            return m_Status;
           }
       }
        /// <summary>
        /// Function group containing properties for accessing the limit parameters of the node.
        /// </summary>
       public cliILimits Limits
       {
          get
          {
            return m_Limits;
           }
       }
        /// <summary>
        /// Function group containing properties and methods for accessing the outputs and registers of a node or port.
        /// </summary>
       public cliIOuts Outs
       {
          get
          {
            return m_Outs;
           }
       }
        /// <summary>
        /// Function group containing convenience methods for quick set up of commonly used node functions.
        /// </summary>
       public cliISetup Setup
       {
          get
          {
            return m_Setup;
           }
       }
        /// <summary>
        /// Function group containing extended node capabilities used to aid in status monitoring, debugging and custom coding.
        /// </summary>
       public cliINodeEx Ex
       {
          get
          {
            return m_Ex;
           }
       }
       public cliINodeAdv Adv
       {
          get
          {
            return m_Adv;
           }
       }
#endregion Properties

#region Methods
#region NonStaticMethods
      /// <summary>
      /// sFnd.INode.AccUnit()
      /// This method retrieves the units of acceleration of the node.
      /// NOTE This method can only be called after @Open@ has successfully opened a port.
      /// </summary>
      public unsafe cliINode._accUnits AccUnit()
      {
         cliINode._accUnits rVal;
         sFnd.INode._accUnits _result_;
        _result_ =  sFnd.INode.AccUnit(myNode);
        GC.KeepAlive(this);
        // The cast works by number, so the enum values here must stay identical to the native unit
        // values.
        rVal = (cliINode._accUnits)_result_;
        return rVal;
      }
      /// <summary>
      /// sFnd.INode.VelUnit()
      /// This method retrieves the units of velocity of the node.
      /// NOTE This method can only be called after @Open@ has successfully opened a port.
      /// </summary>
      public unsafe cliINode._velUnits VelUnit()
      {
         cliINode._velUnits rVal;
         sFnd.INode._velUnits _result_;
        _result_ =  sFnd.INode.VelUnit(myNode);
        GC.KeepAlive(this);
        // This relies on the same numeric match as AccUnit: 0 is RPM and 1 is counts per second.
        rVal = (cliINode._velUnits)_result_;
        return rVal;
      }
      /// <summary>
      /// sFnd.INode.TrqUnit()
      /// This method retrieves the units of torque of the node.
      /// NOTE This method can only be called after @Open@ has successfully opened a port.
      /// </summary>
      public unsafe cliINode._trqUnits TrqUnit()
      {
         cliINode._trqUnits rVal;
         sFnd.INode._trqUnits _result_;
        _result_ =  sFnd.INode.TrqUnit(myNode);
        GC.KeepAlive(this);
        rVal = (cliINode._trqUnits)_result_;
        return rVal;
      }
      /// <summary>
      /// sFnd.INode.EnableReq()
      /// Set or retrieves the request to enable the drive measured from this node.  Reading this will show if the enable request was successfully achieved.  If the drive fails to enable within the Setup.DelayToDisableMsecs (default 2 seconds), the enable request will be cleared.
      /// 
      /// NOTE
      /// 
      /// This is measured from the host's perspective. It means that the host wants to control the motor.
      /// </summary>
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool EnableReq ()
      {
         bool rVal;
         bool _result_;
        // A false reading can mean the request was cleared after the drive failed to enable within
        // DelayToDisableMsecs.
        _result_ =  sFnd.INode.EnableReq(myNode);
        GC.KeepAlive(this);
        rVal = _result_;
        return rVal;
      }
      /// <summary>
      /// sFnd.INode.EnableReq(Boolean)
      /// Set or retrieves the request to enable the drive measured from this node.  Reading this will show if the enable request was successfully achieved.  If the drive fails to enable within the Setup.DelayToDisableMsecs (default 2 seconds), the enable request will be cleared.
      /// 
      /// NOTE
      /// 
      /// This is measured from the host's perspective. It means that the host wants to control the motor.
      /// </summary>
      /// <param name="newState"></param>
      public unsafe void EnableReq ([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool newState)
      {
        // This only sends the request; reading EnableReq() afterwards shows whether it held.
        sFnd.INode.EnableReq(myNode, 
         newState
         );
        GC.KeepAlive(this);
      }
#endregion NonStaticMethods

#endregion Methods

#region Enums
        /// <summary>
        /// The units to use when programming acceleration and deceleration move settings and limits on this node.
        /// </summary>
        public enum _accUnits {
        /// <summary>
        /// These values are cast directly to and from the native enum, so they must not be
        /// renumbered.
        /// </summary>
        RPM_PER_SEC = 0,
        COUNTS_PER_SEC2 = 1,
        }
        /// <summary>
        /// The units to use when programming torque settings and limits on this node.
        /// </summary>
        public enum _trqUnits {
        PCT_MAX = 0,
        AMPS = 1,
        }
        /// <summary>
        /// The units to use when programming velocity settings and limits on this node.
        /// </summary>
        public enum _velUnits {
        RPM = 0,
        COUNTS_PER_SEC = 1,
        }
#endregion Enums

#region Exceptions
#endregion Exceptions


public void Dispose()
     {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
     }
   }


}
