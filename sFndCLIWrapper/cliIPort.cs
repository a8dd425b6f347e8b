using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe class cliIPort : IDisposable
    {
        #region PrivateMembers
        private sFnd.IPort* myPort;
        

        private cliIGrpShutdown m_GrpShutdown;

        private cliIBrakeControl m_BrakeControl;

        private cliIPortAdv m_Adv;

        #endregion

        public cliIPort(sFnd.IPort* val)
        {
            myPort = val;
            m_GrpShutdown = new cliIGrpShutdown(&val->GrpShutdown);
            m_BrakeControl = new cliIBrakeControl(&val->BrakeControl);
            m_Adv = new cliIPortAdv(&val->Adv);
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
            cliIPortAdv old_Adv;
            cliIBrakeControl old_BrakeControl;
            cliIGrpShutdown old_GrpShutdown;

            
            old_GrpShutdown = m_GrpShutdown;
            if (old_GrpShutdown != null)
            {
                old_GrpShutdown.Dispose();
            }
            
            old_BrakeControl = m_BrakeControl;
            if (old_BrakeControl != null)
            {
                old_BrakeControl.Dispose();
            }
            
            old_Adv = m_Adv;
            if (old_Adv != null)
            {
                old_Adv.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
       /// <summary>
       /// Each call creates a new cliINode that nothing here tracks, so the caller must dispose it;
       /// a negative index becomes a very large ulong when cast.
       /// </summary>
       public unsafe cliINode Nodes( int index)
       {
             cliINode rVal;
             
            // For example, an index of -1 is cast to 18446744073709551615 before it is passed to
            // the native call.
            rVal = new cliINode( sFnd.IPort.Nodes(myPort, (ulong)index) );
            
             GC.KeepAlive(this);
             return rVal;
       }
       public cliIGrpShutdown GrpShutdown
       {
          get
          {
            return m_GrpShutdown;
           }
       }
       public cliIBrakeControl BrakeControl
       {
          get
          {
            return m_BrakeControl;
           }
       }
       public cliIPortAdv Adv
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
      /// sFnd.IPort.NetNumber(UInt16)
      /// This method sets the port's network number used to access the port via EtherCat.  Note: Generally this ID should not need to be changed as every port has a unique identifier (autoassigned upon power up of the HLM)
      /// </summary>
      /// <param name="index"></param>
      public unsafe void NetNumber (ushort index)
      {
        // Convert.ToUInt16 on a ushort leaves the value unchanged.
        sFnd.IPort.NetNumber(myPort, System.Convert.ToUInt16(index));
        GC.KeepAlive(this);
      }
      /// <summary>
      /// sFnd.IPort.NetNumber()
      /// This method retrieves the port's network number used to access the port via EtherCat. Note: Generally this ID should not need to be changed as every port has a unique identifier (autoassigned upon power up of the HLM)
      /// </summary>
      public unsafe ushort NetNumber ()
      {
         ushort rVal;
         ushort _result_;
        _result_ =  sFnd.IPort.NetNumber(myPort);
        GC.KeepAlive(this);
        rVal = _result_;
        return rVal;
      }
      /// <summary>
      /// sFnd.IPort.NodeCount()
      /// Number of nodes found on this port.
      /// </summary>
      public unsafe uint NodeCount ()
      {
        uint rVal = sFnd.IPort.NodeCount(myPort);
        GC.KeepAlive(this);
        return rVal;
      }
      /// <summary>
      /// sFnd.IPort.WaitForOnline()
      /// Waits up to timeoutMsec for the port to come online; true when it did.
      /// </summary>
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public unsafe bool WaitForOnline (int timeoutMsec)
      {
        bool rVal = sFnd.IPort.WaitForOnline(myPort, timeoutMsec);
        GC.KeepAlive(this);
        return rVal;
      }
      /// <summary>
      /// sFnd.IPort.RestartCold()
      /// Restarts every node on the port as at power-up.
      /// </summary>
      public unsafe void RestartCold ()
      {
        sFnd.IPort.RestartCold(myPort);
        GC.KeepAlive(this);
      }
#endregion NonStaticMethods

#endregion Methods

#region Enums
        /// <summary>
        /// These constants can define the open state of port for informative usage.
        /// </summary>
        public enum openStates {
        /// <summary>
        /// The port state values are numbered 0 to 5 and must not be renumbered, so that they stay
        /// aligned with the native states.
        /// </summary>
        UNKNOWN = 0,
        CLOSED = 1,
        FLASHING = 2,
        PORT_UNAVAILABLE = 3,
        OPENED_SEARCHING = 4,
        OPENED_ONLINE = 5,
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
