using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// Owns the wrappers for the node information values and disposes them all together.
/// </summary>
public class cliIInfo
    : IDisposable
{
    unsafe private sFnd.IInfo* myInfo;
    private cliValueUnsigned m_SerialNumber;
    private cliValueString m_FirmwareVersion;
    private cliValueUnsigned m_FirmwareVersionCode;
    private cliValueString m_HardwareVersion;
    private cliValueString m_Model;
    private cliValueUnsigned m_PositioningResolution;
    private cliValueString m_UserID;
    private cliValueUnsigned m_UserRAM;
    private cliIInfoEx m_Ex;
    private cliIInfoAdv m_Adv;

    unsafe public cliIInfo(sFnd.IInfo* val)
    {
        myInfo = val;
        m_SerialNumber = new cliValueUnsigned(&val->SerialNumber);
        m_FirmwareVersion = new cliValueString(&val->FirmwareVersion);
        m_FirmwareVersionCode = new cliValueUnsigned(&val->FirmwareVersionCode);
        m_HardwareVersion = new cliValueString(&val->HardwareVersion);
        m_Model = new cliValueString(&val->Model);
        m_PositioningResolution = new cliValueUnsigned(&val->PositioningResolution);
        m_UserID = new cliValueString(&val->UserID);
        m_UserRAM = new cliValueUnsigned(&val->UserRAM);
        m_Ex = new cliIInfoEx(&val->Ex);
        m_Adv = new cliIInfoAdv(&val->Adv);
    }//cliIInfo


    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// The nested Adv and Ex wrappers are disposed first, and then each value; null fields are
    /// skipped.
    /// </summary>
    private void Cleanup()
    {
        if (m_Adv != null)
        {
            m_Adv.Dispose();
        }

        if (m_Ex != null)
        {
            m_Ex.Dispose();
        }

        if (m_SerialNumber != null)
        {
            m_SerialNumber.Dispose();
        }

        if (m_FirmwareVersion != null)
        {
            m_FirmwareVersion.Dispose();
        }

        if (m_FirmwareVersionCode != null)
        {
            m_FirmwareVersionCode.Dispose();
        }

        if (m_HardwareVersion != null)
        {
            m_HardwareVersion.Dispose();
        }

        if (m_Model != null)
        {
            m_Model.Dispose();
        }

        if (m_PositioningResolution != null)
        {
            m_PositioningResolution.Dispose();
        }

        if (m_UserID != null)
        {
            m_UserID.Dispose();
        }

        if (m_UserRAM != null)
        {
            m_UserRAM.Dispose();
        }

        GC.KeepAlive(this);
    }//Cleanup
    /// <summary>serial #</summary>
    public cliValueUnsigned SerialNumber
    {
        get
        {

            return m_SerialNumber;
        }
    }//SerialNumber getter




    /// <summary>firmware version (x.y.zzz)</summary>
    public cliValueString FirmwareVersion
    {
        get
        {

            return m_FirmwareVersion;
        }
    }//FirmwareVersion getter




    /// <summary>firmware version code - 10000 * x + 100 * y + zzz</summary>
    public cliValueUnsigned FirmwareVersionCode
    {
        // Example: a firmware version of 1.2.3 encodes as 10000*1 + 100*2 + 3 = 10203.
        get
        {

            return m_FirmwareVersionCode;
        }
    }//FirmwareVersionCode getter




    /// <summary>high level hardware version</summary>
    public cliValueString HardwareVersion
    {
        get
        {

            return m_HardwareVersion;
        }
    }//HardwareVersion getter




    /// <summary>high level model name</summary>
    public cliValueString Model
    {
        get
        {

            return m_Model;
        }
    }//Model getter




    /// <summary>positioning resolution in counts per revolution of the shaft</summary>
    public cliValueUnsigned PositioningResolution
    {
        get
        {

            return m_PositioningResolution;
        }
    }//PositioningResolution getter




    /// <summary>user ID, rw</summary>
    public cliValueString UserID
    {
        get
        {

            return m_UserID;
        }
    }//UserID getter




    /// <summary>The user RAM</summary>
    public cliValueUnsigned UserRAM
    {
        get
        {

            return m_UserRAM;
        }
    }//UserRAM getter




    /// <summary>The ex</summary>
    public cliIInfoEx Ex
    {
        get
        {

            return m_Ex;
        }
    }//Ex getter




    /// <summary>The adv</summary>
    public cliIInfoAdv Adv
    {
        get
        {

            return m_Adv;
        }
    }//Adv getter

    /// <summary>
    /// The type of this node.
    /// </summary>
    public unsafe _nodeTypes NodeType()
    {
        _nodeTypes result = (_nodeTypes)sFnd.IInfo.NodeType(myInfo);
        GC.KeepAlive(this);
        return result;
    }//NodeType

    /// <summary>
    /// Node Types, characteristics or models
    /// </summary>
    public enum _nodeTypes
    {
        /// <summary>The unknown</summary>
        UNKNOWN = 0,
        /// <summary>The meridia n_ isc</summary>
        MERIDIAN_ISC = 1,
        /// <summary>The clearpat h_ sc</summary>
        CLEARPATH_SC = 2,
        /// <summary>The clearpat h_ s c_ adv</summary>
        CLEARPATH_SC_ADV = 3
    }//_nodeTypes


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
