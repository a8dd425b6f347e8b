using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// A non-owning wrapper around a native advanced-information pointer.
/// </summary>
public class cliIInfoAdv
    : IDisposable
{
    unsafe private sFnd.IInfoAdv* myInfoAdv;

    /// <summary>
    /// Initializes a new instance of the <see cref="cliIInfoAdv"/> class.
    /// </summary>
    /// <param name="val">The value.</param>
    unsafe public cliIInfoAdv(sFnd.IInfoAdv* val)
    {
        // This stores the pointer without copying it, so the native object must outlive this
        // wrapper.
        myInfoAdv = val; //since this is a pointer, there's no copy constructor, so we just set equal;
    }//cliIInfoAdv

    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// Nothing to release, because the pointer is borrowed.
    /// </summary>
    private void Cleanup()
    {
    }//Cleanup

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
