/*
 * Wraps a native ValueHwConfigReg by asking Module1.@new for 96 bytes and passing that memory and
 * the given pointer to Module1.atw, whose result becomes myVal. Every member forwards myVal to a
 * Module1 function and then calls GC.KeepAlive. Read methods fill a caller-supplied _mnHwConfigReg
 * buffer and return that same pointer, while Set and Clear take a mask pointer. Dispose with
 * either flag ends in Cleanup.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using sFnd;

namespace sFndCLIWrapper
{
    public unsafe partial class cliValueHwConfigReg : IDisposable
    {
        private ValueHwConfigReg* myVal;

        public cliValueHwConfigReg(ValueHwConfigReg* val)
        {
            // A null allocation leaves myVal null, and that null then reaches every later Module1
            // call.
            ValueHwConfigReg* ptr = (ValueHwConfigReg*)Module1.@new(96uL);
            myVal = ptr != null ? Module1.atw(ptr, val) : null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists()
        {
            bool result = Module1.apx((ValueBase*)myVal);
            // KeepAlive stops the garbage collector from treating the wrapper as dead before the
            // native call finishes with myVal.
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
        /// s must point to storage owned by the caller; it comes back unchanged as the return
        /// value.
        /// </summary>
        public _mnHwConfigReg* op_Implicit(_mnHwConfigReg* s)
        {
            Module1.bsr(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public _mnHwConfigReg* op_Assign(_mnHwConfigReg* newValue)
        {
            // The return value comes from Module1.atx, not from newValue.
            _mnHwConfigReg* result = Module1.atx(myVal, newValue);
            GC.KeepAlive(this);
            return result;
        }

        public void Value(_mnHwConfigReg* newValue)
        {
            Module1.bdr(myVal, newValue);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Makes the same Module1.bsr call as op_Implicit, so the two are interchangeable.
        /// </summary>
        public _mnHwConfigReg* bsu(_mnHwConfigReg* s)
        {
            Module1.bsr(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public void Clear(_mnHwConfigReg* mask)
        {
            Module1.bdp(myVal, mask);
            GC.KeepAlive(this);
        }

        public _mnHwConfigReg* Last(_mnHwConfigReg* s)
        {
            // Reads through Module1.atu, a different call from op_Implicit and bsu, into the
            // caller's buffer.
            Module1.atu(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public void Set(_mnHwConfigReg* mask)
        {
            Module1.bdq(myVal, mask);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in Cleanup; disposing adds the Destroy step.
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
            // SuppressFinalize keeps the runtime from finalizing an already disposed wrapper.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void Destroy()
        {
            Cleanup();
        }
    }
}
