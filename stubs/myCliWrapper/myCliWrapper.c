/* Stand-in for the native glue myCliWrapper: the entry points that the wrapper (sFndCLIWrapper) reaches through
 * DllImport("myCliWrapper"). It works on the native memory of the C# stand-in (stubs/sFndNative), whose struct layouts
 * (stubs/sFndNative/sFnd.cs) the structs below mirror. Built by gcc into libmyCliWrapper.so from
 * stubs/sFndNative/sFndNative.csproj. Not the real glue. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

/* sFnd.ValueBase (40 bytes); every value object is one of these. */
typedef struct {
    void *Node;                 /* 0  */
    void *Cell;                 /* 8: [0] volatile value, [1] non-volatile copy */
    int32_t Kind;               /* 16 */
    uint8_t Exists;             /* 20 */
    uint8_t AutoRefresh;        /* 21 */
    uint8_t IsVolatile;         /* 22 */
    uint8_t Reserved;           /* 23 */
    uint8_t Last[16];           /* 24: last value read, raw */
} ValueBase;

typedef struct { ValueBase Base; } ValueUnsigned;
typedef struct { ValueBase Base; } ValueStatus;
typedef struct { ValueBase Base; } ValueAlert;

typedef struct { uint16_t Bits[3]; } MNStatusReg;   /* _mnStatusReg, passed by value */
typedef struct { uint16_t Multiaddr; uint16_t Reserved; uint32_t Attn; } _mnAttnReqReg;

typedef struct { void (*Handler)(const _mnAttnReqReg *); } IAttnPort;
typedef struct { void *Node; uint16_t Addr; uint16_t NodeIndex; } IInfoEx;
typedef struct {
    void *Node;
    uint16_t *AttnBits;         /* 8: the node's attention bits */
    ValueStatus Mask;           /* 16 */
    ValueAlert WarnMask;        /* 56 */
    ValueAlert AlertMask;       /* 96 */
    ValueStatus StatusMask;     /* 136: Cell element [0] is the mask */
} IAttnNode;

static uint32_t *cellU(ValueUnsigned *v) { return (uint32_t *)v->Base.Cell; }

static uint32_t readU(ValueUnsigned *v, int nonVolatile)
{
    uint32_t value = cellU(v)[nonVolatile ? 1 : 0];
    memcpy(v->Base.Last, &value, sizeof value);
    return value;
}

/* ValueUnsigned */
EXPORT void *global_new_size_0x10018550(uint64_t typeSize) { return calloc(1, typeSize); }

EXPORT ValueUnsigned *cliValueUnsigned__new__0x10006050(ValueUnsigned *place, const ValueUnsigned *val)
{
    memcpy(place, val, sizeof(ValueUnsigned));
    return place;
}

EXPORT uint8_t cliValueUnsigned_Exists_0x1000a900(ValueUnsigned *v) { return v->Base.Exists; }
EXPORT uint8_t cliValueUnsigned_AutoRefresh_0x1000c9d0(ValueUnsigned *v) { return v->Base.AutoRefresh; }
EXPORT void cliValueUnsigned_AutoRefresh_0x1000de10(ValueUnsigned *v, uint8_t newState) { v->Base.AutoRefresh = newState; }
EXPORT uint8_t cliValueUnsigned_IsVolatile_0x1000ba90(ValueUnsigned *v) { return v->Base.IsVolatile; }

EXPORT uint32_t cliValueUnsigned_Value_0x1000e430(ValueUnsigned *v, uint8_t getNonVolatile)
{
    return readU(v, getNonVolatile);
}

EXPORT void cliValueUnsigned_Value_0x1000a640(ValueUnsigned *v, uint32_t newValue, uint8_t makeNonVolatile)
{
    cellU(v)[0] = newValue;
    if (makeNonVolatile)
        cellU(v)[1] = newValue;
}

EXPORT double cliValueUnsigned_op_Double_0x10011a90(ValueUnsigned *v) { return (double)readU(v, 0); }
EXPORT uint32_t cliValueUnsigned_op_UnsignedInt_0x1000f940(ValueUnsigned *v) { return readU(v, 0); }

EXPORT uint32_t cliValueUnsigned_op_Assign_0x10011ac0(ValueUnsigned *v, uint32_t newValue)
{
    cellU(v)[0] = newValue;
    return newValue;
}

/* IAttnPort */
EXPORT uint8_t cliIAttnPort_HasAttnHandler_0x10012430(IAttnPort *p) { return p->Handler != NULL; }

EXPORT void cliIAttnPort_InvokeAttnHandler_0x10011ca0(IAttnPort *p, const _mnAttnReqReg *detected)
{
    if (p->Handler != NULL)
        p->Handler(detected);
}

/* IInfoEx */
EXPORT uint16_t sFnd_IInfoEx_Addr_0x1000f420(IInfoEx *info) { return info->Addr; }
EXPORT uint16_t sFnd_IInfoEx_NodeIndex_0x1000ae00(IInfoEx *info) { return info->NodeIndex; }

/* IAttnNode */
EXPORT void cliIAttnNode_ClearAttn_0x1000c4e0(IAttnNode *attn, MNStatusReg attnClr)
{
    int i;
    for (i = 0; i < 3; i++)
        attn->AttnBits[i] &= (uint16_t)~attnClr.Bits[i];
}

EXPORT void cliIAttnNode_SignalAttn_0x1000b350(IAttnNode *attn, MNStatusReg theAttn)
{
    const uint16_t *mask = (const uint16_t *)attn->StatusMask.Base.Cell;
    int i;
    for (i = 0; i < 3; i++)
        attn->AttnBits[i] |= theAttn.Bits[i] & mask[i];
}
