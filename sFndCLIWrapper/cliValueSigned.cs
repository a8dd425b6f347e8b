namespace sFndCLIWrapper
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for CPP struct ValueSigned
    /// </summary>
    public partial class cliValueSigned : IDisposable
    {
        /// <summary>
        /// Managed Constructor
        /// </summary>
        /// <param name="val">Pointer to ValueSigned</param>
        public unsafe cliValueSigned(sFnd.ValueSigned* val)
        {
            // The native object is built in a fresh 48-byte block from the given pointer. If that
            // allocation returns null, myVal stays null and every later call passes a null pointer
            // to native code.
            sFnd.ValueSigned* mem = (sFnd.ValueSigned*)(Module1.@new(48ul));
            this.myVal = mem != null ? Module1.arp(mem, val) : null;
        }


        /// <summary>
        /// FIT dispose pattern
        /// </summary>
        private void Destroy()
        {
            // Disposing only delegates here; Cleanup releases the native block
            // allocated in the constructor.
            this.Cleanup();
        }

        /// <summary>
        /// See if the ClearCore registers have been read
        /// </summary>
        /// <returns>true if the registers have been read at least once</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe System.Boolean Exists() 
        {
            // The native value is reached through its base-class pointer, so the refresh and
            // volatility queries are shared by all value wrappers.
            System.Boolean __unmanagedResult = Module1.apx(((sFnd.ValueBase*)(this.myVal)));
            // Keeps this wrapper reachable until the native call has returned, so a finalizer
            // cannot run while myVal is still in use.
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
        /// Function to return access to the current value
        /// If the object is not valid, call readRegsiter to reading the latest value
        /// Only failure is if readRegister cannot get data or if nonVolatileValue is true,
        /// and the value has never been read
        /// </summary>
        /// <returns>Returns the current value of the object</returns>
        public unsafe System.Int32 Value() 
        {
            // Passing false asks for the value without forcing the non-volatile read; the overload
            // below lets the caller choose.
            System.Int32 __unmanagedResult = Module1.bdo(this.myVal, false);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to return access to the current value
        /// If the object is not valid, call readRegsiter to reading the latest value
        /// Only failure is if readRegister cannot get data or if nonVolatileValue is true,
        /// and the value has never been read
        /// </summary>
        /// <returns>Returns the current value of the object</returns>
        public unsafe System.Int32 Value([MarshalAsAttribute(UnmanagedType.U1)] System.Boolean getNonVolatile) 
        {
            System.Int32 __unmanagedResult = Module1.bdo(this.myVal, getNonVolatile);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to set the current value
        /// </summary>
        /// <param name="newValue">The new value to set the object to</param>
        public unsafe void Value(System.Int32 newValue) 
        {
            // The write goes through the same native entry as the two-argument overload, with the
            // volatility state left as it is.
            Module1.bdo(this.myVal, newValue, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Function to set the current value
        /// Setting makeNonVolatile to false will cause the object to do an immediate
        /// write then force the object to be a non volatile value
        /// If not false, the peeked state of the object remains unchanged
        /// </summary>
        /// <param name="newValue">The new value to set the object to</param>
        /// <param name="makeNonVolatile">Makes the object non volatile upon this write,
        /// causing the object to do an immediate write</param>
        public unsafe void Value(
            System.Int32 newValue, 
            [MarshalAsAttribute(UnmanagedType.U1)] System.Boolean makeNonVolatile) 
        {
            Module1.bdo(this.myVal, newValue, makeNonVolatile);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Function to set the value
        /// </summary>
        /// <param name="newValue">The new value to set the object to. See definition
        /// of implicit operator for the data types that are converted to a double</param>
        /// <returns>The new value to set the object to. See definition
        /// of implicit operator for the data types that are converted to a double</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Assign(System.Int32 newValue) 
        {
            // The returned number comes from the native assignment, not from newValue, so it
            // reflects whatever the native side stored.
            System.Int32 __unmanagedResult = Module1.arq(this.myVal, newValue);
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to convert the object to a double type. Gets the value from object
        /// NOTE: This is an auto-refreshing object
        /// </summary>
        /// <param name="value">The object to convert</param>
        /// <returns>The value of the object as a double type</returns>
        public static unsafe implicit operator System.Double(cliValueSigned value) 
        {
            // Reads through the native value, so with auto refresh enabled each conversion can
            // trigger a fresh register read.
            System.Double __unmanagedResult = Module1.bdl(value.myVal);
            GC.KeepAlive(value);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to convert the object to an Int32. Gets the value from object
        /// </summary>
        /// <param name="value">The object to convert</param>
        /// <returns>The value of the object as an int type</returns>
        public static unsafe implicit operator System.Int32(cliValueSigned value) 
        {
            System.Int32 __unmanagedResult = Module1.bdm(value.myVal);
            GC.KeepAlive(value);
            return __unmanagedResult;
        }

        /// <summary>
        /// Function to convert the object to a uint type. Gets the value from object
        /// </summary>
        /// <param name="value">The object to convert</param>
        /// <returns>The value of the object as an UInt32 type</returns>
        public static unsafe implicit operator System.UInt32(cliValueSigned value) 
        {
            // The native side does the unsigned conversion, so a negative register value gives its
            // two's-complement bit pattern, for example -1 becomes 4294967295.
            System.UInt32 __unmanagedResult = Module1.bdn(value.myVal);
            GC.KeepAlive(value);
            return __unmanagedResult;
        }

        /// <summary>
        /// Bitwise or of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Bitwise or of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseOr(System.UInt32 arg) 
        {
            // The uint argument is reinterpreted, not range-checked; 0x80000000 becomes
            // int.MinValue with the same bits, so the OR sets exactly those bits.
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) | ((System.Int32)(arg)))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Bitwise or of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Bitwise or of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseOr(System.Int32 arg) 
        {
            // Each operator reads the current value fresh through the native call and does not
            // store the result; only the op_*Assignment forms write back.
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) | arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Bitwise and of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Bitwise and of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseAnd(System.UInt32 arg) 
        {
            // Same bit reinterpretation as the uint OR: masking with 0xFFFF0000 keeps the upper 16
            // bits of the signed value.
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) & ((System.Int32)(arg)))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Bitwise and of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Bitwise and of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseAnd(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) & arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Bitwise exclusive or of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Bitwise exclusive or of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_ExclusiveOr(System.UInt32 arg) 
        {
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) ^ ((System.Int32)(arg)))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Bitwise exclusive or of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Bitwise exclusive or of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_ExclusiveOr(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) ^ arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Addition of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Addition of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Double op_Addition(
            System.Double arg) 
        {
            // The int value is widened to double before adding, so there is no integer overflow
            // here: int.MaxValue + 1.0 gives 2147483648.0.
            System.Double __unmanagedResult = ((System.Double)((Module1.bdm(this.myVal) + arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Addition of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Addition of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Addition(System.UInt32 arg) 
        {
            // Integer arithmetic is unchecked by default, so overflow wraps: int.MaxValue + 1u
            // gives int.MinValue.
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) + ((System.Int32)(arg)))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Addition of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Addition of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Addition(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) + arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Subtraction of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Subtraction of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Double op_Subtraction(
            System.Double arg) 
        {
            // The result is computed in double precision, so 5 - 0.5 gives 4.5, not a truncated
            // integer.
            System.Double __unmanagedResult = ((System.Double)((Module1.bdm(this.myVal) - arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Subtraction of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Subtraction of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Subtraction(System.UInt32 arg) 
        {
            // The uint argument becomes signed first, so 4294967295u acts as -1 and 10 -
            // 4294967295u gives 11.
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) - ((System.Int32)(arg)))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Subtraction of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Subtraction of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Subtraction(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) - arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Multiplication of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Multiplication of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Double op_Multiply(
            System.Double arg) 
        {
            // There is no rounding back to int here; 3 * 0.5 returns 1.5.
            System.Double __unmanagedResult = ((System.Double)((Module1.bdm(this.myVal) * arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Multiplication of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Multiplication of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Multiply(System.UInt32 arg) 
        {
            // Wraps on overflow: 65536 * 65536u gives 0 in 32-bit arithmetic.
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) * ((System.Int32)(arg)))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Multiplication of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Multiplication of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Multiply(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) * arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Division of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Division of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Double op_Division(
            System.Double arg) 
        {
            // Double division by zero gives infinity or NaN rather than throwing; 0 / 0.0 is NaN.
            System.Double __unmanagedResult = ((System.Double)((Module1.bdm(this.myVal) / arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Division of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Division of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Division(System.UInt32 arg) 
        {
            // The register value is reinterpreted as unsigned before dividing, so a value of -2 is
            // treated as 4294967294; divided by 2u that gives 2147483647. A zero divisor throws
            // DivideByZeroException.
            System.Int32 __unmanagedResult = ((System.Int32)((((System.UInt32)(Module1.bdm(this.myVal))) / arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Division of nonvolatile value with input data
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Division of nonvolatile value with input data</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_Division(System.Int32 arg) 
        {
            // Integer division truncates toward zero (-7 / 2 gives -3) and throws
            // DivideByZeroException when arg is 0.
            System.Int32 __unmanagedResult = ((System.Int32)((Module1.bdm(this.myVal) / arg)));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place bitwise or of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseOrAssignment(System.UInt32 arg) 
        {
            // The native operator computes the combined value, and the cast result is written back
            // through the native assignment. The value returned is what that assignment reports.
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.aqz(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place bitwise or of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseOrAssignment(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.aqz(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place bitwise and of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseAndAssignment(System.UInt32 arg) 
        {
            // Read, combine and write back are separate native calls, so a concurrent register
            // change between them can be overwritten.
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.ara(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place bitwise and of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_BitwiseAndAssignment(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.ara(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place bitwise exclusive or of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_ExclusiveOrAssignment(System.UInt32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arb(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place bitwise exclusive of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_ExclusiveOrAssignment(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arb(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place addition of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_AdditionAssignment(System.Double arg) 
        {
            // If the native sum is fractional, the cast to Int32 drops the fraction toward zero
            // before the write: 7 + 0.9 stores 7.
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arc(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place addition of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_AdditionAssignment(System.UInt32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arc(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place addition of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_AdditionAssignment(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arc(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place subtraction of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_SubtractionAssignment(System.Double arg) 
        {
            // Any fraction is truncated toward zero before storing, so 0 - 0.5 stores 0, not -1.
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.ard(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place subtraction of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_SubtractionAssignment(System.UInt32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.ard(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place subtraction of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_SubtractionAssignment(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.ard(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place multiplication of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_MultiplicationAssignment(
            System.Double arg) 
        {
            // The product is truncated to an integer before being stored: 3 *= 0.5 stores 1.
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.are(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place multiplication of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_MultiplicationAssignment(System.UInt32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.are(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place multiplication of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_MultiplicationAssignment(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.are(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place division of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_DivisionAssignment(
            System.Double arg) 
        {
            // Fractional quotients are truncated toward zero before the write: 7 /= 2.0 stores 3.
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arf(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place division of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_DivisionAssignment(System.UInt32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arf(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// In place division of nonvolatile value with input data
        /// Result is stored in internal nonvolatile value
        /// </summary>
        /// <param name="arg">Data to act on</param>
        /// <returns>Returns internal nonvolatile value after operation</returns>
        [SpecialNameAttribute()]
        public unsafe System.Int32 op_DivisionAssignment(System.Int32 arg) 
        {
            System.Int32 __unmanagedResult = Module1.arq(
                    this.myVal, 
                    ((System.Int32)(Module1.arf(this.myVal, arg))));
            GC.KeepAlive(this);
            return __unmanagedResult;
        }

        /// <summary>
        /// Pointer to ValueSigned
        /// </summary>
        private unsafe sFnd.ValueSigned* myVal;
        /// <summary>
        /// This attribute lets corrupted-state exceptions raised during native cleanup reach
        /// managed handlers instead of bypassing them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] System.Boolean disposing)
        {
            // Both branches end in the same call, so explicit disposal and finalizer-driven
            // disposal behave the same.
            if (disposing) {
                this.Destroy();
            }
            else {
                this.Cleanup();
            }
        }

        public void Dispose()
        {
            // Suppressing finalization after the explicit dispose stops the cleanup from running a
            // second time on the finalizer thread.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

}
