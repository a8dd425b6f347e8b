/*
 * Wraps a native ValueAppConfigReg by asking Module1.@new for 72 bytes and passing that memory and
 * the given pointer to Module1.atq, whose result becomes myVal. Every later member forwards myVal
 * to a Module1 function. Methods that return _mnAppConfigReg* take a buffer from the caller and
 * hand the same pointer back, while Set and Clear take a mask pointer. Dispose(true) and
 * Dispose(false) both end in Cleanup.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using sFnd;

namespace sFndCLIWrapper
{
    public unsafe partial class cliValueAppConfigReg : IDisposable
    {
        private ValueAppConfigReg* myVal;

        public cliValueAppConfigReg(ValueAppConfigReg* val)
        {
            // If Module1.@new returns null, myVal is set to null and every later call passes that
            // null on to Module1 unchanged.
            ValueAppConfigReg* ptr = (ValueAppConfigReg*)Module1.@new(72uL);
            myVal = ptr != null ? Module1.atq(ptr, val) : null;
        }

        private void Destroy()
        {
            Cleanup();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists()
        {
            bool result = Module1.apx((ValueBase*)myVal);
            // KeepAlive keeps the wrapper reachable until the native call returns, so the garbage
            // collector cannot treat it as dead while myVal is still in use.
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AutoRefresh()
        {
            bool result = Module1.apy((ValueBase*)myVal);
            GC.KeepAlive(this);
            return result;
        }

        public void AutoRefresh([MarshalAs(UnmanagedType.U1)] bool newState)
        {
            Module1.apy((ValueBase*)myVal, newState);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsVolatile()
        {
            bool result = Module1.apz((ValueBase*)myVal);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The caller owns the storage behind s and must keep it valid for the call; the same
        /// pointer is returned so the call can be used inline.
        /// </summary>
        public _mnAppConfigReg* op_Implicit(_mnAppConfigReg* s)
        {
            Module1.bdh(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public _mnAppConfigReg* op_Assign(_mnAppConfigReg* newValue)
        {
            // Returns whatever Module1.atr gives back, not newValue itself; Value, by contrast,
            // returns nothing.
            _mnAppConfigReg* result = Module1.atr(myVal, newValue);
            GC.KeepAlive(this);
            return result;
        }

        public void Value(_mnAppConfigReg* newValue)
        {
            Module1.bsq(myVal, newValue);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Makes the same Module1.bdh call as op_Implicit, so both give the same result for the
        /// same buffer.
        /// </summary>
        public _mnAppConfigReg* bst(_mnAppConfigReg* s)
        {
            Module1.bdh(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public void Clear(_mnAppConfigReg* mask)
        {
            Module1.bdf(myVal, mask);
            GC.KeepAlive(this);
        }

        public _mnAppConfigReg* Last(_mnAppConfigReg* s)
        {
            Module1.ato(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public void Set(_mnAppConfigReg* mask)
        {
            Module1.bdg(myVal, mask);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach Cleanup; the disposing branch goes through Destroy first.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize runs only after Cleanup has been reached, so the runtime does not
            // finalize an object that was already disposed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
