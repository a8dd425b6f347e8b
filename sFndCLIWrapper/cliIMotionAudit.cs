/*
 * Wraps a native motion-audit object and exposes its Results field through one audit-data wrapper
 * bound to that field's address. Disposing this object disposes that wrapper; the native object is
 * not released here.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe class cliIMotionAudit : IDisposable
    {
        #region PrivateMembers
        private sFnd.IMotionAudit* myMotionAudit;
        

        private cliAuditData m_Results;

        #endregion

        public cliIMotionAudit(sFnd.IMotionAudit* val)
        {
            myMotionAudit = val;
            // Uses the address of the Results field inside the native object, so val must be
            // non-null and must outlive this wrapper.
            m_Results = new cliAuditData(&val->Results);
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

        private void Cleanup()
        {
            cliAuditData old_Results;

            
            old_Results = m_Results;
            if (old_Results != null)
            {
                old_Results.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
       public cliAuditData Results
       {
          get
          {
            // Always the instance made in the constructor; callers holding it will find it
            // disposed once this object is disposed.
            return m_Results;
           }
       }
#endregion Properties

#region Methods
#region NonStaticMethods
#endregion NonStaticMethods

#endregion Methods

#region Enums
        /// <summary>
        /// Members carry explicit values, so a cast to or from an integer yields exactly these
        /// numbers.
        /// </summary>
        public enum _testPoints {
        MON_POS_TRK = 6,
        MON_TRQ_MEAS = 7,
        MON_TRQ_CMD = 8,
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
