/*
 * Wraps a native extended-setup object. It exposes the network watchdog time in msec as a double
 * wrapper and the App and HW configuration registers as register wrappers. Each wrapper is created
 * once in the constructor from the address of its field, returned unchanged by the read-only
 * properties, and disposed in that same order by Cleanup. The native object itself is never freed
 * here.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe class cliISetupEx : IDisposable
    {
        #region PrivateMembers
        private sFnd.ISetupEx* mySetupEx;
        

        private cliValueDouble m_NetWatchdogMsec;

        private cliValueAppConfigReg m_App;

        private cliValueHwConfigReg m_HW;

        #endregion

        public cliISetupEx(sFnd.ISetupEx* val)
        {
            mySetupEx = val;
            // The three wrappers are given addresses inside the native object, so val must be
            // non-null and must outlive them.
            m_NetWatchdogMsec = new cliValueDouble(&val->NetWatchdogMsec);
            m_App = new cliValueAppConfigReg(&val->App);
            m_HW = new cliValueHwConfigReg(&val->HW);
        }

        #region Destructor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Either branch runs Cleanup, so explicit disposal and a disposing-false call release
            // the same three wrappers.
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
            cliValueHwConfigReg old_HW;
            cliValueAppConfigReg old_App;
            cliValueDouble old_NetWatchdogMsec;

            
            old_NetWatchdogMsec = m_NetWatchdogMsec;
            if (old_NetWatchdogMsec != null)
            {
                old_NetWatchdogMsec.Dispose();
            }
            
            old_App = m_App;
            if (old_App != null)
            {
                old_App.Dispose();
            }
            
            old_HW = m_HW;
            if (old_HW != null)
            {
                old_HW.Dispose();
            }
            // Keeps this instance reachable until all three child wrappers have been disposed.
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
       public cliValueDouble NetWatchdogMsec
       {
          get
          {
            return m_NetWatchdogMsec;
           }
       }
       public cliValueAppConfigReg App
       {
          get
          {
            return m_App;
           }
       }
       public cliValueHwConfigReg HW
       {
          get
          {
            return m_HW;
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
         // Tells the runtime not to finalize this object, since its child wrappers are already
         // disposed.
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
     }
   }


}
