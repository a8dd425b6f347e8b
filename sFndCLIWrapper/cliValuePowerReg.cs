/*
 * Wraps a native ValuePowerReg pointer and forwards each member to a Module1 function, calling
 * GC.KeepAlive after each so the wrapper outlives the native call. Read methods fill a
 * caller-supplied _mnPowerReg buffer and return that pointer. Unlike the other register wrappers
 * here, it has no Set method, and Clear takes no mask. TestAndClear instead pairs a mask with an
 * output buffer.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using sFnd;

namespace sFndCLIWrapper
{
    public unsafe partial class cliValuePowerReg : IDisposable
    {
        /// <summary>
        /// Native value held by this wrapper and released through Dispose; its constructor is in the
        /// other part of this class.
        /// </summary>
        private ValuePowerReg* myVal;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either branch ends in Cleanup; disposing goes through Destroy first.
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
            // SuppressFinalize keeps the runtime from finalizing an already disposed object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void Destroy()
        {
            Cleanup();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists()
        {
            bool result = Module1.apx((ValueBase*)myVal);
            // KeepAlive holds the wrapper reachable until the call has returned.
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

        public _mnPowerReg* op_Implicit(_mnPowerReg* s)
        {
            Module1.bdu(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public _mnPowerReg* Value(_mnPowerReg* s)
        {
            // Makes the same Module1.bdu call as op_Implicit, so Value(s) and op_Implicit(s) are
            // interchangeable.
            Module1.bdu(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public void Clear()
        {
            // Passes only myVal, with no mask.
            Module1.bdt(myVal);
            GC.KeepAlive(this);
        }

        public _mnPowerReg* Last(_mnPowerReg* s)
        {
            Module1.atc(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool TestAndClear(_mnPowerReg* mask, _mnPowerReg* result)
        {
            // The caller owns both mask and result; the bool returned is the one Module1.bds
            // gives, and result is passed on to it as is.
            bool result2 = Module1.bds(myVal, mask, result);
            GC.KeepAlive(this);
            return result2;
        }
    }
}
