using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sFndCLIWrapper;

/// <summary>
/// Wraps a native attention node and owns the four mask value wrappers, which it disposes along
/// with itself.
/// </summary>
public class cliIAttnNode
    : IDisposable
{
    /// <summary>
    /// Set by the constructor from the node's native attention group.
    /// </summary>
    unsafe private sFnd.IAttnNode* myAttnNode;
    private cliValueStatus m_Mask;
    private cliValueAlert m_WarnMask;
    private cliValueAlert m_AlertMask;
    private cliValueStatus m_StatusMask;

    unsafe public cliIAttnNode(sFnd.IAttnNode* val)
    {
        myAttnNode = val;
        m_Mask = new cliValueStatus(&val->Mask);
        m_WarnMask = new cliValueAlert(&val->WarnMask);
        m_AlertMask = new cliValueAlert(&val->AlertMask);
        m_StatusMask = new cliValueStatus(&val->StatusMask);
    }//cliIAttnNode


    private void Destroy()
    {
        Cleanup();
    }//Destroy

    /// <summary>
    /// Each mask is disposed only when it is non-null, so cleanup can run on a partly built
    /// instance.
    /// </summary>
    private void Cleanup()
    {
        if (m_AlertMask != null)
        {
            m_AlertMask.Dispose();
        }

        if (m_Mask != null)
        {
            m_Mask.Dispose();
        }

        if (m_StatusMask != null)
        {
            m_StatusMask.Dispose();
        }

        if (m_WarnMask != null)
        {
            m_WarnMask.Dispose();
        }

        GC.KeepAlive(this);
    }//Cleanup
    /// <summary>Masks the status register bits</summary>
    public cliValueStatus Mask
    {
        get
        {

            return m_Mask;
        }
    }//Mask getter




    /// <summary>Masks the alert warning register - for when alert has triggered</summary>
    public cliValueAlert WarnMask
    {
        get
        {

            return m_WarnMask;
        }
    }//WarnMask getter




    /// <summary>The alert mask - masks which alerts you want to consider</summary>
    public cliValueAlert AlertMask
    {
        get
        {

            return m_AlertMask;
        }
    }//AlertMask getter




    /// <summary>Masks the ATTN_* bits in the status register - things that can directly cause an attention request</summary>
    public cliValueStatus StatusMask
    {
        get
        {

            return m_StatusMask;
        }
    }//StatusMask getter


    //void myAttnNode->ClearAttn(const _mnStatusReg&)
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern void cliIAttnNode_ClearAttn_0x1000c4e0(IntPtr this_, MNStatusReg attnClr);

    /// <summary>
    /// ClearAttn
    /// </summary>
    /// <param name="attnClr">The ATTN CLR.</param>
    public void ClearAttn(
        cliMNStatusReg attnClr
        )
    {
        unsafe
        {
            // The register struct is copied by value from the wrapper's pointer, so a null Reg
            // dereference throws.
            cliIAttnNode_ClearAttn_0x1000c4e0((IntPtr)myAttnNode, *attnClr.Reg);
            GC.KeepAlive(this);
        }
    }//ClearAttn

    //void myAttnNode->SignalAttn(const _mnStatusReg&)
    [DllImport("myCliWrapper", CallingConvention = CallingConvention.StdCall)]
    static extern void cliIAttnNode_SignalAttn_0x1000b350(IntPtr this_, MNStatusReg theAttn);

    /// <summary>
    /// SignalAttn
    /// </summary>
    /// <param name="theAttn">The ATTN.</param>
    public void SignalAttn(
        cliMNStatusReg theAttn
        )
    {
        unsafe
        {
            // Like ClearAttn, this passes a copy of the register, not a reference.
            cliIAttnNode_SignalAttn_0x1000b350((IntPtr)myAttnNode, *theAttn.Reg);
            GC.KeepAlive(this);
        }
    }//SignalAttn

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
