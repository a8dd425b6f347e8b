/*
 * Gives managed callers the status group of a native node. The constructor wraps the node's
 * real-time, rise, alert and power values once, the properties hand out those same wrappers, and
 * the methods forward to the native status calls. Dispose releases the four wrappers but not the
 * native status, which cliINode passes in as the address of its node's Status field.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Wraps a native status pointer and owns the real-time, rise, alert and power value objects.
    /// </summary>
    public unsafe class cliIStatus : IDisposable
    {
        #region PrivateMembers
        private sFnd.IStatus* myStatus;

        private cliValueStatus m_RT;

        private cliValueStatus m_Rise;

        private cliValueAlert m_Alerts;

        private cliValuePowerReg m_Power;

        #endregion

        /// <summary>
        /// Each value wrapper is built from the address of its field in the native status.
        /// cliValuePowerReg, for one, copies that value into a block it allocates itself and frees
        /// in its Cleanup.
        /// </summary>
        public cliIStatus(sFnd.IStatus* val)
        {
            myStatus = val;
            m_RT = new cliValueStatus(&val->RT);
            m_Rise = new cliValueStatus(&val->Rise);
            m_Alerts = new cliValueAlert(&val->Alerts);
            m_Power = new cliValuePowerReg(&val->Power);
        }

        #region Destructor
        /// <summary>
        /// Each of the four wrappers that was set is disposed, whatever the value of disposing.
        /// myStatus is not released here, since it points into the node block that cliINode wraps.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (m_RT != null)
            {
                m_RT.Dispose();
            }
            if (m_Rise != null)
            {
                m_Rise.Dispose();
            }
            if (m_Alerts != null)
            {
                m_Alerts.Dispose();
            }
            if (m_Power != null)
            {
                m_Power.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
        /// <summary>
        /// Real-time status register.
        /// </summary>
       public cliValueStatus RT
       {
          get
          {
            // Each call returns the same wrapper built in the constructor, and disposing this
            // object disposes that wrapper too.
            return m_RT;
           }
       }
        /// <summary>
        /// Status bits that went from clear to set since they were last tested and cleared.
        /// </summary>
       public cliValueStatus Rise
       {
          get
          {
            return m_Rise;
           }
       }
        /// <summary>
        /// Alert register.
        /// </summary>
       public cliValueAlert Alerts
       {
          get
          {
            return m_Alerts;
           }
       }
       public cliValuePowerReg Power
       {
          get
          {
            return m_Power;
           }
       }
#endregion Properties

#region Methods
#region NonStaticMethods
      /// <summary>
      /// sFnd.IStatus.AlertsClear()
      /// Clears the alerts of the node.
      /// </summary>
      public unsafe void AlertsClear()
      {
        sFnd.IStatus.AlertsClear(myStatus);
        // KeepAlive keeps this wrapper reachable until the native call has returned; without it,
        // the object could be collected as soon as myStatus has been read.
        GC.KeepAlive(this);
      }
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool IsReady()
      {
        bool rVal = sFnd.IStatus.IsReady(myStatus);
        GC.KeepAlive(this);
        return rVal;
      }
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool HadTorqueSaturation()
      {
        bool rVal = sFnd.IStatus.HadTorqueSaturation(myStatus);
        GC.KeepAlive(this);
        return rVal;
      }
#endregion NonStaticMethods

#endregion Methods


public void Dispose()
     {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
     }
   }


}
