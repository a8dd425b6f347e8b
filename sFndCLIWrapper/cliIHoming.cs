using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// A non-owning wrapper around a native homing pointer.
/// </summary>
public class cliIHoming
    : IDisposable
{
    unsafe private sFnd.IHoming* myHoming;

    /// <summary>
    /// Initializes a new instance of the <see cref="cliIHoming"/> class.
    /// </summary>
    /// <param name="val">The value.</param>
    unsafe public cliIHoming(sFnd.IHoming* val)
    {
        // This stores the pointer without copying it, so the caller keeps ownership.
        myHoming = val; //since this is a pointer, there's no copy constructor, so we just set equal;
    }//cliIHoming

    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// Nothing to release here, because the native homing object is not owned.
    /// </summary>
    private void Cleanup()
    {
    }//Cleanup

    /// <summary>True when the node has a homing setup.</summary>
    unsafe public bool HomingValid()
    {
        bool result = sFnd.IHoming.HomingValid(myHoming);
        GC.KeepAlive(this);
        return result;
    }//HomingValid

    /// <summary>Starts homing the node.</summary>
    unsafe public void Initiate()
    {
        sFnd.IHoming.Initiate(myHoming);
        GC.KeepAlive(this);
    }//Initiate

    unsafe public bool IsHoming()
    {
        bool result = sFnd.IHoming.IsHoming(myHoming);
        GC.KeepAlive(this);
        return result;
    }//IsHoming

    unsafe public bool WasHomed()
    {
        bool result = sFnd.IHoming.WasHomed(myHoming);
        GC.KeepAlive(this);
        return result;
    }//WasHomed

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
