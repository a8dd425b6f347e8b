/*
 * Wraps a native ValueOutReg by asking Module1.@new for 48 bytes and passing that memory and the
 * given pointer to Module1.atk, whose result becomes myVal. Every member passes myVal to a Module1
 * function, then calls GC.KeepAlive so the wrapper lives through the call. Reads take a
 * caller-owned _mnOutReg buffer and return the same pointer, while writes take a value or mask
 * pointer. Disposal reaches Cleanup with either flag.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using sFnd;

namespace sFndCLIWrapper
{
    public unsafe partial class cliValueOutReg : IDisposable
    {
        private ValueOutReg* myVal;

        public cliValueOutReg(ValueOutReg* val)
        {
            // When the allocation returns null, myVal is null and is handed to Module1 as null
            // from then on.
            ValueOutReg* ptr = (ValueOutReg*)Module1.@new(48uL);
            myVal = ptr != null ? Module1.atk(ptr, val) : null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists()
        {
            bool result = Module1.apx((ValueBase*)myVal);
            // KeepAlive keeps the wrapper reachable until Module1 returns.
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

        public _mnOutReg* op_Implicit(_mnOutReg* s)
        {
            // The caller supplies and owns s, which is returned unchanged for inline use.
            Module1.bef(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public _mnOutReg* op_Assign(_mnOutReg* newValue)
        {
            // Returns Module1.atl's result, unlike Value, which returns nothing.
            _mnOutReg* result = Module1.atl(myVal, newValue);
            GC.KeepAlive(this);
            return result;
        }

        public void Value(_mnOutReg* newValue)
        {
            Module1.bss(myVal, newValue);
            GC.KeepAlive(this);
        }

        public _mnOutReg* bsv(_mnOutReg* s)
        {
            // The same Module1.bef call as op_Implicit.
            Module1.bef(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public void Clear(_mnOutReg* mask)
        {
            Module1.bed(myVal, mask);
            GC.KeepAlive(this);
        }

        public _mnOutReg* Last(_mnOutReg* s)
        {
            // Reads through Module1.ati, a different function from op_Implicit, into the caller's
            // buffer.
            Module1.ati(myVal, s);
            GC.KeepAlive(this);
            return s;
        }

        public void Set(_mnOutReg* mask)
        {
            Module1.bee(myVal, mask);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Cleanup is reached in both branches; only disposing goes through Destroy.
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
            // SuppressFinalize follows Dispose(true) so no finalization runs after disposal.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void Destroy()
        {
            Cleanup();
        }
    }
}
