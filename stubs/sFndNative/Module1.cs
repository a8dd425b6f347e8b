// Stand-in for the native motor library's value-object and register functions that the wrapper calls
// through Module1 (names as the wrapper calls them). Values live in their node's cells (see Sim.cs);
// a value object is a 40-byte ValueBase header, so a copy refers to the same cell.
using System;
using System.Runtime.InteropServices;
using sFnd;

namespace sFndCLIWrapper
{
    public static unsafe class Module1
    {
        // ---------------------------------------------------------------- memory

        public static void* @new(ulong size) => NativeMemory.AllocZeroed((nuint)size);
        public static void delete(void* p, ulong size) => NativeMemory.Free(p);
        public static void delete(void* p) => NativeMemory.Free(p);

        // ---------------------------------------------------------------- ValueBase header

        public static bool apx(ValueBase* v) => v->Exists != 0;
        public static bool apy(ValueBase* v) => v->AutoRefresh != 0;
        public static void apy(ValueBase* v, bool on) => v->AutoRefresh = (byte)(on ? 1 : 0);
        public static bool apz(ValueBase* v) => v->IsVolatile != 0;

        // ---------------------------------------------------------------- register blocks

        public static void aow(_alertReg* r) => new Span<byte>(r, 12).Clear();
        public static bool aox(_alertReg* r) => (r->Bits[0] | r->Bits[1] | r->Bits[2]) == 0;
        public static bool aoy(_alertReg* r) => !aox(r);
        public static void apg(_mnStatusReg* r) => new Span<byte>(r, 6).Clear();
        public static bool aph(_mnStatusReg* r) => (r->Bits[0] | r->Bits[1] | r->Bits[2]) == 0;

        // ---------------------------------------------------------------- ValueDouble

        public static ValueDouble* aqv(ValueDouble* mem, ValueDouble* src) { *mem = *src; return mem; }

        public static double aqw(ValueDouble* v, double x) { bec(v, x, false); return bec(v, false); }
        public static double bdz(ValueDouble* v) => bec(v, false);
        public static int bea(ValueDouble* v) => (int)Math.Round(bec(v, false));
        public static uint beb(ValueDouble* v) => (uint)Math.Round(bec(v, false));

        public static double bec(ValueDouble* v, bool getNonVolatile)
        {
            ValueBase* b = &v->Base;
            Sim.Live(b);
            double x = ((double*)b->Cell)[getNonVolatile ? 1 : 0] * Sim.Scale(b);
            *(double*)b->Last = x;
            return x;
        }

        public static void bec(ValueDouble* v, double x, bool makeNonVolatile)
        {
            ValueBase* b = &v->Base;
            double* c = (double*)b->Cell;
            double raw = x / Sim.Scale(b);
            K k = Sim.Kind(b);
            if (k == K.PosnMeasured || k == K.PosnCommanded)
            {
                // Setting either position sets where the motor is (and is commanded to be).
                Sim.Update(b->Node);
                *(double*)Sim.Cell(b->Node, K.PosnMeasured) = *(double*)Sim.Cell(b->Node, K.PosnCommanded) = raw;
                Sim.Update(b->Node);
                return;
            }
            c[0] = raw;
            if (makeNonVolatile) c[1] = raw;
        }

        public static void bec(ValueDouble* v, int x, bool makeNonVolatile) => bec(v, (double)x, makeNonVolatile);

        // ---------------------------------------------------------------- ValueSigned

        public static ValueSigned* arp(ValueSigned* mem, ValueSigned* src) { *mem = *src; return mem; }

        public static int bdo(ValueSigned* v, bool getNonVolatile)
        {
            Sim.Live(&v->Base);
            int x = ((int*)v->Base.Cell)[getNonVolatile ? 1 : 0];
            *(int*)v->Base.Last = x;
            return x;
        }

        public static void bdo(ValueSigned* v, int x, bool makeNonVolatile)
        {
            ((int*)v->Base.Cell)[0] = x;
            if (makeNonVolatile) ((int*)v->Base.Cell)[1] = x;
        }

        public static int arq(ValueSigned* v, int x) { bdo(v, x, false); return bdo(v, false); }
        public static double bdl(ValueSigned* v) => bdo(v, false);
        public static int bdm(ValueSigned* v) => bdo(v, false);
        public static uint bdn(ValueSigned* v) => (uint)bdo(v, false);

        // Compound operators: apply, store, return the new value.
        static int Put(ValueSigned* v, int x) { bdo(v, x, false); return x; }
        static double Put(ValueSigned* v, double x) { bdo(v, (int)x, false); return x; }
        public static int aqz(ValueSigned* v, uint a) => Put(v, bdm(v) | (int)a);
        public static int aqz(ValueSigned* v, int a) => Put(v, bdm(v) | a);
        public static int ara(ValueSigned* v, uint a) => Put(v, bdm(v) & (int)a);
        public static int ara(ValueSigned* v, int a) => Put(v, bdm(v) & a);
        public static int arb(ValueSigned* v, uint a) => Put(v, bdm(v) ^ (int)a);
        public static int arb(ValueSigned* v, int a) => Put(v, bdm(v) ^ a);
        public static double arc(ValueSigned* v, double a) => Put(v, bdm(v) + a);
        public static int arc(ValueSigned* v, uint a) => Put(v, bdm(v) + (int)a);
        public static int arc(ValueSigned* v, int a) => Put(v, bdm(v) + a);
        public static double ard(ValueSigned* v, double a) => Put(v, bdm(v) - a);
        public static int ard(ValueSigned* v, uint a) => Put(v, bdm(v) - (int)a);
        public static int ard(ValueSigned* v, int a) => Put(v, bdm(v) - a);
        public static double are(ValueSigned* v, double a) => Put(v, bdm(v) * a);
        public static int are(ValueSigned* v, uint a) => Put(v, bdm(v) * (int)a);
        public static int are(ValueSigned* v, int a) => Put(v, bdm(v) * a);
        public static double arf(ValueSigned* v, double a) => Put(v, bdm(v) / a);
        public static int arf(ValueSigned* v, uint a) => Put(v, (int)((uint)bdm(v) / a));
        public static int arf(ValueSigned* v, int a) => Put(v, bdm(v) / a);

        // ---------------------------------------------------------------- ValueString

        public static sbyte* aso(ValueString* v, sbyte* text)
        {
            Sim.SetStr((byte*)v->Base.Cell, Marshal.PtrToStringUTF8((IntPtr)text));
            return (sbyte*)v->Base.Cell;
        }

        public static sbyte* beu(ValueString* v) => (sbyte*)v->Base.Cell;

        // ---------------------------------------------------------------- registers, generic
        // Element [0] of a register cell is the current register; element [1] the accumulated bits
        // (status, alerts, power) or the non-volatile copy (config registers).

        static void Read(ValueBase* v, void* r, int size)
        {
            Sim.Live(v);
            Buffer.MemoryCopy(v->Cell, r, size, size);
            Buffer.MemoryCopy(v->Cell, v->Last, 16, size);
        }

        static void* Write(ValueBase* v, void* r, int size)
        {
            Buffer.MemoryCopy(r, v->Cell, size, size);
            if (Sim.Has(v, F.Nv)) Buffer.MemoryCopy(r, (byte*)v->Cell + size, size, size);
            return v->Cell;
        }

        static void Mask(ValueBase* v, void* mask, int size, bool set)
        {
            byte* c = (byte*)v->Cell, m = (byte*)mask;
            bool nv = Sim.Has(v, F.Nv);
            for (int i = 0; i < size; i++)
            {
                c[i] = (byte)(set ? c[i] | m[i] : c[i] & ~m[i]);
                if (nv) c[size + i] = c[i];
            }
        }

        static void LastOf(ValueBase* v, void* r, int size) => Buffer.MemoryCopy(v->Last, r, size, size);

        static void ClearAcc(ValueBase* v, int size) => new Span<byte>((byte*)v->Cell + size, size).Clear();

        /// <summary>result = accumulated &amp; mask; those accumulated bits are cleared; true if any was set.</summary>
        static bool TestAndClear(ValueBase* v, void* mask, void* result, int size)
        {
            Sim.Live(v);
            byte* acc = (byte*)v->Cell + size, m = (byte*)mask, r = (byte*)result;
            bool any = false;
            for (int i = 0; i < size; i++)
            {
                byte hit = (byte)(acc[i] & m[i]);
                if (r != null) r[i] = hit;
                acc[i] &= (byte)~hit;
                any |= hit != 0;
            }
            return any;
        }

        // ---------------------------------------------------------------- ValueStatus

        public static ValueStatus* ass(ValueStatus* mem, ValueStatus* src) { *mem = *src; return mem; }
        public static _mnStatusReg* ast(ValueStatus* v, _mnStatusReg* r) => (_mnStatusReg*)Write(&v->Base, r, 6);
        public static void bso(ValueStatus* v, _mnStatusReg* r) => Read(&v->Base, r, 6);
        public static void bcr(ValueStatus* v, _mnStatusReg* r) => Write(&v->Base, r, 6);
        public static void bcq(ValueStatus* v) => ClearAcc(&v->Base, 6);
        public static bool bcp(ValueStatus* v, _mnStatusReg* mask, _mnStatusReg* result) => TestAndClear(&v->Base, mask, result, 6);
        public static bool bcp(ValueStatus* v, _mnStatusReg* mask) => TestAndClear(&v->Base, mask, null, 6);

        // ---------------------------------------------------------------- ValueAlert

        public static ValueAlert* asy(ValueAlert* mem, ValueAlert* src) { *mem = *src; return mem; }
        public static _alertReg* asz(ValueAlert* v, _alertReg* r) => (_alertReg*)Write(&v->Base, r, 12);
        public static void bsp(ValueAlert* v, _alertReg* r) => Read(&v->Base, r, 12);
        public static void bdb(ValueAlert* v, _alertReg* r) => Write(&v->Base, r, 12);
        public static void bda(ValueAlert* v) => ClearAcc(&v->Base, 12);
        public static bool bcz(ValueAlert* v, _alertReg* mask, _alertReg* result) => TestAndClear(&v->Base, mask, result, 12);

        // ---------------------------------------------------------------- ValueAppConfigReg

        public static ValueAppConfigReg* atq(ValueAppConfigReg* mem, ValueAppConfigReg* src) { *mem = *src; return mem; }
        public static void bdh(ValueAppConfigReg* v, _mnAppConfigReg* r) => Read(&v->Base, r, 4);
        public static _mnAppConfigReg* atr(ValueAppConfigReg* v, _mnAppConfigReg* r) => (_mnAppConfigReg*)Write(&v->Base, r, 4);
        public static void bsq(ValueAppConfigReg* v, _mnAppConfigReg* r) => Write(&v->Base, r, 4);
        public static void bdf(ValueAppConfigReg* v, _mnAppConfigReg* mask) => Mask(&v->Base, mask, 4, false);
        public static void ato(ValueAppConfigReg* v, _mnAppConfigReg* r) => LastOf(&v->Base, r, 4);
        public static void bdg(ValueAppConfigReg* v, _mnAppConfigReg* mask) => Mask(&v->Base, mask, 4, true);

        // ---------------------------------------------------------------- ValueHwConfigReg

        public static ValueHwConfigReg* atw(ValueHwConfigReg* mem, ValueHwConfigReg* src) { *mem = *src; return mem; }
        public static void bsr(ValueHwConfigReg* v, _mnHwConfigReg* r) => Read(&v->Base, r, 4);
        public static _mnHwConfigReg* atx(ValueHwConfigReg* v, _mnHwConfigReg* r) => (_mnHwConfigReg*)Write(&v->Base, r, 4);
        public static void bdr(ValueHwConfigReg* v, _mnHwConfigReg* r) => Write(&v->Base, r, 4);
        public static void bdp(ValueHwConfigReg* v, _mnHwConfigReg* mask) => Mask(&v->Base, mask, 4, false);
        public static void atu(ValueHwConfigReg* v, _mnHwConfigReg* r) => LastOf(&v->Base, r, 4);
        public static void bdq(ValueHwConfigReg* v, _mnHwConfigReg* mask) => Mask(&v->Base, mask, 4, true);

        // ---------------------------------------------------------------- ValueOutReg

        public static ValueOutReg* atk(ValueOutReg* mem, ValueOutReg* src) { *mem = *src; return mem; }
        public static void bef(ValueOutReg* v, _mnOutReg* r) => Read(&v->Base, r, 4);
        public static _mnOutReg* atl(ValueOutReg* v, _mnOutReg* r) => (_mnOutReg*)Write(&v->Base, r, 4);
        public static void bss(ValueOutReg* v, _mnOutReg* r) => Write(&v->Base, r, 4);
        public static void bed(ValueOutReg* v, _mnOutReg* mask) => Mask(&v->Base, mask, 4, false);
        public static void ati(ValueOutReg* v, _mnOutReg* r) => LastOf(&v->Base, r, 4);
        public static void bee(ValueOutReg* v, _mnOutReg* mask) => Mask(&v->Base, mask, 4, true);

        // ---------------------------------------------------------------- ValuePowerReg

        public static void bdu(ValuePowerReg* v, _mnPowerReg* r) => Read(&v->Base, r, 4);
        public static void bdt(ValuePowerReg* v) => ClearAcc(&v->Base, 4);
        public static void atc(ValuePowerReg* v, _mnPowerReg* r) => LastOf(&v->Base, r, 4);
        public static bool bds(ValuePowerReg* v, _mnPowerReg* mask, _mnPowerReg* result) => TestAndClear(&v->Base, mask, result, 4);
    }
}
