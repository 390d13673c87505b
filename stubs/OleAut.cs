// Stand-in for OLE automation (oleaut32): BSTRs and VARIANTs on the Windows layouts, in memory of
// this process.
internal struct tagVARIANT { }
internal struct _variant_t { }
internal struct _bstr_t { internal struct Data_t { } }

internal partial class Module1
{
    internal static unsafe char* SysAllocStringByteLen(long psz, uint len) => throw new System.NotImplementedException("SysAllocStringByteLen");
    internal static uint SysStringByteLen(ulong bstr) => throw new System.NotImplementedException("SysStringByteLen");
    internal static unsafe void SysFreeString(char* bstr) => throw new System.NotImplementedException("SysFreeString");
    internal static void SysFreeString(long bstr) => throw new System.NotImplementedException("SysFreeString");
    internal static unsafe void VariantInit(tagVARIANT* pvarg) => throw new System.NotImplementedException("VariantInit");
    internal static unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc) => throw new System.NotImplementedException("VariantCopy");
    internal static unsafe int VariantClear(tagVARIANT* pvarg) => throw new System.NotImplementedException("VariantClear");
    internal static unsafe int VariantChangeType(tagVARIANT* pvargDest, tagVARIANT* pvarSrc, ushort wFlags, ushort vt) => throw new System.NotImplementedException("VariantChangeType");
}
