/*
 * Builds managed wrappers for two fields of a native node-advanced object and releases them
 * together. The constructor passes the addresses of the Attn and MotionAudit fields inside that
 * object to the two child wrappers. Both branches of Dispose(bool) end in Cleanup, which disposes
 * each child that is not null. Disposing MotionAudit also disposes its Results object. cliINode
 * disposes this wrapper last among its subgroups.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Owns the node's attention group and motion audit group, and disposes both with itself.
    /// </summary>
    public unsafe class cliINodeAdv : IDisposable
    {
        #region PrivateMembers
        private sFnd.INodeAdv* myNodeAdv;
        

        private cliIAttnNode m_Attn;

        private cliIMotionAudit m_MotionAudit;

        #endregion

        /// <summary>
        /// Both child addresses are computed from val, so the native object must outlive this
        /// wrapper and both children.
        /// </summary>
        public cliINodeAdv(sFnd.INodeAdv* val)
        {
            myNodeAdv = val;
            m_Attn = new cliIAttnNode(&val->Attn);
            m_MotionAudit = new cliIMotionAudit(&val->MotionAudit);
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
        /// Attn is disposed first, then MotionAudit; both are null-checked.
        /// </summary>
        private void Cleanup()
        {
            cliIMotionAudit old_MotionAudit;
            cliIAttnNode old_Attn;

            
            old_Attn = m_Attn;
            if (old_Attn != null)
            {
                old_Attn.Dispose();
            }
            
            old_MotionAudit = m_MotionAudit;
            if (old_MotionAudit != null)
            {
                old_MotionAudit.Dispose();
            }
            GC.KeepAlive(this);
        }

#endregion Destructor

#region Properties
       public cliIAttnNode Attn
       {
          get
          {
            return m_Attn;
           }
       }
       /// <summary>
       /// Every read returns the same owned instance, and callers should leave its disposal to
       /// Cleanup here.
       /// </summary>
       public cliIMotionAudit MotionAudit
       {
          get
          {
            return m_MotionAudit;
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
