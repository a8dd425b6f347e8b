namespace sFndCLIWrapper
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for CPP struct ValueStatus
    /// </summary>
    public partial class cliValueStatus : IDisposable
    {
        /// <summary>
        /// Managed Constructor
        /// </summary>
        /// <param name="val">Pointer to ValueStatus</param>
        public unsafe cliValueStatus(sFnd.ValueStatus* val)
        {
            // The native status value gets its own 64-byte block copied from the given one, so
            // later changes to the source are not seen here. A failed allocation leaves myVal
            // null.
            sFnd.ValueStatus* mem = (sFnd.ValueStatus*)(Module1.@new(64ul));
            this.myVal =
                mem != null ?
                Module1.ass(mem, val) : null;
        }


        /// <summary>
        /// FIT dispose pattern
        /// </summary>
        private void Destroy()
        {
            this.Cleanup();
        }

        /// <summary>
        /// See if the ClearCore registers have been read
        /// </summary>
        /// <returns>true if the registers have been read at least once</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe System.Boolean Exists() 
        {
            // The status pointer is upcast to the shared base so the common existence, refresh and
            // volatility queries apply.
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
        /// </summary>
        /// <param name="newValue">The new value to set the object to</param>
        /// <returns>The new value of the internal non volatile value</returns>
        [SpecialNameAttribute()]
        public unsafe _mnStatusReg* op_Assign(_mnStatusReg* newValue) 
        {
            // Returns the pointer produced by the native assignment; the caller keeps ownership of
            // newValue.
            _mnStatusReg* __unmanagedResult = 
                Module1.ast(this.myVal, 
                            newValue);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to convert the object to type _mnStatusReg. Gets the value from object
        /// </summary>
        /// <returns>The value of the object as an _mnStatusReg type</returns>
        [SpecialNameAttribute()]
        public unsafe _mnStatusReg* op_Implicit(_mnStatusReg* s) 
        {
            // The native call fills the caller's buffer, and the same pointer is returned so the
            // call can be chained. s must point to writable storage.
            Module1.bso(this.myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        /// <summary>
        /// Function to set the current value
        /// </summary>
        /// <param name="newValue">The new value to set the object to</param>
        public unsafe void Value(cliMNStatusReg newValue) 
        {
            // Only the raw register pointer is passed on, so newValue must not be null and its
            // register must stay valid for the call.
            Module1.bcr(this.myVal, newValue.Reg);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Function to set the current value
        /// </summary>
        /// <param name="newValue">The new value to set the object to</param>
        public unsafe void Value(_mnStatusReg* newValue) 
        {
            Module1.bcr(this.myVal, newValue);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Function to clear values in the internal nonvolatile value
        /// Sets the internal nonvolatile value to 0
        /// </summary>
        public unsafe void Clear() 
        {
            // This resets the accumulated bits held in the wrapper to zero; later tests see none
            // set until new status arrives.
            Module1.bcq(this.myVal);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Function to test the masked input against the value of the internal non volatile value
        /// Sets results value of result to internal nonvolatile value then clears internal nonvolatile value
        /// </summary>
        /// <param name="mask">Mask to test against</param>
        /// <param name="result">User value out parameter to store result</param>
        /// <returns>Returns true if anything was set, otherwise returns false</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe System.Boolean TestAndClear(
            _mnStatusReg* mask, 
            _mnStatusReg* result) 
        {
            // The test and the clear happen in one native call, so no bit set between them is
            // lost. result receives the value from before the clear.
            System.Boolean __unmanagedResult = Module1.bcp(
                this.myVal, mask, result);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to test the masked input against the value of the internal non volatile value
        /// Sets results value of result to internal nonvolatile value then clears internal nonvolatile value
        /// </summary>
        /// <param name="mask">Mask to test against</param>
        /// <returns>Returns true if anything was set, otherwise returns false</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe System.Boolean TestAndClear(
            _mnStatusReg* mask) 
        {
            // This overload gives no way to see which bits matched; use the two-pointer form when
            // the caller needs them.
            System.Boolean __unmanagedResult = Module1.bcp(
                this.myVal, mask);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Pointer to ValueStatus
        /// </summary>
        private unsafe sFnd.ValueStatus* myVal;
        /// <summary>
        /// Same corrupted-state handling as the signed wrapper's dispose.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] System.Boolean disposing)
        {
            if (disposing) {
                this.Destroy();
            }
            else {
                this.Cleanup();
            }
        }

        public void Dispose()
        {
            // Finalization is suppressed once explicit disposal has run.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

}
