using System;

namespace sFndCLIWrapper
{
    /// <summary>
    /// Wraps the native motion-audit results; the native block belongs to the node.
    /// </summary>
    public unsafe class cliAuditData : IDisposable
    {
        private sFnd.AuditData* myData;

        public cliAuditData(sFnd.AuditData* val)
        {
            myData = val;
        }

        public void Dispose()
        {
            myData = null;
            GC.SuppressFinalize(this);
        }
    }
}
