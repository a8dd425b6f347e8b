using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Wraps a native advanced-motion pointer, owns six value objects and forwards the duration
    /// preflight calls.
    /// </summary>
    public unsafe class cliIMotionAdv : IDisposable
    {
        #region PrivateMembers
        private sFnd.IMotionAdv* myMotionAdv;
        

        private cliValueUnsigned m_AAfterStartDistance;

        private cliValueUnsigned m_BeforeEndDistance;

        private cliValueDouble m_DecelLimit;

        private cliValueDouble m_HeadTailVelLimit;

        private cliValueUnsigned m_HeadDistance;

        private cliValueUnsigned m_TailDistance;

        #endregion

        public cliIMotionAdv(sFnd.IMotionAdv* val)
        {
            myMotionAdv = val;
            m_AAfterStartDistance = new cliValueUnsigned(&val->AAfterStartDistance);
            m_BeforeEndDistance = new cliValueUnsigned(&val->BeforeEndDistance);
            m_DecelLimit = new cliValueDouble(&val->DecelLimit);
            m_HeadTailVelLimit = new cliValueDouble(&val->HeadTailVelLimit);
            m_HeadDistance = new cliValueUnsigned(&val->HeadDistance);
            m_TailDistance = new cliValueUnsigned(&val->TailDistance);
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
        /// Only the value objects are released here; the native pointer itself is left alone.
        /// </summary>
        private void Cleanup()
        {
            cliValueUnsigned old_TailDistance;
            cliValueUnsigned old_HeadDistance;
            cliValueDouble old_HeadTailVelLimit;
            cliValueDouble old_DecelLimit;
            cliValueUnsigned old_BeforeEndDistance;
            cliValueUnsigned old_AAfterStartDistance;

            
            old_AAfterStartDistance = m_AAfterStartDistance;
            if (old_AAfterStartDistance != null)
            {
                old_AAfterStartDistance.Dispose();
            }
            
            old_BeforeEndDistance = m_BeforeEndDistance;
            if (old_BeforeEndDistance != null)
            {
                old_BeforeEndDistance.Dispose();
            }
            
            old_DecelLimit = m_DecelLimit;
            if (old_DecelLimit != null)
            {
                old_DecelLimit.Dispose();
            }
            
            old_HeadTailVelLimit = m_HeadTailVelLimit;
            if (old_HeadTailVelLimit != null)
            {
                old_HeadTailVelLimit.Dispose();
            }
            
            old_HeadDistance = m_HeadDistance;
            if (old_HeadDistance != null)
            {
                old_HeadDistance.Dispose();
            }
            
            old_TailDistance = m_TailDistance;
            if (old_TailDistance != null)
            {
                old_TailDistance.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
        /// <summary>
        /// Advance start distance. At the start of a move, Trajectory Generation will start combining the command frequency with acceleration values, A, once this distance threshold is crossed.
        /// </summary>
       public cliValueUnsigned AAfterStartDistance
       {
          get
          {
            return m_AAfterStartDistance;
           }
       }
        /// <summary>
        /// Advance end distance. When decelerating, Trajectory Generation will start phasing out the command frequency with deceleration values, D, once this distance threshold is crossed.
        /// </summary>
       public cliValueUnsigned BeforeEndDistance
       {
          get
          {
            return m_BeforeEndDistance;
           }
       }
        /// <summary>
        /// Retrieves the active deceleration limit
        /// </summary>
       public cliValueDouble DecelLimit
       {
          get
          {
            return m_DecelLimit;
           }
       }
       public cliValueDouble HeadTailVelLimit
       {
          get
          {
            return m_HeadTailVelLimit;
           }
       }
        /// <summary>
        /// Deprecated
        /// </summary>
       public cliValueUnsigned HeadDistance
       {
          get
          {
            return m_HeadDistance;
           }
       }
        /// <summary>
        /// Deprecated
        /// </summary>
       public cliValueUnsigned TailDistance
       {
          get
          {
            return m_TailDistance;
           }
       }
#endregion Properties

#region Methods
#region NonStaticMethods
      /// <summary>
      /// sFnd.IMotionAdv.MovePosnDurationMsec()
      /// Method to preflight, i.e. return time needed to acheive the requested motion within the configured velocity, acceleration, and jerk limits. In Step 1, each motion has triangular velocity profile for the majority of desired distance, while starting from current conditions. 
      /// </summary>
      /// <param name="targetPosn"></param>
      /// <param name="targetIsAbsolute"></param>
      public unsafe double MovePosnDurationMsec (int targetPosn,
      [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool targetIsAbsolute
      )
      {
         double rVal;
         double _result_;
        // The argument is already an int, so Convert.ToInt32 leaves it unchanged; targetIsAbsolute
        // chooses between an absolute target and a distance from the current position.
        _result_ =  sFnd.IMotionAdv.MovePosnDurationMsec(myMotionAdv, System.Convert.ToInt32(targetPosn), 
         targetIsAbsolute
         );
        // Keeps this wrapper alive until the native call has returned, so a finalizer cannot
        // dispose children while the pointer is in use.
        GC.KeepAlive(this);
        rVal = _result_;
        return rVal;
      }
      /// <summary>
      /// sFnd.IMotionAdv.MoveVelDurationMsec()
      /// Method to preflight, i.e. return time needed to acheive the requested motion within the configured velocity, acceleration, and jerk limits. In Step 1, each motion has triangular velocity profile for the majority of desired distance, while starting from current conditions. 
      /// </summary>
      /// <param name="targetCountsPerSec"></param>
      public unsafe double MoveVelDurationMsec (double targetCountsPerSec)
      {
         double rVal;
         double _result_;
        // The result is a duration in milliseconds for reaching the given velocity in counts per
        // second under the configured limits.
        _result_ =  sFnd.IMotionAdv.MoveVelDurationMsec(myMotionAdv, targetCountsPerSec);
        GC.KeepAlive(this);
        rVal = _result_;
        return rVal;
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
