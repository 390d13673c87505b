// Stand-in for OLE automation (oleaut32): BSTRs and VARIANTs on the Windows layouts, in memory of
// this process.
using System.Runtime.InteropServices;

// VARIANT (x64): the type, three reserved words, then the value (8 bytes) and a second word for records.
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct tagVARIANT
{
    [FieldOffset(0)] internal ushort vt;
    [FieldOffset(8)] internal int lVal;
    [FieldOffset(8)] internal double dblVal;
    [FieldOffset(8)] internal short boolVal;
    [FieldOffset(8)] internal char* bstrVal;
}
internal struct _variant_t { internal tagVARIANT v; }
// _bstr_t holds a shared Data_t: the BSTR, a narrow copy made on demand, and the reference count.
internal unsafe struct _bstr_t { internal Data_t* m_Data; internal struct Data_t { internal char* m_wstr; internal sbyte* m_str; internal int m_RefCount; } }

internal partial class Module1
{
    private const ushort VT_EMPTY = 0, VT_I4 = 3, VT_R8 = 5, VT_BSTR = 8, VT_BOOL = 11;
    private const int E_INVALIDARG = unchecked((int)0x80070057), DISP_E_BADVARTYPE = unchecked((int)0x80020008);
    private const int DISP_E_TYPEMISMATCH = unchecked((int)0x80020005), DISP_E_OVERFLOW = unchecked((int)0x8002000A);
    private const int E_OUTOFMEMORY = unchecked((int)0x8007000E);

    // A BSTR points past a 4-byte byte count to its chars, which a 16-bit 0 ends.
    internal static unsafe char* SysAllocStringByteLen(long psz, uint len)
    {
        byte* block;
        try
        {
            block = (byte*)NativeMemory.AllocZeroed((nuint)len + 6);
        }
        catch (System.OutOfMemoryException)
        {
            return null;
        }
        *(uint*)block = len;
        if (psz != 0)
        {
            System.Buffer.MemoryCopy((void*)psz, block + 4, len, len);
        }
        return (char*)(block + 4);
    }

    internal static unsafe uint SysStringByteLen(ulong bstr) => bstr == 0 ? 0u : *(uint*)(bstr - 4);

    internal static unsafe void SysFreeString(char* bstr)
    {
        if (bstr != null)
        {
            NativeMemory.Free((byte*)bstr - 4);
        }
    }

    internal static unsafe void SysFreeString(long bstr) => SysFreeString((char*)bstr);

    internal static unsafe void VariantInit(tagVARIANT* pvarg)
    {
        *pvarg = default;
    }

    /// <summary>
    /// Only these five types are known here, so any other type gives DISP_E_BADVARTYPE from
    /// VariantClear, VariantCopy and VariantChangeType. This includes the other standard VARIANT
    /// types and the VT_BYREF and VT_ARRAY forms, which oleaut32 accepts.
    /// </summary>
    private static bool IsKnownVarType(ushort vt) => vt == VT_EMPTY || vt == VT_I4 || vt == VT_R8 || vt == VT_BSTR || vt == VT_BOOL;

    private static unsafe string BstrText(char* bstr) => new string(bstr, 0, (int)(SysStringByteLen((ulong)bstr) / 2));

    private static unsafe char* AllocBstr(string text)
    {
        fixed (char* chars = text)
        {
            return SysAllocStringByteLen((long)chars, (uint)text.Length * 2);
        }
    }

    internal static unsafe int VariantClear(tagVARIANT* pvarg)
    {
        if (pvarg == null)
        {
            return E_INVALIDARG;
        }
        if (!IsKnownVarType(pvarg->vt))
        {
            return DISP_E_BADVARTYPE;
        }
        if (pvarg->vt == VT_BSTR)
        {
            SysFreeString(pvarg->bstrVal);
        }
        *pvarg = default;
        return 0;
    }

    internal static unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        if (pvargDest == null || pvargSrc == null)
        {
            return E_INVALIDARG;
        }
        if (pvargDest == pvargSrc)
        {
            return 0;
        }
        if (!IsKnownVarType(pvargSrc->vt))
        {
            return DISP_E_BADVARTYPE;
        }
        int hr = VariantClear(pvargDest);
        if (hr < 0)
        {
            return hr;
        }
        tagVARIANT copy = *pvargSrc;
        if (copy.vt == VT_BSTR && copy.bstrVal != null)
        {
            copy.bstrVal = SysAllocStringByteLen((long)copy.bstrVal, SysStringByteLen((ulong)copy.bstrVal));
            if (copy.bstrVal == null)
            {
                return E_OUTOFMEMORY;
            }
        }
        *pvargDest = copy;
        return 0;
    }

    // Numbers and booleans convert through a double (to integer rounding half to even, as oleaut32);
    // text converts in the current culture, a boolean becomes "-1" or "0" (no VARIANT_ALPHABOOL).
    internal static unsafe int VariantChangeType(tagVARIANT* pvargDest, tagVARIANT* pvarSrc, ushort wFlags, ushort vt)
    {
        // wFlags is ignored in this stub, whereas oleaut32 reads flags such as VARIANT_NOVALUEPROP
        // and VARIANT_LOCALBOOL.
        if (pvargDest == null || pvarSrc == null)
        {
            return E_INVALIDARG;
        }
        ushort from = pvarSrc->vt;
        if (!IsKnownVarType(vt) || !IsKnownVarType(from))
        {
            return DISP_E_BADVARTYPE;
        }
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        double d = from == VT_I4 ? pvarSrc->lVal : from == VT_R8 ? pvarSrc->dblVal : from == VT_BOOL ? pvarSrc->boolVal : 0;
        string text = from == VT_BSTR ? BstrText(pvarSrc->bstrVal) : from == VT_R8 ? d.ToString("G15", culture) : from == VT_EMPTY ? "" : d.ToString(culture);
        if (vt == VT_EMPTY && from != VT_EMPTY)
        {
            return DISP_E_TYPEMISMATCH;
        }
        if (from == VT_BSTR && vt != VT_BSTR)
        {
            if (vt == VT_BOOL && bool.TryParse(text.Trim(), out bool b))
            {
                d = b ? -1 : 0;
            }
            else if (!double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, culture, out d))
            {
                return DISP_E_TYPEMISMATCH;
            }
        }
        tagVARIANT result = default;
        result.vt = vt;
        if (vt == VT_I4)
        {
            d = System.Math.Round(d);
            if (!(d >= int.MinValue && d <= int.MaxValue))
            {
                return DISP_E_OVERFLOW;
            }
            result.lVal = (int)d;
        }
        else if (vt == VT_R8)
        {
            result.dblVal = d;
        }
        else if (vt == VT_BOOL)
        {
            result.boolVal = (short)(d != 0 ? -1 : 0);
        }
        else if (vt == VT_BSTR && (result.bstrVal = AllocBstr(text)) == null)
        {
            return E_OUTOFMEMORY;
        }
        VariantClear(pvargDest);
        *pvargDest = result;
        return 0;
    }
}
