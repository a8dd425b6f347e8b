using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Wraps a native motion pointer and owns the limit, measured and commanded value objects plus
    /// the Adv and Homing groups.
    /// </summary>
    public unsafe class cliIMotion : IDisposable
    {
        #region PrivateMembers
        private sFnd.IMotion* myMotion;
        

        private cliValueDouble m_AccLimit;

        private cliValueDouble m_VelLimit;

        private cliValueUnsigned m_JrkLimit;

        private cliValueDouble m_JrkLimitDelay;

        private cliValueUnsigned m_DwellMs;

        private cliValueDouble m_NodeStopDecelLim;

        private cliValueDouble m_PosnMeasured;

        private cliValueDouble m_PosnCommanded;

        private cliValueDouble m_PosnTracking;

        private cliValueDouble m_VelMeasured;

        private cliValueDouble m_VelCommanded;

        private cliValueDouble m_TrqMeasured;

        private cliValueDouble m_TrqCommanded;

        private cliIMotionAdv m_Adv;

        private cliIHoming m_Homing;

        #endregion

        public cliIMotion(sFnd.IMotion* val)
        {
            myMotion = val;
            m_AccLimit = new cliValueDouble(&val->AccLimit);
            m_VelLimit = new cliValueDouble(&val->VelLimit);
            m_JrkLimit = new cliValueUnsigned(&val->JrkLimit);
            m_JrkLimitDelay = new cliValueDouble(&val->JrkLimitDelay);
            m_DwellMs = new cliValueUnsigned(&val->DwellMs);
            m_NodeStopDecelLim = new cliValueDouble(&val->NodeStopDecelLim);
            m_PosnMeasured = new cliValueDouble(&val->PosnMeasured);
            m_PosnCommanded = new cliValueDouble(&val->PosnCommanded);
            m_PosnTracking = new cliValueDouble(&val->PosnTracking);
            m_VelMeasured = new cliValueDouble(&val->VelMeasured);
            m_VelCommanded = new cliValueDouble(&val->VelCommanded);
            m_TrqMeasured = new cliValueDouble(&val->TrqMeasured);
            m_TrqCommanded = new cliValueDouble(&val->TrqCommanded);
            m_Adv = new cliIMotionAdv(&val->Adv);
            m_Homing = new cliIHoming(&val->Homing);
        }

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
        /// Children are disposed in declaration order, with Adv and Homing last; a null field is
        /// skipped.
        /// </summary>
        private void Cleanup()
        {
            cliIHoming old_Homing;
            cliIMotionAdv old_Adv;
            cliValueDouble old_TrqCommanded;
            cliValueDouble old_TrqMeasured;
            cliValueDouble old_VelCommanded;
            cliValueDouble old_VelMeasured;
            cliValueDouble old_PosnTracking;
            cliValueDouble old_PosnCommanded;
            cliValueDouble old_PosnMeasured;
            cliValueDouble old_NodeStopDecelLim;
            cliValueUnsigned old_DwellMs;
            cliValueDouble old_JrkLimitDelay;
            cliValueUnsigned old_JrkLimit;
            cliValueDouble old_VelLimit;
            cliValueDouble old_AccLimit;

            
            old_AccLimit = m_AccLimit;
            if (old_AccLimit != null)
            {
                old_AccLimit.Dispose();
            }
            
            old_VelLimit = m_VelLimit;
            if (old_VelLimit != null)
            {
                old_VelLimit.Dispose();
            }
            
            old_JrkLimit = m_JrkLimit;
            if (old_JrkLimit != null)
            {
                old_JrkLimit.Dispose();
            }
            
            old_JrkLimitDelay = m_JrkLimitDelay;
            if (old_JrkLimitDelay != null)
            {
                old_JrkLimitDelay.Dispose();
            }
            
            old_DwellMs = m_DwellMs;
            if (old_DwellMs != null)
            {
                old_DwellMs.Dispose();
            }
            
            old_NodeStopDecelLim = m_NodeStopDecelLim;
            if (old_NodeStopDecelLim != null)
            {
                old_NodeStopDecelLim.Dispose();
            }
            
            old_PosnMeasured = m_PosnMeasured;
            if (old_PosnMeasured != null)
            {
                old_PosnMeasured.Dispose();
            }
            
            old_PosnCommanded = m_PosnCommanded;
            if (old_PosnCommanded != null)
            {
                old_PosnCommanded.Dispose();
            }
            
            old_PosnTracking = m_PosnTracking;
            if (old_PosnTracking != null)
            {
                old_PosnTracking.Dispose();
            }
            
            old_VelMeasured = m_VelMeasured;
            if (old_VelMeasured != null)
            {
                old_VelMeasured.Dispose();
            }
            
            old_VelCommanded = m_VelCommanded;
            if (old_VelCommanded != null)
            {
                old_VelCommanded.Dispose();
            }
            
            old_TrqMeasured = m_TrqMeasured;
            if (old_TrqMeasured != null)
            {
                old_TrqMeasured.Dispose();
            }
            
            old_TrqCommanded = m_TrqCommanded;
            if (old_TrqCommanded != null)
            {
                old_TrqCommanded.Dispose();
            }
            
            // Adv and Homing are disposed here too, so cliIMotion.Dispose releases the whole
            // motion subtree.
            old_Adv = m_Adv;
            if (old_Adv != null)
            {
                old_Adv.Dispose();
            }
            
            old_Homing = m_Homing;
            if (old_Homing != null)
            {
                old_Homing.Dispose();
            }
            // Holds this wrapper alive until all fifteen children have been released.
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
        /// <summary>
        /// Sets or retrieves the acceleration limit that will be used during a straight-line move or a continuous measured (rLim) homing move.
        /// </summary>
       public cliValueDouble AccLimit
       {
          get
          {
            return m_AccLimit;
           }
          // The setter replaces the reference without disposing the old object, so the old one
          // becomes the caller's to dispose, and Dispose releases whatever is assigned at that
          // moment.
          set
          {
            m_AccLimit = value;
          }
       }
        /// <summary>
        /// Sets or retrieves the move velocity limit that will be used during a straight-line move or a continuous measured (rLim) homing move.
        /// </summary>
       public cliValueDouble VelLimit
       {
          get
          {
            return m_VelLimit;
           }
          set
          {
            m_VelLimit = value;
          }
       }
        /// <summary>
        /// Sets or retrieves the Jerk limit that will be used during a straight-line move or a continuous measured (rLim) homing move. Only available on advanced motion control nodes.
        /// </summary>
       public cliValueUnsigned JrkLimit
       {
          get
          {
            return m_JrkLimit;
           }
          // The assigned object becomes owned here and is disposed with this wrapper, so it must
          // not be shared with another owner that disposes it too.
          set
          {
            m_JrkLimit = value;
          }
       }
        /// <summary>
        /// Sets or retrieves the jerk limit delay time.
        /// </summary>
       public cliValueDouble JrkLimitDelay
       {
          get
          {
            return m_JrkLimitDelay;
           }
          set
          {
            m_JrkLimitDelay = value;
          }
       }
        /// <summary>
        /// Sets or retrieves the Dwell time before starting a new move distance or changing a move target. T. This property is an unsigned 32-bit binary, where 1 unit = 1 mSec.
        /// </summary>
       public cliValueUnsigned DwellMs
       {
          get
          {
            return m_DwellMs;
           }
          // The unit is milliseconds, so 250 means a quarter-second dwell.
          set
          {
            m_DwellMs = value;
          }
       }
        /// <summary>
        /// Sets or retrieves the deceleration that will be used when stopping a straight-line move or a continuous measured (rLim) homing move.
        /// </summary>
       public cliValueDouble NodeStopDecelLim
       {
          get
          {
            return m_NodeStopDecelLim;
           }
          set
          {
            m_NodeStopDecelLim = value;
          }
       }
        /// <summary>
        /// Retrieves the position (counts) that the motor is currently at. This value is also used as the position of record for the realtime function, InfoPosnCommanded( ). This property gets the actual position from the feedback device (encoder) when using Closed Loop Move (CLM)
        /// and gets it from the Commanded Current Position if it is in Open Loop Move (OLM).
        /// </summary>
       public cliValueDouble PosnMeasured
       {
          get
          {
            return m_PosnMeasured;
           }
       }
        /// <summary>
        /// Retrieves the motor estimated commanded position, set internally while in realtime.
        /// </summary>
       public cliValueDouble PosnCommanded
       {
          get
          {
            return m_PosnCommanded;
           }
       }
       /// <summary>
       /// Read-only, unlike the limit properties above, so the instance cannot be swapped from
       /// outside.
       /// </summary>
       public cliValueDouble PosnTracking
       {
          get
          {
            return m_PosnTracking;
           }
       }
       public cliValueDouble VelMeasured
       {
          get
          {
            return m_VelMeasured;
           }
       }
       public cliValueDouble VelCommanded
       {
          get
          {
            return m_VelCommanded;
           }
       }
       public cliValueDouble TrqMeasured
       {
          get
          {
            return m_TrqMeasured;
           }
       }
       /// <summary>
       /// Measured and commanded torque are separate objects, so comparing them needs two reads.
       /// </summary>
       public cliValueDouble TrqCommanded
       {
          get
          {
            return m_TrqCommanded;
           }
       }
        /// <summary>
        /// Function group containing the properties of the new advanced motion capabilities available on nodes with Active Filter motion control. Since ClearPath nodes are not Active Filter nodes, ClearPath nodes will not have these features.
        /// </summary>
       public cliIMotionAdv Adv
       {
          get
          {
            return m_Adv;
           }
       }
        /// <summary>
        /// Function group containing the properties and methods associated with node homing.
        /// </summary>
       public cliIHoming Homing
       {
          get
          {
            return m_Homing;
           }
       }
#endregion Properties

#region Methods
#region NonStaticMethods
      /// <summary>
      /// sFnd.IMotion.MovePosnStart()
      /// Starts a move to targetPosn (absolute, or relative to the current position); returns the
      /// number of moves started.
      /// </summary>
      public unsafe ulong MovePosnStart (int targetPosn,
      [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool targetIsAbsolute,
      [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool addPostMoveDwell
      )
      {
        ulong rVal = sFnd.IMotion.MovePosnStart(myMotion, targetPosn, targetIsAbsolute, addPostMoveDwell);
        GC.KeepAlive(this);
        return rVal;
      }
      /// <summary>
      /// sFnd.IMotion.MoveVelStart()
      /// Starts a move at the given velocity that runs until the node is stopped.
      /// </summary>
      public unsafe ulong MoveVelStart (double velocity)
      {
        ulong rVal = sFnd.IMotion.MoveVelStart(myMotion, velocity);
        GC.KeepAlive(this);
        return rVal;
      }
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool MoveIsDone ()
      {
        bool rVal = sFnd.IMotion.MoveIsDone(myMotion);
        GC.KeepAlive(this);
        return rVal;
      }
      /// <summary>
      /// sFnd.IMotion.MoveWentDone()
      /// True when a move finished since the last call; re-arms the done flag.
      /// </summary>
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool MoveWentDone ()
      {
        bool rVal = sFnd.IMotion.MoveWentDone(myMotion);
        GC.KeepAlive(this);
        return rVal;
      }
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool IsReady ()
      {
        bool rVal = sFnd.IMotion.IsReady(myMotion);
        GC.KeepAlive(this);
        return rVal;
      }
      public unsafe void NodeStop (cliNodeStopCodes howToStop)
      {
        sFnd.IMotion.NodeStop(myMotion, (int)howToStop);
        GC.KeepAlive(this);
      }
      /// <summary>
      /// sFnd.IMotion.GroupNodeStop()
      /// Stops every node on this node's port.
      /// </summary>
      public unsafe void GroupNodeStop (cliNodeStopCodes howToStop)
      {
        sFnd.IMotion.GroupNodeStop(myMotion, (int)howToStop);
        GC.KeepAlive(this);
      }
      /// <summary>
      /// sFnd.IMotion.NodeStopClear()
      /// Releases a latched node stop.
      /// </summary>
      public unsafe void NodeStopClear ()
      {
        sFnd.IMotion.NodeStopClear(myMotion);
        GC.KeepAlive(this);
      }
#endregion NonStaticMethods

#endregion Methods

#region Enums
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
