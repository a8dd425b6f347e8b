using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// A non-owning wrapper around a native brake-control pointer.
/// </summary>
public class cliIBrakeControl
    : IDisposable
{
    unsafe private sFnd.IBrakeControl* myBrakeControl;

    /// <summary>
    /// Initializes a new instance of the <see cref="cliIBrakeControl"/> class.
    /// </summary>
    /// <param name="val">The value.</param>
    unsafe public cliIBrakeControl(sFnd.IBrakeControl* val)
    {
        // This stores the caller's pointer as it is, so it is valid only as long as that native
        // object exists.
        myBrakeControl = val; //since this is a pointer, there's no copy constructor, so we just set equal;
    }//cliIBrakeControl

    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// Nothing to release, because the native object is borrowed.
    /// </summary>
    private void Cleanup()
    {
    }//Cleanup

    /// <summary>
    /// Brake Controls for Defaults and Avaiable GPO
    /// </summary>
    public enum _BrakeControls
    {
        /// <summary>The brak e_ autocontrol</summary>
        BRAKE_AUTOCONTROL = 0,
        /// <summary>The brak e_ preven t_ motion</summary>
        BRAKE_PREVENT_MOTION = 1,
        /// <summary>The brak e_ allo w_ motion</summary>
        BRAKE_ALLOW_MOTION = 2,
        /// <summary>The gp o_ on</summary>
        GPO_ON = 3,
        /// <summary>The gp o_ off</summary>
        GPO_OFF = 4
    }//_BrakeControls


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
