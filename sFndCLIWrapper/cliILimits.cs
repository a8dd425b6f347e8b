using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// Owns the wrappers for the limit settings and disposes them together with itself.
/// </summary>
public class cliILimits
    : IDisposable
{
    unsafe private sFnd.ILimits* myLimits;
    private cliValueDouble m_TrqGlobal;
    private cliValueSigned m_SoftLimit1;
    private cliValueSigned m_SoftLimit2;
    private cliValueUnsigned m_PosnTrackingLimit;
    private cliValueDouble m_MotorSpeedLimit;
    private cliILimitsAdv m_Adv;

    unsafe public cliILimits(sFnd.ILimits* val)
    {
        myLimits = val;
        m_TrqGlobal = new cliValueDouble(&val->TrqGlobal);
        m_SoftLimit1 = new cliValueSigned(&val->SoftLimit1);
        m_SoftLimit2 = new cliValueSigned(&val->SoftLimit2);
        m_PosnTrackingLimit = new cliValueUnsigned(&val->PosnTrackingLimit);
        m_MotorSpeedLimit = new cliValueDouble(&val->MotorSpeedLimit);
        m_Adv = new cliILimitsAdv(&val->Adv);
    }//cliILimits


    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// Each limit wrapper is disposed only if it is non-null, and Adv is disposed last.
    /// </summary>
    private void Cleanup()
    {
        if (m_TrqGlobal != null)
        {
            m_TrqGlobal.Dispose();
        }

        if (m_SoftLimit1 != null)
        {
            m_SoftLimit1.Dispose();
        }

        if (m_SoftLimit2 != null)
        {
            m_SoftLimit2.Dispose();
        }

        if (m_PosnTrackingLimit != null)
        {
            m_PosnTrackingLimit.Dispose();
        }

        if (m_MotorSpeedLimit != null)
        {
            m_MotorSpeedLimit.Dispose();
        }

        if (m_Adv != null)
        {
            m_Adv.Dispose();
        }

        GC.KeepAlive(this);
    }//Cleanup
    /// <summary>global torque limit</summary>
    public cliValueDouble TrqGlobal
    {
        get
        {

            return m_TrqGlobal;
        }
    }//TrqGlobal getter




    /// <summary>soft limit 1 position in counts</summary>
    public cliValueSigned SoftLimit1
    {
        get
        {

            return m_SoftLimit1;
        }
    }//SoftLimit1 getter




    /// <summary>soft limit 2 position in counts</summary>
    public cliValueSigned SoftLimit2
    {
        get
        {

            return m_SoftLimit2;
        }
    }//SoftLimit2 getter




    /// <summary>position tracking threshold - distance (in counts) allowed between encoder measured position and commanded position.</summary>
    public cliValueUnsigned PosnTrackingLimit
    {
        get
        {

            return m_PosnTrackingLimit;
        }
    }//PosnTrackingLimit getter




    /// <summary>motor speed limit</summary>
    public cliValueDouble MotorSpeedLimit
    {
        get
        {

            return m_MotorSpeedLimit;
        }
    }//MotorSpeedLimit getter




    /// <summary>The adv</summary>
    public cliILimitsAdv Adv
    {
        get
        {

            return m_Adv;
        }
    }//Adv getter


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
