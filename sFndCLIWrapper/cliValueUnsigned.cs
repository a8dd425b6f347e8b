using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

public partial class cliValueUnsigned
    : IDisposable
{
    /// <summary>
    /// Native object this wrapper owns; it lives in memory from the native allocator and is null
    /// when that allocation failed.
    /// </summary>
    unsafe private sFnd.ValueUnsigned* myVal;


    //copy-constructs a ValueUnsigned from val in the given memory
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern IntPtr cliValueUnsigned__new__0x10006050(IntPtr place, IntPtr val);


    /// <summary>
    /// Native global operator new for a size in bytes; it returns raw memory that the copy
    /// constructor then fills in place.
    /// </summary>
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern IntPtr global_new_size_0x10018550(UInt64 typeSize);


    /// <summary>
    /// Initializes a new instance of the <see cref="cliValueUnsigned"/> class.
    /// </summary>
    /// <param name="val">The value.</param>
    unsafe public cliValueUnsigned(sFnd.ValueUnsigned* val)
    {
        // A fixed 48 bytes is reserved for the native value, so it must be at least the size of
        // the native type or the copy constructor writes past the block.
        void* mem = (void*)global_new_size_0x10018550(48);
        // When the allocation returns null the pointer stays null and no copy is made, so every
        // later call passes a null native pointer.
        myVal = mem != null ?
                (sFnd.ValueUnsigned*)cliValueUnsigned__new__0x10006050((IntPtr)mem, (IntPtr)val) :
                null;
    }//cliValueUnsigned

    /// <summary>
    /// Dispose(true) goes through here so both dispose paths share the single Cleanup routine.
    /// </summary>
    private void Destroy()
    {
        // Cleanup is declared in another part of this partial class.
        Cleanup();
    }//Destroy


    //bool myVal->Exists()
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern byte cliValueUnsigned_Exists_0x1000a900(IntPtr this_);

    /// <summary>
    /// Exists
    /// </summary>
    /// <returns>System.Boolean.</returns>
    public bool Exists(
        )
    {
        unsafe
        {
            bool ret;

            // The native bool comes back as one byte, and any nonzero byte counts as true.
            ret = (cliValueUnsigned_Exists_0x1000a900((IntPtr)myVal) != (byte)0);
            // Keeps this wrapper reachable until the native call returns, so a finalizer cannot
            // run while myVal is in use.
            GC.KeepAlive(this);
            return ret;
        }
    }//Exists



    //bool myVal->AutoRefresh()
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern byte cliValueUnsigned_AutoRefresh_0x1000c9d0(IntPtr this_);
    //void myVal->AutoRefresh(bool)
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern void cliValueUnsigned_AutoRefresh_0x1000de10(IntPtr this_, byte newState);

    /// <summary>
    /// AutoRefresh
    /// </summary>
    /// <returns>System.Boolean.</returns>
    public bool AutoRefresh(
        )
    {
        unsafe
        {
            bool ret;

            // The getter and setter overloads bind to two different native entry points.
            ret = (cliValueUnsigned_AutoRefresh_0x1000c9d0((IntPtr)myVal) != (byte)0);
            GC.KeepAlive(this);
            return ret;
        }
    }//AutoRefresh
    /// <summary>
    /// AutoRefresh
    /// </summary>
    /// <param name="newState">if set to <c>true</c> [new state].</param>
    public void AutoRefresh(
        [MarshalAs(UnmanagedType.U1)] bool newState
        )
    {
        unsafe
        {
            // The bool is passed as one byte, 1 or 0, to match the native signature.
            cliValueUnsigned_AutoRefresh_0x1000de10((IntPtr)myVal, newState ? (byte)1 : (byte)0);
            GC.KeepAlive(this);
        }
    }//AutoRefresh
    //bool myVal->IsVolatile()
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern byte cliValueUnsigned_IsVolatile_0x1000ba90(IntPtr this_);

    /// <summary>
    /// IsVolatile
    /// </summary>
    /// <returns>System.Boolean.</returns>
    public bool IsVolatile(
        )
    {
        unsafe
        {
            bool ret;

            ret = (cliValueUnsigned_IsVolatile_0x1000ba90((IntPtr)myVal) != (byte)0);
            GC.KeepAlive(this);
            return ret;
        }
    }//IsVolatile


    //unsigned int myVal->Value()
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern uint cliValueUnsigned_Value_0x1000e430(IntPtr this_, byte getNonVolatile);
    //void myVal->Value(unsigned int)
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern void cliValueUnsigned_Value_0x1000a640(IntPtr this_, uint newValue, byte makeNonVolatile);

    /// <summary>
    /// Values
    /// </summary>
    /// <returns>System.UInt32.</returns>
    public UInt32 Value(
        )
    {
        unsafe
        {
            uint ret;

            // Passing 0 reads the plain value, the same as calling Value(false).
            ret = cliValueUnsigned_Value_0x1000e430((IntPtr)myVal, 0);
            GC.KeepAlive(this);
            return ret;
        }
    }//Value
    /// <summary>
    /// Values
    /// </summary>
    /// <param name="getNonVolatile">if set to <c>true</c> [get non volatile].</param>
    /// <returns>System.UInt32.</returns>
    public UInt32 Value(
        [MarshalAs(UnmanagedType.U1)] bool getNonVolatile
        )
    {
        unsafe
        {
            uint ret;

            ret = cliValueUnsigned_Value_0x1000e430((IntPtr)myVal, getNonVolatile ? (byte)1 : (byte)0);
            GC.KeepAlive(this);
            return ret;
        }
    }//Value
    /// <summary>
    /// Values
    /// </summary>
    /// <param name="newValue">The new value.</param>
    public void Value(
        UInt32 newValue
        )
    {
        unsafe
        {
            // Passing 0 writes without asking for a non-volatile store, the same as
            // Value(newValue, false).
            cliValueUnsigned_Value_0x1000a640((IntPtr)myVal, newValue, 0);
            GC.KeepAlive(this);
        }
    }//Value
    /// <summary>
    /// Values
    /// </summary>
    /// <param name="newValue">The new value.</param>
    /// <param name="makeNonVolatile">if set to <c>true</c> [make non volatile].</param>
    public void Value(
        UInt32 newValue,
        [MarshalAs(UnmanagedType.U1)] bool makeNonVolatile
        )
    {
        unsafe
        {
            cliValueUnsigned_Value_0x1000a640((IntPtr)myVal, newValue, makeNonVolatile ? (byte)1 : (byte)0);
            GC.KeepAlive(this);
        }
    }//Value


    //operator double
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern double cliValueUnsigned_op_Double_0x10011a90(IntPtr this_);
    //operator unsigned int
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern uint cliValueUnsigned_op_UnsignedInt_0x1000f940(IntPtr this_);

    /// <summary>
    /// Implements the operator implicit.
    /// </summary>
    /// <param name="a">a.</param>
    /// <returns>The result of the operator.</returns>
    public static implicit operator double(
        cliValueUnsigned a
        )
    {
        unsafe
        {
            double ret;

            // Reads through the native double conversion, not by widening the unsigned result.
            ret = cliValueUnsigned_op_Double_0x10011a90((IntPtr)a.myVal);
            GC.KeepAlive(a);
            return ret;
        }
    }//op_Implicit
    /// <summary>
    /// Implements the operator implicit.
    /// </summary>
    /// <param name="a">a.</param>
    /// <returns>The result of the operator.</returns>
    public static implicit operator UInt32(
        cliValueUnsigned a
        )
    {
        unsafe
        {
            uint ret;

            // A null operand throws NullReferenceException before the native call is made.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)a.myVal);
            GC.KeepAlive(a);
            return ret;
        }
    }//op_Implicit

    //operator unsigned int=(unsigned int)
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern uint cliValueUnsigned_op_Assign_0x10011ac0(IntPtr this_, uint newValue);


    /// <summary>
    /// Implements the operator =.
    /// </summary>
    /// <param name="newValue">The new value.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Assign(
        UInt32 newValue
        )
    {
        unsafe
        {
            uint ret;

            // Returns what the native assignment returns, and every compound-assignment method
            // passes its result through here.
            ret = cliValueUnsigned_op_Assign_0x10011ac0((IntPtr)myVal, newValue);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Assign

    /// <summary>
    /// Implements the operator bitwiseor.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseOr(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // The cast through int keeps the same bit pattern, so OR with a uint gives a plain
            // 32-bit result.
            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) | arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseOr
    /// <summary>
    /// Implements the operator bitwiseor.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseOr(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // A negative Int32 sign-extends in the OR, so for example -1 gives 0xFFFFFFFF.
            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) | arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseOr

    /// <summary>
    /// Implements the operator bitwiseand.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseAnd(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // AND is done bit for bit on the 32-bit pattern, with the sign kept for Int32
            // arguments.
            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) & arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseAnd
    /// <summary>
    /// Implements the operator bitwiseand.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseAnd(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) & arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseAnd

    /// <summary>
    /// Implements the operator exclusiveor.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_ExclusiveOr(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) ^ arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_ExclusiveOr
    /// <summary>
    /// Implements the operator exclusiveor.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_ExclusiveOr(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) ^ arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_ExclusiveOr

    /// <summary>
    /// Implements the operator +.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public double op_Addition(
        Double arg
        )
    {
        unsafe
        {
            double ret;

            // The uint widens to double, so the sum does not wrap.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) + arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Addition

    /// <summary>
    /// Implements the operator +.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Addition(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // uint addition wraps modulo 2^32 in an unchecked context, so 0xFFFFFFFF + 1 gives 0.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) + arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Addition
    /// <summary>
    /// Implements the operator +.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Addition(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // The value goes through int, so a negative arg subtracts: 10 + (-3) gives 7.
            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) + arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Addition

    /// <summary>
    /// Implements the operator -.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public double op_Subtraction(
        Double arg
        )
    {
        unsafe
        {
            double ret;

            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) - arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Subtraction

    /// <summary>
    /// Implements the operator -.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Subtraction(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // Unsigned subtraction wraps, so 3 - 5 gives 4294967294.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) - arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Subtraction
    /// <summary>
    /// Implements the operator -.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Subtraction(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // With an int cast, 3 - 5 gives -2, and the cast back to uint gives 4294967294.
            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) - arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Subtraction

    /// <summary>
    /// Implements the operator *.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public double op_Multiply(
        Double arg
        )
    {
        unsafe
        {
            double ret;

            // The double product keeps its fraction, for example 3 * 0.5 gives 1.5.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) * arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Multiply

    /// <summary>
    /// Implements the operator *.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Multiply(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) * arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Multiply
    /// <summary>
    /// Implements the operator *.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Multiply(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // The product wraps at 32 bits in either signed or unsigned form.
            ret = (uint)((int)cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) * arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Multiply

    /// <summary>
    /// Implements the operator /.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public double op_Division(
        Double arg
        )
    {
        unsafe
        {
            double ret;

            // Dividing by 0.0 gives infinity or NaN and does not throw.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) / arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Division

    /// <summary>
    /// Implements the operator /.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Division(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // An integer divisor of 0 throws DivideByZeroException.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) / arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Division
    /// <summary>
    /// Implements the operator /.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_Division(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // The divisor is cast to uint, so -1 becomes 4294967295 and almost every result is 0;
            // a divisor of 0 throws.
            ret = cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) / (uint)arg;
            GC.KeepAlive(this);
            return ret;
        }
    }//op_Division

    /// <summary>
    /// Implements the operator bitwiseorassignment.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseOrAssignment(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // This is read, modify and write back in two separate native calls, so it is not
            // atomic against other writers.
            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) | arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseOrAssignment
    /// <summary>
    /// Implements the operator bitwiseorassignment.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseOrAssignment(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // The Int32 is reinterpreted as uint before the OR, so -1 sets all bits.
            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) | (UInt32)arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseOrAssignment

    /// <summary>
    /// Implements the operator bitwiseandassignment.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseAndAssignment(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) & arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseAndAssignment
    /// <summary>
    /// Implements the operator bitwiseandassignment.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_BitwiseAndAssignment(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) & (UInt32)arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_BitwiseAndAssignment

    /// <summary>
    /// Implements the operator exclusiveorassignment.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_ExclusiveOrAssignment(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) ^ arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_ExclusiveOrAssignment
    /// <summary>
    /// Implements the operator exclusiveorassignment.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_ExclusiveOrAssignment(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) ^ (UInt32)arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_ExclusiveOrAssignment

    /// <summary>
    /// Implements the operator +=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_AdditionAssignment(
        Double arg
        )
    {
        unsafe
        {
            uint ret;

            // The double sum is cast to uint; for example 5 + 0.7 = 5.7 stores 5, since the
            // fraction is truncated.
            ret = op_Assign((UInt32)(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) + arg));
            GC.KeepAlive(this);
            return ret;
        }
    }//op_AdditionAssignment
    /// <summary>
    /// Implements the operator +=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_AdditionAssignment(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) + arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_AdditionAssignment
    /// <summary>
    /// Implements the operator +=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_AdditionAssignment(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // Adding (uint)(-1) wraps, so a negative arg works as a subtraction: 10 + (-1) stores
            // 9.
            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) + (UInt32)arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_AdditionAssignment

    /// <summary>
    /// Implements the operator -=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_SubtractionAssignment(
        Double arg
        )
    {
        unsafe
        {
            uint ret;

            // When the double result is negative, the conversion to uint is unspecified in an
            // unchecked context.
            ret = op_Assign((UInt32)(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) - arg));
            GC.KeepAlive(this);
            return ret;
        }
    }//op_SubtractionAssignment
    /// <summary>
    /// Implements the operator -=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_SubtractionAssignment(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // A result below zero wraps before it is stored, so 0 - 1 stores 4294967295.
            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) - arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_SubtractionAssignment
    /// <summary>
    /// Implements the operator -=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_SubtractionAssignment(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) - (UInt32)arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_SubtractionAssignment

    /// <summary>
    /// Implements the operator *=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_MultiplicationAssignment(
        Double arg
        )
    {
        unsafe
        {
            uint ret;

            // The fraction is truncated before storing, so 7 * 0.5 = 3.5 stores 3.
            ret = op_Assign((UInt32)(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) * arg));
            GC.KeepAlive(this);
            return ret;
        }
    }//op_MultiplicationAssignment
    /// <summary>
    /// Implements the operator *=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_MultiplicationAssignment(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) * arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_MultiplicationAssignment
    /// <summary>
    /// Implements the operator *=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_MultiplicationAssignment(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) * (UInt32)arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_MultiplicationAssignment

    /// <summary>
    /// Implements the operator /=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_DivisionAssignment(
        Double arg
        )
    {
        unsafe
        {
            uint ret;

            // Division by 0.0 gives infinity, and its conversion to uint is unspecified.
            ret = op_Assign((UInt32)(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) / arg));
            GC.KeepAlive(this);
            return ret;
        }
    }//op_DivisionAssignment
    /// <summary>
    /// Implements the operator /=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_DivisionAssignment(
        UInt32 arg
        )
    {
        unsafe
        {
            uint ret;

            // A divisor of 0 throws before op_Assign, so the stored value does not change.
            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) / arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_DivisionAssignment
    /// <summary>
    /// Implements the operator /=.
    /// </summary>
    /// <param name="arg">The arg.</param>
    /// <returns>The result of the operator.</returns>
    [SpecialName()]
    public UInt32 op_DivisionAssignment(
        Int32 arg
        )
    {
        unsafe
        {
            uint ret;

            // Negative divisors become large unsigned values, so for example -2 divides by
            // 4294967294.
            ret = op_Assign(cliValueUnsigned_op_UnsignedInt_0x1000f940((IntPtr)myVal) / (UInt32)arg);
            GC.KeepAlive(this);
            return ret;
        }
    }//op_DivisionAssignment

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        //Calling Dispose directly, disposing equals true
        if (disposing)
        {
            // Both branches end up in Cleanup, so disposing and finalizing release the same
            // resources.
            Destroy();
        }
        else
        {
            Cleanup();
        }
    }//Dispose

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// https://learn.microsoft.com/en-us/dotnet/api/system.idisposable.dispose?view=net-8.0
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        // Suppresses finalization once cleanup is done so the native value is not released twice.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }//Dispose
}
