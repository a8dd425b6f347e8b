using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// A non-owning view of a native attention port; it only stores the pointer and never frees it.
/// </summary>
public class cliIAttnPort
    : IDisposable
{
    unsafe private sFnd.IAttnPort* myAttnPort;

    /// <summary>
    /// Initializes a new instance of the <see cref="cliIAttnPort"/> class.
    /// </summary>
    /// <param name="val">The value.</param>
    unsafe public cliIAttnPort(sFnd.IAttnPort* val)
    {
        // The pointer is borrowed, not copied, so the native port must outlive this wrapper.
        myAttnPort = val; //since this is a pointer, there's no copy constructor, so we just set equal;
    }//cliIAttnPort

    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// There is nothing to release, because this wrapper does not own the native port.
    /// </summary>
    private void Cleanup()
    {
    }//Cleanup


    //bool myAttnPort->HasAttnHandler()
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern byte cliIAttnPort_HasAttnHandler_0x10012430(IntPtr this_);

    /// <summary>
    /// HasAttnHandler
    /// </summary>
    /// <returns>System.Boolean.</returns>
    public bool HasAttnHandler(
        )
    {
        unsafe
        {
            bool ret;

            // Any nonzero byte means a handler is registered.
            ret = (cliIAttnPort_HasAttnHandler_0x10012430((IntPtr)myAttnPort) != (byte)0);
            GC.KeepAlive(this);
            return ret;
        }
    }//HasAttnHandler


    //void myAttnPort->InvokeAttnHandler(const _mnAttnReqReg *)
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    unsafe static extern void cliIAttnPort_InvokeAttnHandler_0x10011ca0(IntPtr this_, _mnAttnReqReg* detected);

    /// <summary>
    /// InvokeAttnHandler
    /// This is for internal use - It represents a alert or status attention that has been signaled
    /// </summary>
    /// <param name="detected">The detected.</param>
    unsafe public void InvokeAttnHandler(
        _mnAttnReqReg* detected
        )
    {
        // The detected pointer goes to native code unchanged, so the caller must keep the register
        // alive for the length of the call.
        cliIAttnPort_InvokeAttnHandler_0x10011ca0((IntPtr)myAttnPort, detected);
        GC.KeepAlive(this);
    }//InvokeAttnHandler/*(const _mnAttnReqReg*)*/

    /// <summary>
    /// The current state of an attention wait, see also \ref cliIAttnPort
    /// </summary>
    public enum _attnState
    {
        /// <summary>The has ATTN</summary>
        HAS_ATTN = 0,
        /// <summary>The timeout</summary>
        TIMEOUT = 1,
        /// <summary>The disabled</summary>
        DISABLED = 2,
        /// <summary>The terminating</summary>
        TERMINATING = 3
    }//_attnState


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
