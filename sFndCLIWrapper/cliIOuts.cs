/*
 * Wraps a native outputs object and exposes its User and Out registers as two output-register
 * wrappers, each bound in the constructor to the address of the matching field. The read-only
 * properties return those same two instances, and Dispose disposes both of them. The native object
 * stays owned elsewhere.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe class cliIOuts : IDisposable
    {
        #region PrivateMembers
        private sFnd.IOuts* myOuts;
        

        private cliValueOutReg m_User;

        private cliValueOutReg m_Out;

        #endregion

        public cliIOuts(sFnd.IOuts* val)
        {
            myOuts = val;
            // Taking &val->User dereferences val, so val must be non-null and must remain valid
            // for as long as these wrappers are used.
            m_User = new cliValueOutReg(&val->User);
            m_Out = new cliValueOutReg(&val->Out);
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
            cliValueOutReg old_Out;
            cliValueOutReg old_User;

            
            // User is disposed before Out, matching construction order; the null checks skip a
            // wrapper that was never assigned.
            old_User = m_User;
            if (old_User != null)
            {
                old_User.Dispose();
            }
            
            old_Out = m_Out;
            if (old_Out != null)
            {
                old_Out.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
        /// <summary>
        /// Retrieves and sets the UserOut Register
        /// </summary>
       public cliValueOutReg User
       {
          get
          {
            return m_User;
           }
       }
       public cliValueOutReg Out
       {
          get
          {
            return m_Out;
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
         // Both Dispose(true) and Dispose(false) reach Cleanup, so this path differs only in also
         // suppressing finalization.
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
     }
   }


}
