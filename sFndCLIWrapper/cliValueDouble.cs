/*
 * Wraps a native ValueDouble by asking Module1.@new for 64 bytes and passing that memory and the
 * given pointer to Module1.aqv, whose result becomes myVal. Reads, writes and conversions each
 * forward myVal to their own Module1 function, with GC.KeepAlive after every call. The Value
 * overloads all go through Module1.bec, and each overload without a flag passes false for it.
 * Disposal follows the same Destroy and Cleanup path as the other value wrappers.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using sFnd;

namespace sFndCLIWrapper
{
    public unsafe partial class cliValueDouble : IDisposable
    {
        private ValueDouble* myVal;

        public cliValueDouble(ValueDouble* val)
        {
            // If the allocation returns null, myVal stays null and is passed as null to every
            // later Module1 call.
            ValueDouble* ptr = (ValueDouble*)Module1.@new(64uL);
            myVal = ptr != null ? Module1.aqv(ptr, val) : null;
        }

        private void Destroy()
        {
            Cleanup();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists()
        {
            bool result = Module1.apx((ValueBase*)myVal);
            // KeepAlive holds the wrapper reachable until the native call has returned.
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

        public double op_Assign(double newValue)
        {
            // Returns Module1.aqw's result rather than echoing newValue.
            double result = Module1.aqw(myVal, newValue);
            GC.KeepAlive(this);
            return result;
        }

        public double op_Implicit()
        {
            double result = Module1.bdz(myVal);
            GC.KeepAlive(this);
            return result;
        }

        public int ToInt32()
        {
            // The conversion is done entirely by Module1.bea, not by casting the double from
            // op_Implicit in managed code.
            int result = Module1.bea(myVal);
            GC.KeepAlive(this);
            return result;
        }

        public uint ToUInt32()
        {
            // Uses its own function, Module1.beb, so its result need not match a managed cast of
            // the double value.
            uint result = Module1.beb(myVal);
            GC.KeepAlive(this);
            return result;
        }

        public double Value()
        {
            // Passing false makes Value() the same call as Value(false).
            double result = Module1.bec(myVal, false);
            GC.KeepAlive(this);
            return result;
        }

        public double Value([MarshalAs(UnmanagedType.U1)] bool getNonVolatile)
        {
            double result = Module1.bec(myVal, getNonVolatile);
            GC.KeepAlive(this);
            return result;
        }

        public void Value(double newValue)
        {
            // false for makeNonVolatile, so this matches Value(newValue, false).
            Module1.bec(myVal, newValue, false);
            GC.KeepAlive(this);
        }

        public void Value(double newValue, [MarshalAs(UnmanagedType.U1)] bool makeNonVolatile)
        {
            Module1.bec(myVal, newValue, makeNonVolatile);
            GC.KeepAlive(this);
        }

        public void Value(int newValue)
        {
            // The int is passed to bec unchanged instead of being widened to double here, so the
            // int form of bec is the one called.
            Module1.bec(myVal, newValue, false);
            GC.KeepAlive(this);
        }

        public void Value(int newValue, [MarshalAs(UnmanagedType.U1)] bool makeNonVolatile)
        {
            Module1.bec(myVal, newValue, makeNonVolatile);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Both branches end in Cleanup; only the disposing branch goes through Destroy.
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
            // Called after Dispose(true) so the runtime skips finalizing an object that is already
            // disposed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
