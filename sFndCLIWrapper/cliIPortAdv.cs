/*
 * Wraps the advanced part of a native port and exposes one child, the attention group, built from
 * the address of the Attn field inside the given native object. cliIPort builds this wrapper from
 * its own Adv field and disposes it last in its Cleanup. Disposing a port therefore releases this
 * object and then its Attn. Both Dispose branches end in Cleanup, and the public Dispose then
 * suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Owns the port's attention group and disposes it with itself.
    /// </summary>
    public unsafe class cliIPortAdv : IDisposable
    {
        #region PrivateMembers
        private sFnd.IPortAdv* myPortAdv;
        

        private cliIAttnPort m_Attn;

        #endregion

        public cliIPortAdv(sFnd.IPortAdv* val)
        {
            myPortAdv = val;
            m_Attn = new cliIAttnPort(&val->Attn);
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
            cliIAttnPort old_Attn;

            
            // Attn is null-checked, so a port without an attention group disposes without an
            // error.
            old_Attn = m_Attn;
            if (old_Attn != null)
            {
                old_Attn.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
       /// <summary>
       /// Every read returns the same instance, and it is disposed along with this wrapper.
       /// </summary>
       public cliIAttnPort Attn
       {
          get
          {
            return m_Attn;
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
