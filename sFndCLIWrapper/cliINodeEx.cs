/*
 * Holds a pointer to a native extended-node object without exposing any property or method of it.
 * Disposal follows the same pattern as the sibling wrappers but has nothing to release.
 */
using System;
using System.Runtime.InteropServices;

namespace sFndCLIWrapper
{
    public unsafe class cliINodeEx : IDisposable
    {
        #region PrivateMembers
        private sFnd.INodeEx* myNodeEx;
        

        #endregion

        public unsafe cliINodeEx(sFnd.INodeEx* val)
        {
             // The pointer is only stored and nothing here dereferences it, so a null val is
             // accepted at construction.
             myNodeEx = val;
          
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
        /// Empty because this wrapper creates no child wrappers, and the native object is not freed
        /// here.
        /// </summary>
        private void Cleanup()
        {
        }

#endregion Destructor

#region Properties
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
