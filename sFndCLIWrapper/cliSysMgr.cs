using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Wraps the native system manager, which finds hubs on serial ports, binds them to ports and
    /// opens and closes those ports.
    /// </summary>
    public unsafe class cliSysMgr : IDisposable
    {
        #region PrivateMembers
        private sFnd.SysManager* myMgr;

        #endregion

        public cliSysMgr()
        {
            myMgr = sFnd.SysManager.Instance();
        }

        #region Destructor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The native manager is a shared instance, so only the pointer is dropped.
            myMgr = null;
        }

#endregion Destructor

#region Methods
#region NonStaticMethods
      /// <summary>
      /// Each call creates a new cliIPort over the native port; the caller disposes it.
      /// </summary>
      public unsafe cliIPort Ports(int index)
      {
        cliIPort rVal = new cliIPort(sFnd.SysManager.Ports(myMgr, index));
        GC.KeepAlive(this);
        return rVal;
      }
      /// <summary>
      /// Adds the name of every serial port on which a hub answers.
      /// </summary>
      public void FindComHubPorts(List<string> comHubPorts)
      {
        sFnd.SysManager.FindComHubPorts(comHubPorts);
      }
      /// <summary>
      /// Binds the hub on the named serial port to the given port number at the given rate.
      /// </summary>
      public unsafe void ComPortHub(int netNumber, string portPath, cliSysMgr._netRates portRate)
      {
        IntPtr path = Marshal.StringToHGlobalAnsi(portPath);
        sFnd.SysManager.ComHubPort(myMgr, netNumber, (sbyte*)path, (int)portRate);
        Marshal.FreeHGlobal(path);
        GC.KeepAlive(this);
      }
      public unsafe void PortsOpen(int portCount)
      {
        sFnd.SysManager.PortsOpen(myMgr, portCount);
        GC.KeepAlive(this);
      }
      public unsafe void PortsClose()
      {
        sFnd.SysManager.PortsClose(myMgr);
        GC.KeepAlive(this);
      }
#endregion NonStaticMethods

#endregion Methods

#region Enums
        /// <summary>
        /// Serial rates, numbered by their baud rate.
        /// </summary>
        public enum _netRates {
        NET_RATE_115200 = 115200,
        }
#endregion Enums


public void Dispose()
     {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
     }
   }


}
