using System;
using sFnd;

namespace sFndCLIWrapper
{
    // The halves of the value wrappers that release their native copies, and the status and alert
    // readers. Each copy was allocated in its constructor with the size freed here.

    public unsafe partial class cliValueDouble
    {
        private void Cleanup()
        {
            Module1.delete(myVal, 64uL);
            myVal = null;
        }
    }

    public unsafe partial class cliValueAppConfigReg
    {
        private void Cleanup()
        {
            Module1.delete(myVal, 72uL);
            myVal = null;
        }
    }

    public unsafe partial class cliValueHwConfigReg
    {
        private void Cleanup()
        {
            Module1.delete(myVal, 96uL);
            myVal = null;
        }
    }

    public unsafe partial class cliValueOutReg
    {
        private void Cleanup()
        {
            Module1.delete(myVal, 48uL);
            myVal = null;
        }
    }

    public unsafe partial class cliValuePowerReg
    {
        public cliValuePowerReg(ValuePowerReg* val)
        {
            ValuePowerReg* ptr = (ValuePowerReg*)Module1.@new((ulong)sizeof(ValuePowerReg));
            if (ptr != null)
            {
                *ptr = *val;
            }
            myVal = ptr;
        }

        private void Cleanup()
        {
            Module1.delete(myVal, (ulong)sizeof(ValuePowerReg));
            myVal = null;
        }
    }

    public partial class cliValueSigned
    {
        private unsafe void Cleanup()
        {
            Module1.delete(this.myVal, 48ul);
            this.myVal = null;
        }
    }

    public partial class cliValueUnsigned
    {
        private unsafe void Cleanup()
        {
            Module1.delete(myVal, 48ul);
            myVal = null;
        }
    }

    public partial class cliValueStatus
    {
        private unsafe void Cleanup()
        {
            Module1.delete(this.myVal, 64ul);
            this.myVal = null;
        }

        /// <summary>
        /// Reads the register again from the node.
        /// </summary>
        public unsafe void Refresh()
        {
            ValueBase.Refresh((ValueBase*)this.myVal);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The current register, as a new cliMNStatusReg that the caller owns.
        /// </summary>
        public unsafe cliMNStatusReg Value()
        {
            _mnStatusReg reg;
            Module1.bso(this.myVal, &reg);
            GC.KeepAlive(this);
            return new cliMNStatusReg(&reg);
        }
    }

    public partial class cliValueAlert
    {
        private unsafe void Cleanup()
        {
            Module1.delete(myVal, 80uL);
            myVal = null;
        }

        public unsafe void Refresh()
        {
            ValueBase.Refresh((ValueBase*)myVal);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The current alert register, as a new cliAlertReg that the caller owns.
        /// </summary>
        public unsafe cliAlertReg Value()
        {
            _alertReg reg;
            Module1.bsp(myVal, &reg);
            GC.KeepAlive(this);
            return new cliAlertReg(&reg);
        }
    }
}
