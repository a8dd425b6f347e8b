namespace sFndCLIWrapper
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for CPP struct ValueString
    /// </summary>
    public class cliValueString : IDisposable
    {
        /// <summary>
        /// Managed Constructor
        /// </summary>
        /// <param name="val">Pointer to ValueString</param>
        public unsafe cliValueString(sFnd.ValueString* val)
        {
            // The pointer is stored as given, not copied, so the native string value must outlive
            // this wrapper and every call made through it.
            this.myVal = val;
        }


        /// <summary>
        /// FIT dispose pattern
        /// </summary>
        private void Destroy()
        {
            // Disposing releases nothing, because this wrapper owns no native memory.
            this.Cleanup();
        }

        /// <summary>
        /// Dispose of any resources that are allocated and not managed by the CLR
        /// </summary>
        private void Cleanup()
        {
        }

        /// <summary>
        /// See if the ClearCore registers have been read
        /// </summary>
        /// <returns>true if the registers have been read at least once</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe System.Boolean Exists() 
        {
            // Uses the shared base pointer like the other value wrappers; this needs myVal to be
            // non-null.
            System.Boolean __unmanagedResult = Module1.apx(((sFnd.ValueBase*)(this.myVal)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Get the state of the auto refresh setting
        /// </summary>
        /// <returns>The auto refresh state</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe System.Boolean AutoRefresh() 
        {
            System.Boolean __unmanagedResult = Module1.apy(((sFnd.ValueBase*)(this.myVal)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Set the auto refresh state
        /// If AutoRefresh is true, this value will be refreshed each time it is accessed
        /// </summary>
        /// <param name="newState">The new auto refresh state</param>
        public unsafe void AutoRefresh([MarshalAsAttribute(UnmanagedType.U1)] System.Boolean newState) 
        {
            Module1.apy(((sFnd.ValueBase*)(this.myVal)), newState);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Get the value of the volatile property
        /// Volatile Property: If this value is true, the value will be refreshed
        /// after every write action
        /// </summary>
        /// <returns>The volatile state of the value object</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe System.Boolean IsVolatile() 
        {
            System.Boolean __unmanagedResult = Module1.apz(((sFnd.ValueBase*)(this.myVal)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to set the current value
        /// Since the value is not stored, there is no internal non volatile value
        /// </summary>
        /// <param name="newValue">The new value to set the object to</param>
        /// <returns>The new value to set the object to</returns>
        [SpecialNameAttribute()]
        public unsafe System.SByte* op_Assign(System.SByte* newValue) 
        {
            // The wrapper keeps no copy of the text; the returned pointer is whatever the native
            // assignment gives back.
            System.SByte* __unmanagedResult = 
                Module1.aso(this.myVal, 
                            newValue);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to convert the object to a char* type. Gets the value from object
        /// </summary>
        /// <returns>The value of the object as an char* string</returns>
        [SpecialNameAttribute()]
        public unsafe System.SByte* op_Implicit() 
        {
            // The char pointer comes from native storage, so it should be treated as read-only and
            // used only while the underlying value lives.
            System.SByte* __unmanagedResult = Module1.beu(this.myVal);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// The current value as a managed string.
        /// </summary>
        public unsafe System.String Value()
        {
            System.String __result = new System.String(Module1.beu(this.myVal));
            GC.KeepAlive(this);
            return __result;
        }

        /// <summary>
        /// Pointer to ValueString
        /// </summary>
        private unsafe sFnd.ValueString* myVal;
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] System.Boolean disposing)
        {
            // Both paths reach the empty cleanup method, so disposing has no effect on the native
            // object.
            if (disposing) {
                this.Destroy();
            }
            else {
                this.Cleanup();
            }
        }

        public void Dispose()
        {
            // Finalization is suppressed after the explicit dispose, so the finalizer does not
            // repeat it.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

}
