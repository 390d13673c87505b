using ATL;
using std;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, r.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    internal unsafe static void ConstructCriticalSection(ATL.CComCriticalSection* d)
    {
    }
    internal unsafe static int InitCriticalSection(ATL.CComCriticalSection* d)
    {
        uint e;
        int h = 0;
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)d, 0u, 0u) == 0)
        {
            e = GetLastError();
            uint n;
            if ((int)e <= 0)
            {
                n = e;
            }
            else
            {
                n = ((e & 65535u) | 2147942400u);
            }
            h = (int)n;
        }
        return h;
    }
    internal unsafe static int TermCriticalSection(ATL.CComCriticalSection* d)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)d);
        return 0;
    }
    internal unsafe static char* CopyBstr(ATL.CComBSTR* d)
    {
        ulong e = (ulong)(*(long*)d);
        if (((e == 0) ? 1u : 0u) != 0u)
        {
            return null;
        }
        if (e != 0)
        {
            uint h = SysStringByteLen(e);
            return SysAllocStringByteLen(*(long*)d, h);
        }
        return SysAllocStringByteLen(0L, 0u);
    }
    internal unsafe static int CopyVariant(ATL.CComVariant* d, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)d, pSrc);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ATL.CHandle* MoveHandle(ATL.CHandle* d, ATL.CHandle* h)
    {
        void* e = (void*)*(long*)h;
        *(long*)h = 0L;
        *(long*)d = (long)e;
        return d;
    }
    internal unsafe static void AttachHandle(ATL.CHandle* d, void* h)
    {
        *(long*)d = (long)h;
    }
    internal unsafe static void* DetachHandle(ATL.CHandle* d)
    {
        long e = *(long*)d;
        *(long*)d = 0L;
        return (void*)e;
    }
    internal unsafe static ATL.CAtlReleaseManagedClassFactories* ConstructReleaseFactories(ATL.CAtlReleaseManagedClassFactories* d)
    {
        return d;
    }
    internal unsafe static void RegisterReleaseFactories()
    {
        _atexit_m(&DestroyReleaseFactories);
    }
    internal unsafe static void FreeStringDispId(ATL.CComTypeInfoHolder.stringdispid* d)
    {
        SysFreeString(*(long*)d);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static _variant_t* InitVariant(_variant_t* d, _variant_t* varSrc)
    {
        VariantInit((tagVARIANT*)d);
        int e = VariantCopy((tagVARIANT*)d, (tagVARIANT*)varSrc);
        if (e < 0)
        {
            _com_issue_error(e);
        }
        return d;
    }
    internal unsafe static ATL.aes* InitTraceCategory1(ATL.aes* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.aeu* InitTraceCategory2(ATL.aeu* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.aew* InitTraceCategory3(ATL.aew* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.aey* InitTraceCategory4(ATL.aey* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afa* InitTraceCategory5(ATL.afa* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afc* InitTraceCategory6(ATL.afc* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afe* InitTraceCategory7(ATL.afe* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afg* InitTraceCategory8(ATL.afg* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afi* InitTraceCategory9(ATL.afi* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afk* InitTraceCategory10(ATL.afk* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afm* InitTraceCategory11(ATL.afm* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afo* InitTraceCategory12(ATL.afo* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afq* InitTraceCategory13(ATL.afq* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afs* InitTraceCategory14(ATL.afs* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afu* InitTraceCategory15(ATL.afu* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afw* InitTraceCategory16(ATL.afw* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.afy* InitTraceCategory17(ATL.afy* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.aga* InitTraceCategory18(ATL.aga* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.agc* InitTraceCategory19(ATL.agc* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.age* InitTraceCategory20(ATL.age* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.agg* InitTraceCategory21(ATL.agg* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.agi* InitTraceCategory22(ATL.agi* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.agk* InitTraceCategory23(ATL.agk* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static void ReleaseAtlObject(ATL.aej* d)
    {
        ReleaseComPointer(d);
    }
    internal unsafe static int ValidateUTRCheckDigit(CSGString* UTR)
    {
        TrimCSGStringLeft(UTR);
        TrimCSGStringRight(UTR);
        if (IsCSGStringEmpty(UTR) != 0)
        {
            return 1;
        }
        if (GetCSGStringLength(UTR) != 10)
        {
            return 0;
        }
        int d;
        int e = 0;
        do
        {
            if (isdigit(GetCSGStringChar(UTR, e)) == 0)
            {
                return 0;
            }
            e = (e + 1);
        }
        while (e < 10);
        int by = (GetCSGStringChar(UTR, 4) - 288) * 3;
        int @as = GetCSGStringChar(UTR, 1) * 2 + by;
        int x = (GetCSGStringChar(UTR, 8) + @as) * 3;
        int t = GetCSGStringChar(UTR, 3) * 2;
        int s = (GetCSGStringChar(UTR, 7) + t) * 2;
        int p = (GetCSGStringChar(UTR, 9) + s) * 2 + x;
        int n = GetCSGStringChar(UTR, 5) * 2;
        int h = (GetCSGStringChar(UTR, 6) + n) * 5 + p;
        d = GetCSGStringChar(UTR, 2) * 7 + h;
        d = (d / 11 + 1) * 11 - d;
        if (d > 9)
        {
            d = d + -9;
        }
        return (d == GetCSGStringChar(UTR, 0) - 48) ? 1 : 0;
    }
    internal unsafe static int DoesCSGStringHaveValidTextContent(CSGString* editText)
    {
        int d;
        if (GetCSGStringLength(TrimCSGString(editText)) == 0)
        {
            d = 0;
        }
        else
        {
            d = 1;
        }
        return d;
    }
    internal unsafe static uint GetEnvironmentVariable(sbyte* lpName, sbyte* lpBuffer, uint nSize)
    {
        return GetEnvironmentVariableA(lpName, lpBuffer, nSize);
    }
    internal static double NormaliseZero(double dfValue)
    {
        if (dfValue > -5e-09 && dfValue < 5E-09)
        {
            dfValue = new double();
        }
        double d = dfValue;
        return d;
    }
    internal static double Round(double dfValue, short iPlaces)
    {
        double d = 0f;
        short e;
        double h;
        int n = 0;
        if (Math.Abs(dfValue) < 5e-09)
        {
            dfValue = new double();
        }
        if (dfValue < 0f)
        {
            n = 1;
            dfValue = 0f - dfValue;
        }
        e = 0;
        while (e < iPlaces)
        {
            dfValue = dfValue * 10f;
            e = (short)(e + 1);
        }
        d = Math.Floor(dfValue);
        h = dfValue - d;
        if (Math.Abs(h - 0.5) < 5e-09)
        {
            h = 0.5;
        }
        if (h >= 0.5)
        {
            d = d + 1f;
        }
        e = 0;
        while (e < iPlaces)
        {
            d = d / 10f;
            e = (short)(e + 1);
        }
        if (n != 0)
        {
            d = 0f - d;
        }
        double p = d;
        return p;
    }
    internal static int ConvertMoneyToPennies(double money)
    {
        int d;
        double e;
        double h = money * 100f;
        e = Round(h, 0);
        d = (int)e;
        return d;
    }
    internal static double CalculateEuroFromSterling(double dfAmount, double dfRate)
    {
        double d = 0f;
        if (dfRate != 0f)
        {
            d = Round(dfAmount / dfRate, 2);
        }
        return d;
    }
    internal unsafe static long MakeTime64(tm* _Tm)
    {
        return _mktime64(_Tm);
    }
    internal unsafe static int LocalTime64(tm* _Tm, long* _Time)
    {
        return _localtime64_s(_Tm, _Time);
    }
    internal unsafe static long Time64(long* _Time)
    {
        return _time64(_Time);
    }
    internal static sbyte GetVATReconciled(sbyte cVatFlag)
    {
        sbyte d = 78;
        sbyte e;
        if (cVatFlag == 0)
        {
            e = d;
        }
        else
        {
            e = 82;
        }
        d = e;
        return d;
    }
    internal unsafe static void DestroyTree5(alk* d)
    {
        EraseHead((amq*)d, (ani*)d);
    }
    internal unsafe static void DestroyTree4(all* d)
    {
        EraseHead((amo*)d, (ang*)d);
    }
    internal unsafe static void DestroyTree3(alm* d)
    {
        EraseHead((amm*)d, (anc*)d);
    }
    internal unsafe static void DestroyTree2(aln* d)
    {
        EraseHead((amk*)d, (amz*)d);
    }
    internal unsafe static void DestroyTree1(alo* d)
    {
        EraseHead((ami*)d, (amw*)d);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual1(als* d, als* _Right)
    {
        return ((((*(long*)d == *(long*)_Right) ? 1u : 0u) == 0u) ? 1u : 0u) != 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual3(alt* d, alt* _Right)
    {
        return ((((*(long*)d == *(long*)_Right) ? 1u : 0u) == 0u) ? 1u : 0u) != 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual2(alu* d, alu* _Right)
    {
        return ((((*(long*)d == *(long*)_Right) ? 1u : 0u) == 0u) ? 1u : 0u) != 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual5(alv* d, alv* _Right)
    {
        return ((((*(long*)d == *(long*)_Right) ? 1u : 0u) == 0u) ? 1u : 0u) != 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual4(alw* d, alw* _Right)
    {
        return ((((*(long*)d == *(long*)_Right) ? 1u : 0u) == 0u) ? 1u : 0u) != 0u;
    }
    internal unsafe static alo* AssignTree1(alo* d, alo* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((alx*)d);
            CopyTree((alx*)d, (alx*)_Right);
        }
        return d;
    }
    internal unsafe static aly* FindInTree1(alx* d, aly* e, @string* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static aly* GetTreeEnd1(alx* d, aly* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree1(alx* d)
    {
        EraseHead((ami*)d, (amw*)d);
    }
    internal unsafe static aln* AssignTree2(aln* d, aln* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((alz*)d);
            CopyTree((alz*)d, (alz*)_Right);
        }
        return d;
    }
    internal unsafe static ama* FindInTree2(alz* d, ama* e, int* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static ama* GetTreeEnd2(alz* d, ama* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree2(alz* d)
    {
        EraseHead((amk*)d, (amz*)d);
    }
    internal unsafe static alm* AssignTree3(alm* d, alm* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((amb*)d);
            CopyTree((amb*)d, (amb*)_Right);
        }
        return d;
    }
    internal unsafe static amc* FindInTree3(amb* d, amc* e, int* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static amc* GetTreeEnd3(amb* d, amc* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree3(amb* d)
    {
        EraseHead((amm*)d, (anc*)d);
    }
    internal unsafe static all* AssignTree4(all* d, all* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((amd*)d);
            CopyTree((amd*)d, (amd*)_Right);
        }
        return d;
    }
    internal unsafe static ame* FindInTree4(amd* d, ame* e, @string* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static ame* GetTreeEnd4(amd* d, ame* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree4(amd* d)
    {
        EraseHead((amo*)d, (ang*)d);
    }
    internal unsafe static alk* AssignTree5(alk* d, alk* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((amf*)d);
            CopyTree((amf*)d, (amf*)_Right);
        }
        return d;
    }
    internal unsafe static amg* FindInTree5(amf* d, amg* e, @string* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static amg* GetTreeEnd5(amf* d, amg* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree5(amf* d)
    {
        EraseHead((amq*)d, (ani*)d);
    }
    internal unsafe static aly* ConstructTreeIterator1(aly* d, amh* A_0, ami* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static ama* ConstructTreeIterator2(ama* d, amj* A_0, amk* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static amc* ConstructTreeIterator3(amc* d, aml* A_0, amm* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static ame* ConstructTreeIterator4(ame* d, amn* A_0, amo* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static amg* ConstructTreeIterator5(amg* d, amp* A_0, amq* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static als* ConstructConstIterator1(als* d, amh* A_0, ami* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static alu* ConstructConstIterator2(alu* d, amj* A_0, amk* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static alt* ConstructConstIterator3(alt* d, aml* A_0, amm* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static alw* ConstructConstIterator4(alw* d, amn* A_0, amo* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static alv* ConstructConstIterator5(alv* d, amp* A_0, amq* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual1(als* d, als* _Right)
    {
        return ((*(long*)d == *(long*)_Right) ? 1u : 0u) != 0u;
    }
    internal unsafe static amr* ConstructNodeIterator1(amr* d, amh* _Pnode, ami* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual3(alt* d, alt* _Right)
    {
        return ((*(long*)d == *(long*)_Right) ? 1u : 0u) != 0u;
    }
    internal unsafe static ams* ConstructNodeIterator3(ams* d, aml* _Pnode, amm* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual2(alu* d, alu* _Right)
    {
        return ((*(long*)d == *(long*)_Right) ? 1u : 0u) != 0u;
    }
    internal unsafe static amt* ConstructNodeIterator2(amt* d, amj* _Pnode, amk* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual5(alv* d, alv* _Right)
    {
        return ((*(long*)d == *(long*)_Right) ? 1u : 0u) != 0u;
    }
    internal unsafe static amu* ConstructNodeIterator5(amu* d, amp* _Pnode, amq* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual4(alw* d, alw* _Right)
    {
        return ((*(long*)d == *(long*)_Right) ? 1u : 0u) != 0u;
    }
    internal unsafe static amv* ConstructNodeIterator4(amv* d, amn* _Pnode, amo* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    internal unsafe static void DestroyNodeValue1(ami* d, amh* _Ptr)
    {
    }
    internal unsafe static ami* GetValueAllocator1(alx* d)
    {
        return (ami*)d;
    }
    internal unsafe static amw* GetNodeAllocator1(alx* d)
    {
        return (amw*)d;
    }
    internal unsafe static amw* GetNodeAllocatorConst1(alx* d)
    {
        return (amw*)d;
    }
    internal unsafe static alx* AssignTreeValue1(alx* d, alx* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree((alx*)d);
        CopyTree((alx*)d, (alx*)_Right);
        return d;
    }
    internal unsafe static amw* CopyNodeAllocator1(amw* d, amw* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue2(amk* d, amj* _Ptr)
    {
    }
    internal unsafe static amk* GetValueAllocator2(alz* d)
    {
        return (amk*)d;
    }
    internal unsafe static amz* GetNodeAllocator2(alz* d)
    {
        return (amz*)d;
    }
    internal unsafe static amz* GetNodeAllocatorConst2(alz* d)
    {
        return (amz*)d;
    }
    internal unsafe static alz* AssignTreeValue2(alz* d, alz* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree((alz*)d);
        CopyTree((alz*)d, (alz*)_Right);
        return d;
    }
    internal unsafe static amz* CopyNodeAllocator2(amz* d, amz* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue3(amm* d, aml* _Ptr)
    {
    }
    internal unsafe static amm* GetValueAllocator3(amb* d)
    {
        return (amm*)d;
    }
    internal unsafe static anc* GetNodeAllocator3(amb* d)
    {
        return (anc*)d;
    }
    internal unsafe static anc* GetNodeAllocatorConst3(amb* d)
    {
        return (anc*)d;
    }
    internal unsafe static amb* AssignTreeValue3(amb* d, amb* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree((amb*)d);
        CopyTree((amb*)d, (amb*)_Right);
        return d;
    }
    internal unsafe static anc* CopyNodeAllocator3(anc* d, anc* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue4(amo* d, amn* _Ptr)
    {
    }
    internal unsafe static amo* GetValueAllocator4(amd* d)
    {
        return (amo*)d;
    }
    internal unsafe static ang* GetNodeAllocator4(amd* d)
    {
        return (ang*)d;
    }
    internal unsafe static ang* GetNodeAllocatorConst4(amd* d)
    {
        return (ang*)d;
    }
    internal unsafe static amd* AssignTreeValue4(amd* d, amd* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree((amd*)d);
        CopyTree((amd*)d, (amd*)_Right);
        return d;
    }
    internal unsafe static ang* CopyNodeAllocator4(ang* d, ang* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue5(amq* d, amp* _Ptr)
    {
    }
    internal unsafe static amq* GetValueAllocator5(amf* d)
    {
        return (amq*)d;
    }
    internal unsafe static ani* GetNodeAllocator5(amf* d)
    {
        return (ani*)d;
    }
    internal unsafe static ani* GetNodeAllocatorConst5(amf* d)
    {
        return (ani*)d;
    }
    internal unsafe static amf* AssignTreeValue5(amf* d, amf* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree((amf*)d);
        CopyTree((amf*)d, (amf*)_Right);
        return d;
    }
    internal unsafe static ani* CopyNodeAllocator5(ani* d, ani* _Al)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static amw* ReturnAmwPointerCopy(amw* d, amw* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static amz* ReturnAmzPointerCopy(amz* d, amz* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static anc* ReturnAncPointerCopy(anc* d, anc* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ang* ReturnAngPointerCopy(ang* d, ang* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ani* ReturnAniPointerCopy(ani* d, ani* A_0)
    {
        return d;
    }
    internal unsafe static jf* AdvanceCharIterator(jf* d, long _Off)
    {
        *(long*)d = *(long*)d + _Off;
        return d;
    }
    internal unsafe static amw* GetCodecBufferAllocator(CodecBuffer* d)
    {
        return (amw*)d;
    }
    internal unsafe static amw* GetCodecBufferAllocatorConst(CodecBuffer* d)
    {
        return (amw*)d;
    }
    internal unsafe static amx* GetTreeData1(alx* d)
    {
        return (amx*)d;
    }
    internal unsafe static amx* GetTreeDataConst1(alx* d)
    {
        return (amx*)d;
    }
    internal unsafe static void AllocateHead1(alx* d)
    {
        *(long*)d = AllocateHeadNode((amw*)d);
    }
    internal unsafe static amz* GetConvertStateAllocator(ConvertState* d)
    {
        return (amz*)d;
    }
    internal unsafe static amz* GetConvertStateAllocatorConst(ConvertState* d)
    {
        return (amz*)d;
    }
    internal unsafe static ana* GetTreeData2(alz* d)
    {
        return (ana*)d;
    }
    internal unsafe static ana* GetTreeDataConst2(alz* d)
    {
        return (ana*)d;
    }
    internal unsafe static void AllocateHead2(alz* d)
    {
        *(long*)d = AllocateHeadNode((amz*)d);
    }
    internal unsafe static anc* GetConvertBufferAllocator(ConvertBuffer* d)
    {
        return (anc*)d;
    }
    internal unsafe static anc* GetConvertBufferAllocatorConst(ConvertBuffer* d)
    {
        return (anc*)d;
    }
    internal unsafe static ane* GetTreeData3(amb* d)
    {
        return (ane*)d;
    }
    internal unsafe static ane* GetTreeDataConst3(amb* d)
    {
        return (ane*)d;
    }
    internal unsafe static void AllocateHead3(amb* d)
    {
        *(long*)d = AllocateHeadNode((anc*)d);
    }
    internal unsafe static ang* GetCodecStateAllocator(CodecState* d)
    {
        return (ang*)d;
    }
    internal unsafe static ang* GetCodecStateAllocatorConst(CodecState* d)
    {
        return (ang*)d;
    }
    internal unsafe static amx* GetTreeData4(amd* d)
    {
        return (amx*)d;
    }
    internal unsafe static amx* GetTreeDataConst4(amd* d)
    {
        return (amx*)d;
    }
    internal unsafe static void AllocateHead4(amd* d)
    {
        *(long*)d = AllocateHeadNode((ang*)d);
    }
    internal unsafe static ani* GetCodecOptionsAllocator(CodecOptions* d)
    {
        return (ani*)d;
    }
    internal unsafe static ani* GetCodecOptionsAllocatorConst(CodecOptions* d)
    {
        return (ani*)d;
    }
    internal unsafe static amx* GetTreeData5(amf* d)
    {
        return (amx*)d;
    }
    internal unsafe static amx* GetTreeDataConst5(amf* d)
    {
        return (amx*)d;
    }
    internal unsafe static void AllocateHead5(amf* d)
    {
        *(long*)d = AllocateHeadNode((ani*)d);
    }
    internal unsafe static string_iterator* AdvanceIterator(string_iterator* d, long _Off)
    {
        *(long*)d = *(long*)d + _Off;
        return d;
    }
    internal unsafe static amx* GetPairData1(anp* d)
    {
        return (amx*)d;
    }
    internal unsafe static amx* GetPairDataConst1(anp* d)
    {
        return (amx*)d;
    }
    internal unsafe static ana* GetPairData2(anq* d)
    {
        return (ana*)d;
    }
    internal unsafe static ana* GetPairDataConst2(anq* d)
    {
        return (ana*)d;
    }
    internal unsafe static ane* GetPairData3(anr* d)
    {
        return (ane*)d;
    }
    internal unsafe static ane* GetPairDataConst3(anr* d)
    {
        return (ane*)d;
    }
    internal unsafe static amx* GetPairData4(ans* d)
    {
        return (amx*)d;
    }
    internal unsafe static amx* GetPairDataConst4(ans* d)
    {
        return (amx*)d;
    }
    internal unsafe static amx* GetPairData5(ant* d)
    {
        return (amx*)d;
    }
    internal unsafe static amx* GetPairDataConst5(ant* d)
    {
        return (amx*)d;
    }
    internal unsafe static sbyte* DereferenceCharIterator(jf* _It)
    {
        return (sbyte*)*(long*)_It;
    }
    internal unsafe static ami* ForwardValueAllocator1(ami* _Val)
    {
        return _Val;
    }
    internal unsafe static alx* ForwardTree1(alx* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators1(amw* _Left, amw* _Right)
    {
    }
    internal unsafe static amk* ForwardValueAllocator2(amk* _Val)
    {
        return _Val;
    }
    internal unsafe static alz* ForwardTree2(alz* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators2(amz* _Left, amz* _Right)
    {
    }
    internal unsafe static amm* ForwardValueAllocator3(amm* _Val)
    {
        return _Val;
    }
    internal unsafe static amb* ForwardTree3(amb* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators3(anc* _Left, anc* _Right)
    {
    }
    internal unsafe static amo* ForwardValueAllocator4(amo* _Val)
    {
        return _Val;
    }
    internal unsafe static amd* ForwardTree4(amd* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators4(ang* _Left, ang* _Right)
    {
    }
    internal unsafe static amq* ForwardValueAllocator5(amq* _Val)
    {
        return _Val;
    }
    internal unsafe static amf* ForwardTree5(amf* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators5(ani* _Left, ani* _Right)
    {
    }
    internal unsafe static ami* GetValueAllocatorConst1(alx* d)
    {
        return (ami*)d;
    }
    internal unsafe static amx* ReturnTreeData1(alx* d, amx* e)
    {
        return e;
    }
    internal unsafe static amh* AllocateNodes1(amw* d, ulong _Count)
    {
        if (_Count > 192153584101141162)
        {
            ThrowBadArrayNewLength();
        }
        ulong e = _Count * 96;
        void* h;
        if (e >= 4096)
        {
            h = AllocateLargeBlock(e);
        }
        else if (e != 0)
        {
            h = @new(e);
        }
        else
        {
            h = null;
        }
        return (amh*)h;
    }
    internal unsafe static amk* GetValueAllocatorConst2(alz* d)
    {
        return (amk*)d;
    }
    internal unsafe static ana* ReturnTreeData2(alz* d, ana* e)
    {
        return e;
    }
    internal unsafe static amj* AllocateNodes2(amz* d, ulong _Count)
    {
        if (_Count > 256204778801521550)
        {
            ThrowBadArrayNewLength();
        }
        ulong e = _Count * 72;
        void* h;
        if (e >= 4096)
        {
            h = AllocateLargeBlock(e);
        }
        else if (e != 0)
        {
            h = @new(e);
        }
        else
        {
            h = null;
        }
        return (amj*)h;
    }
    internal unsafe static amm* GetValueAllocatorConst3(amb* d)
    {
        return (amm*)d;
    }
    internal unsafe static ane* ReturnTreeData3(amb* d, ane* e)
    {
        return e;
    }
    internal unsafe static aml* AllocateNodes3(anc* d, ulong _Count)
    {
        if (_Count > 329406144173384850)
        {
            ThrowBadArrayNewLength();
        }
        ulong e = _Count * 56;
        void* h;
        if (e >= 4096)
        {
            h = AllocateLargeBlock(e);
        }
        else if (e != 0)
        {
            h = @new(e);
        }
        else
        {
            h = null;
        }
        return (aml*)h;
    }
    internal unsafe static amo* GetValueAllocatorConst4(amd* d)
    {
        return (amo*)d;
    }
    internal unsafe static amx* ReturnTreeData4(amd* d, amx* e)
    {
        return e;
    }
    internal unsafe static amn* AllocateNodes4(ang* d, ulong _Count)
    {
        if (_Count > 256204778801521550)
        {
            ThrowBadArrayNewLength();
        }
        ulong e = _Count * 72;
        void* h;
        if (e >= 4096)
        {
            h = AllocateLargeBlock(e);
        }
        else if (e != 0)
        {
            h = @new(e);
        }
        else
        {
            h = null;
        }
        return (amn*)h;
    }
    internal unsafe static amq* GetValueAllocatorConst5(amf* d)
    {
        return (amq*)d;
    }
    internal unsafe static amx* ReturnTreeData5(amf* d, amx* e)
    {
        return e;
    }
    internal unsafe static amp* AllocateNodes5(ani* d, ulong _Count)
    {
        if (_Count > 230584300921369395)
        {
            ThrowBadArrayNewLength();
        }
        ulong e = _Count * 80;
        void* h;
        if (e >= 4096)
        {
            h = AllocateLargeBlock(e);
        }
        else if (e != 0)
        {
            h = @new(e);
        }
        else
        {
            h = null;
        }
        return (amp*)h;
    }
    internal unsafe static void ReleaseByteSpan(aos* d)
    {
        Destroy((ByteSpan*)d);
    }
    internal unsafe static void ReleaseArenaSlot(aot* d)
    {
        Destroy((ArenaSlot*)d);
    }
    internal unsafe static void ReleaseAlignmentInfo(aou* d)
    {
        Destroy((AlignmentInfo*)d);
    }
    internal unsafe static void ReleaseAllocationInfo(aov* d)
    {
        Destroy((AllocationInfo*)d);
    }
    internal unsafe static void ReleaseChunkInfo(aow* d)
    {
        Destroy((ChunkInfo*)d);
    }
    internal unsafe static ulong MaxSizeTree1(alx* d)
    {
        return 192153584101141162;
    }
    internal unsafe static ulong MaxSizeTree2(alz* d)
    {
        return 256204778801521550;
    }
    internal unsafe static ulong MaxSizeTree3(amb* d)
    {
        return 329406144173384850;
    }
    internal unsafe static ulong MaxSizeTree4(amd* d)
    {
        return 256204778801521550;
    }
    internal unsafe static ulong MaxSizeTree5(amf* d)
    {
        return 230584300921369395;
    }
}
