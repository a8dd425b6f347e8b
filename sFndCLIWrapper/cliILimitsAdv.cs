/*
 * Exposes a native advanced-limits object, reached through a raw pointer, as four value wrappers:
 * the positive and negative torque limits and their relax time constants in msec. The constructor
 * binds each wrapper to the address of one field inside the native object. The read-only
 * properties return those same instances, and Dispose disposes all four. The native object itself
 * is never released here, so it must outlive this wrapper and every value taken from it.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe class cliILimitsAdv : IDisposable
    {
        #region PrivateMembers
        /// <summary>
        /// Stored here but not freed by Cleanup, so ownership of the native object stays with
        /// whoever passed it in.
        /// </summary>
        private sFnd.ILimitsAdv* myLimitsAdv;
        

        private cliValueDouble m_NegativeRelaxTCmsec;

        private cliValueDouble m_NegativeTrq;

        private cliValueDouble m_PositiveRelaxTCmsec;

        private cliValueDouble m_PositiveTrq;

        #endregion

        public cliILimitsAdv(sFnd.ILimitsAdv* val)
        {
            myLimitsAdv = val;
            // Taking &val->field dereferences val, so val must be non-null; each wrapper is tied
            // to that field inside the native object.
            m_NegativeRelaxTCmsec = new cliValueDouble(&val->NegativeRelaxTCmsec);
            m_NegativeTrq = new cliValueDouble(&val->NegativeTrq);
            m_PositiveRelaxTCmsec = new cliValueDouble(&val->PositiveRelaxTCmsec);
            m_PositiveTrq = new cliValueDouble(&val->PositiveTrq);
        }

        #region Destructor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach Cleanup, so explicit disposal and a disposing-false call release
            // the same four wrappers.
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

        /// <summary>
        /// Kept separate from Cleanup so the disposing branch can differ from the finalizer
        /// branch without touching the shared cleanup.
        /// </summary>
        private void Destroy()
        {
            Cleanup();
        }

        private void Cleanup()
        {
            cliValueDouble old_PositiveTrq;
            cliValueDouble old_PositiveRelaxTCmsec;
            cliValueDouble old_NegativeTrq;
            cliValueDouble old_NegativeRelaxTCmsec;

            
            // Wrappers are disposed in constructor order; each null check skips a wrapper that was
            // never assigned.
            old_NegativeRelaxTCmsec = m_NegativeRelaxTCmsec;
            if (old_NegativeRelaxTCmsec != null)
            {
                old_NegativeRelaxTCmsec.Dispose();
            }
            
            old_NegativeTrq = m_NegativeTrq;
            if (old_NegativeTrq != null)
            {
                old_NegativeTrq.Dispose();
            }
            
            old_PositiveRelaxTCmsec = m_PositiveRelaxTCmsec;
            if (old_PositiveRelaxTCmsec != null)
            {
                old_PositiveRelaxTCmsec.Dispose();
            }
            
            old_PositiveTrq = m_PositiveTrq;
            if (old_PositiveTrq != null)
            {
                old_PositiveTrq.Dispose();
            }
            // Keeps this instance reachable until every child wrapper has been disposed.
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
        /// <summary>
        /// Sets or retrives the limit used for the postive torque (trq) limit
        /// </summary>
       public cliValueDouble PositiveTrq
       {
          // Returns the instance made in the constructor, which is disposed along with this
          // object.
          get
          {
            return m_PositiveTrq;
           }
       }
       public cliValueDouble PositiveRelaxTCmsec
       {
          get
          {
            return m_PositiveRelaxTCmsec;
           }
       }
       public cliValueDouble NegativeTrq
       {
          get
          {
            return m_NegativeTrq;
           }
       }
       public cliValueDouble NegativeRelaxTCmsec
       {
          get
          {
            return m_NegativeRelaxTCmsec;
           }
       }
#endregion Properties

#region Methods
#region NonStaticMethods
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
