using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Owns the DelayToDisableMsecs value and the Ex setup group, and disposes both with itself.
    /// </summary>
    public unsafe class cliISetup : IDisposable
    {
        #region PrivateMembers
        private sFnd.ISetup* mySetup;
        

        private cliValueDouble m_DelayToDisableMsecs;

        private cliISetupEx m_Ex;

        #endregion

        public cliISetup(sFnd.ISetup* val)
        {
            mySetup = val;
            m_DelayToDisableMsecs = new cliValueDouble(&val->DelayToDisableMsecs);
            m_Ex = new cliISetupEx(&val->Ex);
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
        /// DelayToDisableMsecs is released first, then Ex, which disposes its own App, HW and
        /// watchdog children.
        /// </summary>
        private void Cleanup()
        {
            cliISetupEx old_Ex;
            cliValueDouble old_DelayToDisableMsecs;

            
            old_DelayToDisableMsecs = m_DelayToDisableMsecs;
            if (old_DelayToDisableMsecs != null)
            {
                old_DelayToDisableMsecs.Dispose();
            }
            
            old_Ex = m_Ex;
            if (old_Ex != null)
            {
                old_Ex.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
        /// <summary>
        /// Configures the time (msec) that the node will try to enable itself after the controller enable is high before give up and reporting a fault: ClearPath = 2000.
        /// </summary>
       public cliValueDouble DelayToDisableMsecs
       {
          get
          {
            return m_DelayToDisableMsecs;
           }
       }
        /// <summary>
        /// Function group containing extended node setup capabilities used to fine tune drive operation and communications.
        /// </summary>
       public cliISetupEx Ex
       {
          get
          {
            return m_Ex;
           }
       }
#endregion Properties

#region Methods
#region NonStaticMethods
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool AccessLevelIsFull ()
      {
        bool rVal = sFnd.ISetup.AccessLevelIsFull(mySetup);
        GC.KeepAlive(this);
        return rVal;
      }
      /// <summary>
      /// sFnd.ISetup.ConfigLoad()
      /// Loads the node's settings from a file; doReset restarts the node afterwards.
      /// </summary>
      public unsafe void ConfigLoad (string filePath, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool doReset)
      {
        IntPtr path = Marshal.StringToHGlobalAnsi(filePath);
        try
        {
          sFnd.ISetup.ConfigLoad(mySetup, (sbyte*)path, doReset);
        }
        finally
        {
          Marshal.FreeHGlobal(path);
        }
        GC.KeepAlive(this);
      }
      /// <summary>
      /// sFnd.ISetup.ConfigSave()
      /// Saves the node's settings to a file.
      /// </summary>
      public unsafe void ConfigSave (string filePath)
      {
        IntPtr path = Marshal.StringToHGlobalAnsi(filePath);
        try
        {
          sFnd.ISetup.ConfigSave(mySetup, (sbyte*)path);
        }
        finally
        {
          Marshal.FreeHGlobal(path);
        }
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
