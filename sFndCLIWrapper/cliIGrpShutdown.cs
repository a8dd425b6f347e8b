using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// A non-owning wrapper around a native group-shutdown pointer.
/// </summary>
public class cliIGrpShutdown
    : IDisposable
{
    unsafe private sFnd.IGrpShutdown* myGrpShutdown;

    /// <summary>
    /// Initializes a new instance of the <see cref="cliIGrpShutdown"/> class.
    /// </summary>
    /// <param name="val">The value.</param>
    unsafe public cliIGrpShutdown(sFnd.IGrpShutdown* val)
    {
        // This stores the pointer without copying it, so its lifetime belongs to the native side.
        myGrpShutdown = val; //since this is a pointer, there's no copy constructor, so we just set equal;
    }//cliIGrpShutdown

    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// Nothing to release, because this wrapper only borrows the pointer.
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
