using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// A snapshot of the address and node index, read once when the wrapper is constructed.
/// </summary>
public class cliIInfoEx
    : IDisposable
{
    unsafe private sFnd.IInfoEx* myInfoEx;
    private ValueType m_Addr;
    private ValueType m_NodeIndex;

    /// <summary>
    /// Initializes a new instance of the <see cref="cliIInfoEx"/> class.
    /// </summary>
    /// <param name="val">The value.</param>
    unsafe public cliIInfoEx(sFnd.IInfoEx* val)
    {
        myInfoEx = val; //since this is a pointer, there's no copy constructor, so we just set equal;
        // Both values are read once here and boxed, so later changes on the native side are not
        // seen.
        m_Addr = sFnd_IInfoEx_Addr_0x1000f420((IntPtr)myInfoEx);
        m_NodeIndex = sFnd_IInfoEx_NodeIndex_0x1000ae00((IntPtr)myInfoEx);

    }//cliIInfoEx


    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern ushort sFnd_IInfoEx_Addr_0x1000f420(IntPtr this_);

    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern ushort sFnd_IInfoEx_NodeIndex_0x1000ae00(IntPtr this_);


    private void Destroy()
    {
        Cleanup();
    }//Destroy

    private void Cleanup()
    {
        // The boxed ushort values are not IDisposable, so these checks never dispose anything.
        if (m_Addr is IDisposable)
        {
            ((IDisposable)m_Addr).Dispose();
        }

        if (m_NodeIndex is IDisposable)
        {
            ((IDisposable)m_NodeIndex).Dispose();
        }

        GC.KeepAlive(this);
    }//Cleanup
    /// <summary>.
    /// "The address of the MN
    /// The address of the 'Host/PC'
    /// 01  Address of the primary C port is 1"
    /// </summary>
    public ValueType Addr
    {
        get
        {

            // Unboxing to ushort works only because m_Addr always holds a boxed ushort; any other
            // boxed type would throw.
            return (ushort)(object)m_Addr;
        }
    }//Addr getter




    /// <summary>
    /// The index pertaining to the node
    /// </summary>
    public ValueType NodeIndex
    {
        get
        {

            return m_NodeIndex;
        }
    }//NodeIndex getter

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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }//Dispose
}
