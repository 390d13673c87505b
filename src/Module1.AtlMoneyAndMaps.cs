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
        if (e == 0)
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
    internal unsafe static ATL.TraceCategory1* InitTraceCategory1(ATL.TraceCategory1* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory2* InitTraceCategory2(ATL.TraceCategory2* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory3* InitTraceCategory3(ATL.TraceCategory3* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory4* InitTraceCategory4(ATL.TraceCategory4* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory5* InitTraceCategory5(ATL.TraceCategory5* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory6* InitTraceCategory6(ATL.TraceCategory6* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory7* InitTraceCategory7(ATL.TraceCategory7* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory8* InitTraceCategory8(ATL.TraceCategory8* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory9* InitTraceCategory9(ATL.TraceCategory9* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory10* InitTraceCategory10(ATL.TraceCategory10* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory11* InitTraceCategory11(ATL.TraceCategory11* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory12* InitTraceCategory12(ATL.TraceCategory12* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory13* InitTraceCategory13(ATL.TraceCategory13* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory14* InitTraceCategory14(ATL.TraceCategory14* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory15* InitTraceCategory15(ATL.TraceCategory15* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory16* InitTraceCategory16(ATL.TraceCategory16* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory17* InitTraceCategory17(ATL.TraceCategory17* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory18* InitTraceCategory18(ATL.TraceCategory18* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory19* InitTraceCategory19(ATL.TraceCategory19* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory20* InitTraceCategory20(ATL.TraceCategory20* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory21* InitTraceCategory21(ATL.TraceCategory21* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory22* InitTraceCategory22(ATL.TraceCategory22* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static ATL.TraceCategory23* InitTraceCategory23(ATL.TraceCategory23* d, sbyte* pszCategoryName)
    {
        return d;
    }
    internal unsafe static void ReleaseAtlObject(ATL.CComPtr* d)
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
        return GetCSGStringLength(TrimCSGString(editText)) == 0 ? 0 : 1;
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
        return dfValue;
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
        return d;
    }
    internal static int ConvertMoneyToPennies(double money)
    {
        return (int)Round(money * 100f, 0);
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
        if (cVatFlag != 0)
        {
            d = 82;
        }
        return d;
    }
    internal unsafe static void DestroyTree5(map5* d)
    {
        EraseHead((tree_val5*)d, (node_allocator5*)d);
    }
    internal unsafe static void DestroyTree4(map4* d)
    {
        EraseHead((tree_val4*)d, (node_allocator4*)d);
    }
    internal unsafe static void DestroyTree3(map3* d)
    {
        EraseHead((tree_val3*)d, (node_allocator3*)d);
    }
    internal unsafe static void DestroyTree2(map2* d)
    {
        EraseHead((tree_val2*)d, (node_allocator2*)d);
    }
    internal unsafe static void DestroyTree1(map1* d)
    {
        EraseHead((tree_val1*)d, (node_allocator1*)d);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual1(tree_const_iterator1* d, tree_const_iterator1* _Right)
    {
        return *(long*)d != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual3(tree_const_iterator3* d, tree_const_iterator3* _Right)
    {
        return *(long*)d != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual2(tree_const_iterator2* d, tree_const_iterator2* _Right)
    {
        return *(long*)d != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual5(tree_const_iterator5* d, tree_const_iterator5* _Right)
    {
        return *(long*)d != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual4(tree_const_iterator4* d, tree_const_iterator4* _Right)
    {
        return *(long*)d != *(long*)_Right;
    }
    internal unsafe static map1* AssignTree1(map1* d, map1* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((tree1*)d);
            CopyTree((tree1*)d, (tree1*)_Right);
        }
        return d;
    }
    internal unsafe static tree_iterator1* FindInTree1(tree1* d, tree_iterator1* e, @string* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static tree_iterator1* GetTreeEnd1(tree1* d, tree_iterator1* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree1(tree1* d)
    {
        EraseHead((tree_val1*)d, (node_allocator1*)d);
    }
    internal unsafe static map2* AssignTree2(map2* d, map2* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((tree2*)d);
            CopyTree((tree2*)d, (tree2*)_Right);
        }
        return d;
    }
    internal unsafe static tree_iterator2* FindInTree2(tree2* d, tree_iterator2* e, int* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static tree_iterator2* GetTreeEnd2(tree2* d, tree_iterator2* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree2(tree2* d)
    {
        EraseHead((tree_val2*)d, (node_allocator2*)d);
    }
    internal unsafe static map3* AssignTree3(map3* d, map3* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((tree3*)d);
            CopyTree((tree3*)d, (tree3*)_Right);
        }
        return d;
    }
    internal unsafe static tree_iterator3* FindInTree3(tree3* d, tree_iterator3* e, int* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static tree_iterator3* GetTreeEnd3(tree3* d, tree_iterator3* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree3(tree3* d)
    {
        EraseHead((tree_val3*)d, (node_allocator3*)d);
    }
    internal unsafe static map4* AssignTree4(map4* d, map4* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((tree4*)d);
            CopyTree((tree4*)d, (tree4*)_Right);
        }
        return d;
    }
    internal unsafe static tree_iterator4* FindInTree4(tree4* d, tree_iterator4* e, @string* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static tree_iterator4* GetTreeEnd4(tree4* d, tree_iterator4* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree4(tree4* d)
    {
        EraseHead((tree_val4*)d, (node_allocator4*)d);
    }
    internal unsafe static map5* AssignTree5(map5* d, map5* _Right)
    {
        if ((nint)d != (nint)_Right)
        {
            ClearTree((tree5*)d);
            CopyTree((tree5*)d, (tree5*)_Right);
        }
        return d;
    }
    internal unsafe static tree_iterator5* FindInTree5(tree5* d, tree_iterator5* e, @string* _Keyval)
    {
        *(long*)e = FindNode(d, _Keyval);
        return e;
    }
    internal unsafe static tree_iterator5* GetTreeEnd5(tree5* d, tree_iterator5* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }
    internal unsafe static void TidyTree5(tree5* d)
    {
        EraseHead((tree_val5*)d, (node_allocator5*)d);
    }
    internal unsafe static tree_iterator1* ConstructTreeIterator1(tree_iterator1* d, tree_node1* A_0, tree_val1* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_iterator2* ConstructTreeIterator2(tree_iterator2* d, tree_node2* A_0, tree_val2* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_iterator3* ConstructTreeIterator3(tree_iterator3* d, tree_node3* A_0, tree_val3* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_iterator4* ConstructTreeIterator4(tree_iterator4* d, tree_node4* A_0, tree_val4* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_iterator5* ConstructTreeIterator5(tree_iterator5* d, tree_node5* A_0, tree_val5* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_const_iterator1* ConstructConstIterator1(tree_const_iterator1* d, tree_node1* A_0, tree_val1* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_const_iterator2* ConstructConstIterator2(tree_const_iterator2* d, tree_node2* A_0, tree_val2* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_const_iterator3* ConstructConstIterator3(tree_const_iterator3* d, tree_node3* A_0, tree_val3* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_const_iterator4* ConstructConstIterator4(tree_const_iterator4* d, tree_node4* A_0, tree_val4* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    internal unsafe static tree_const_iterator5* ConstructConstIterator5(tree_const_iterator5* d, tree_node5* A_0, tree_val5* A_1)
    {
        *(long*)d = (long)A_0;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual1(tree_const_iterator1* d, tree_const_iterator1* _Right)
    {
        return *(long*)d == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator1* ConstructNodeIterator1(tree_unchecked_iterator1* d, tree_node1* _Pnode, tree_val1* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual3(tree_const_iterator3* d, tree_const_iterator3* _Right)
    {
        return *(long*)d == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator3* ConstructNodeIterator3(tree_unchecked_iterator3* d, tree_node3* _Pnode, tree_val3* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual2(tree_const_iterator2* d, tree_const_iterator2* _Right)
    {
        return *(long*)d == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator2* ConstructNodeIterator2(tree_unchecked_iterator2* d, tree_node2* _Pnode, tree_val2* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual5(tree_const_iterator5* d, tree_const_iterator5* _Right)
    {
        return *(long*)d == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator5* ConstructNodeIterator5(tree_unchecked_iterator5* d, tree_node5* _Pnode, tree_val5* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual4(tree_const_iterator4* d, tree_const_iterator4* _Right)
    {
        return *(long*)d == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator4* ConstructNodeIterator4(tree_unchecked_iterator4* d, tree_node4* _Pnode, tree_val4* _Plist)
    {
        *(long*)d = (long)_Pnode;
        return d;
    }
    internal unsafe static void DestroyNodeValue1(tree_val1* d, tree_node1* _Ptr)
    {
    }
    internal unsafe static tree_val1* GetTreeVal1(tree1* d)
    {
        return (tree_val1*)d;
    }
    internal unsafe static node_allocator1* GetNodeAllocator1(tree1* d)
    {
        return (node_allocator1*)d;
    }
    internal unsafe static node_allocator1* GetNodeAllocatorConst1(tree1* d)
    {
        return (node_allocator1*)d;
    }
    internal unsafe static tree1* AssignTreeValue1(tree1* d, tree1* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree(d);
        CopyTree(d, _Right);
        return d;
    }
    internal unsafe static node_allocator1* CopyNodeAllocator1(node_allocator1* d, node_allocator1* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue2(tree_val2* d, tree_node2* _Ptr)
    {
    }
    internal unsafe static tree_val2* GetTreeVal2(tree2* d)
    {
        return (tree_val2*)d;
    }
    internal unsafe static node_allocator2* GetNodeAllocator2(tree2* d)
    {
        return (node_allocator2*)d;
    }
    internal unsafe static node_allocator2* GetNodeAllocatorConst2(tree2* d)
    {
        return (node_allocator2*)d;
    }
    internal unsafe static tree2* AssignTreeValue2(tree2* d, tree2* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree(d);
        CopyTree(d, _Right);
        return d;
    }
    internal unsafe static node_allocator2* CopyNodeAllocator2(node_allocator2* d, node_allocator2* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue3(tree_val3* d, tree_node3* _Ptr)
    {
    }
    internal unsafe static tree_val3* GetTreeVal3(tree3* d)
    {
        return (tree_val3*)d;
    }
    internal unsafe static node_allocator3* GetNodeAllocator3(tree3* d)
    {
        return (node_allocator3*)d;
    }
    internal unsafe static node_allocator3* GetNodeAllocatorConst3(tree3* d)
    {
        return (node_allocator3*)d;
    }
    internal unsafe static tree3* AssignTreeValue3(tree3* d, tree3* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree(d);
        CopyTree(d, _Right);
        return d;
    }
    internal unsafe static node_allocator3* CopyNodeAllocator3(node_allocator3* d, node_allocator3* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue4(tree_val4* d, tree_node4* _Ptr)
    {
    }
    internal unsafe static tree_val4* GetTreeVal4(tree4* d)
    {
        return (tree_val4*)d;
    }
    internal unsafe static node_allocator4* GetNodeAllocator4(tree4* d)
    {
        return (node_allocator4*)d;
    }
    internal unsafe static node_allocator4* GetNodeAllocatorConst4(tree4* d)
    {
        return (node_allocator4*)d;
    }
    internal unsafe static tree4* AssignTreeValue4(tree4* d, tree4* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree(d);
        CopyTree(d, _Right);
        return d;
    }
    internal unsafe static node_allocator4* CopyNodeAllocator4(node_allocator4* d, node_allocator4* _Al)
    {
        return d;
    }
    internal unsafe static void DestroyNodeValue5(tree_val5* d, tree_node5* _Ptr)
    {
    }
    internal unsafe static tree_val5* GetTreeVal5(tree5* d)
    {
        return (tree_val5*)d;
    }
    internal unsafe static node_allocator5* GetNodeAllocator5(tree5* d)
    {
        return (node_allocator5*)d;
    }
    internal unsafe static node_allocator5* GetNodeAllocatorConst5(tree5* d)
    {
        return (node_allocator5*)d;
    }
    internal unsafe static tree5* AssignTreeValue5(tree5* d, tree5* _Right)
    {
        if ((nint)d == (nint)_Right)
        {
            return d;
        }
        ClearTree(d);
        CopyTree(d, _Right);
        return d;
    }
    internal unsafe static node_allocator5* CopyNodeAllocator5(node_allocator5* d, node_allocator5* _Al)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator1* ReturnNodeAllocator1PointerCopy(node_allocator1* d, node_allocator1* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator2* ReturnNodeAllocator2PointerCopy(node_allocator2* d, node_allocator2* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator3* ReturnNodeAllocator3PointerCopy(node_allocator3* d, node_allocator3* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator4* ReturnNodeAllocator4PointerCopy(node_allocator4* d, node_allocator4* A_0)
    {
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator5* ReturnNodeAllocator5PointerCopy(node_allocator5* d, node_allocator5* A_0)
    {
        return d;
    }
    internal unsafe static string_const_iterator* AdvanceCharIterator(string_const_iterator* d, long _Off)
    {
        *(long*)d = *(long*)d + _Off;
        return d;
    }
    internal unsafe static node_allocator1* GetTreePair1Allocator(TreePair1* d)
    {
        return (node_allocator1*)d;
    }
    internal unsafe static node_allocator1* GetTreePair1AllocatorConst(TreePair1* d)
    {
        return (node_allocator1*)d;
    }
    internal unsafe static less_string* GetKeyCompare1(tree1* d)
    {
        return (less_string*)d;
    }
    internal unsafe static less_string* GetKeyCompareConst1(tree1* d)
    {
        return (less_string*)d;
    }
    internal unsafe static void AllocateHead1(tree1* d)
    {
        *(long*)d = AllocateHeadNode((node_allocator1*)d);
    }
    internal unsafe static node_allocator2* GetTreePair2Allocator(TreePair2* d)
    {
        return (node_allocator2*)d;
    }
    internal unsafe static node_allocator2* GetTreePair2AllocatorConst(TreePair2* d)
    {
        return (node_allocator2*)d;
    }
    internal unsafe static key_compare2* GetKeyCompare2(tree2* d)
    {
        return (key_compare2*)d;
    }
    internal unsafe static key_compare2* GetKeyCompareConst2(tree2* d)
    {
        return (key_compare2*)d;
    }
    internal unsafe static void AllocateHead2(tree2* d)
    {
        *(long*)d = AllocateHeadNode((node_allocator2*)d);
    }
    internal unsafe static node_allocator3* GetTreePair3Allocator(TreePair3* d)
    {
        return (node_allocator3*)d;
    }
    internal unsafe static node_allocator3* GetTreePair3AllocatorConst(TreePair3* d)
    {
        return (node_allocator3*)d;
    }
    internal unsafe static key_compare3* GetKeyCompare3(tree3* d)
    {
        return (key_compare3*)d;
    }
    internal unsafe static key_compare3* GetKeyCompareConst3(tree3* d)
    {
        return (key_compare3*)d;
    }
    internal unsafe static void AllocateHead3(tree3* d)
    {
        *(long*)d = AllocateHeadNode((node_allocator3*)d);
    }
    internal unsafe static node_allocator4* GetTreePair4Allocator(TreePair4* d)
    {
        return (node_allocator4*)d;
    }
    internal unsafe static node_allocator4* GetTreePair4AllocatorConst(TreePair4* d)
    {
        return (node_allocator4*)d;
    }
    internal unsafe static less_string* GetKeyCompare4(tree4* d)
    {
        return (less_string*)d;
    }
    internal unsafe static less_string* GetKeyCompareConst4(tree4* d)
    {
        return (less_string*)d;
    }
    internal unsafe static void AllocateHead4(tree4* d)
    {
        *(long*)d = AllocateHeadNode((node_allocator4*)d);
    }
    internal unsafe static node_allocator5* GetTreePair5Allocator(TreePair5* d)
    {
        return (node_allocator5*)d;
    }
    internal unsafe static node_allocator5* GetTreePair5AllocatorConst(TreePair5* d)
    {
        return (node_allocator5*)d;
    }
    internal unsafe static less_string* GetKeyCompare5(tree5* d)
    {
        return (less_string*)d;
    }
    internal unsafe static less_string* GetKeyCompareConst5(tree5* d)
    {
        return (less_string*)d;
    }
    internal unsafe static void AllocateHead5(tree5* d)
    {
        *(long*)d = AllocateHeadNode((node_allocator5*)d);
    }
    internal unsafe static string_iterator* AdvanceIterator(string_iterator* d, long _Off)
    {
        *(long*)d = *(long*)d + _Off;
        return d;
    }
    internal unsafe static less_string* GetPairKeyCompare1(key_compare_pair1* d)
    {
        return (less_string*)d;
    }
    internal unsafe static less_string* GetPairKeyCompareConst1(key_compare_pair1* d)
    {
        return (less_string*)d;
    }
    internal unsafe static key_compare2* GetPairKeyCompare2(key_compare_pair2* d)
    {
        return (key_compare2*)d;
    }
    internal unsafe static key_compare2* GetPairKeyCompareConst2(key_compare_pair2* d)
    {
        return (key_compare2*)d;
    }
    internal unsafe static key_compare3* GetPairKeyCompare3(key_compare_pair3* d)
    {
        return (key_compare3*)d;
    }
    internal unsafe static key_compare3* GetPairKeyCompareConst3(key_compare_pair3* d)
    {
        return (key_compare3*)d;
    }
    internal unsafe static less_string* GetPairKeyCompare4(key_compare_pair4* d)
    {
        return (less_string*)d;
    }
    internal unsafe static less_string* GetPairKeyCompareConst4(key_compare_pair4* d)
    {
        return (less_string*)d;
    }
    internal unsafe static less_string* GetPairKeyCompare5(key_compare_pair5* d)
    {
        return (less_string*)d;
    }
    internal unsafe static less_string* GetPairKeyCompareConst5(key_compare_pair5* d)
    {
        return (less_string*)d;
    }
    internal unsafe static sbyte* DereferenceCharIterator(string_const_iterator* _It)
    {
        return (sbyte*)*(long*)_It;
    }
    internal unsafe static tree_val1* ForwardTreeVal1(tree_val1* _Val)
    {
        return _Val;
    }
    internal unsafe static tree1* ForwardTree1(tree1* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators1(node_allocator1* _Left, node_allocator1* _Right)
    {
    }
    internal unsafe static tree_val2* ForwardTreeVal2(tree_val2* _Val)
    {
        return _Val;
    }
    internal unsafe static tree2* ForwardTree2(tree2* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators2(node_allocator2* _Left, node_allocator2* _Right)
    {
    }
    internal unsafe static tree_val3* ForwardTreeVal3(tree_val3* _Val)
    {
        return _Val;
    }
    internal unsafe static tree3* ForwardTree3(tree3* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators3(node_allocator3* _Left, node_allocator3* _Right)
    {
    }
    internal unsafe static tree_val4* ForwardTreeVal4(tree_val4* _Val)
    {
        return _Val;
    }
    internal unsafe static tree4* ForwardTree4(tree4* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators4(node_allocator4* _Left, node_allocator4* _Right)
    {
    }
    internal unsafe static tree_val5* ForwardTreeVal5(tree_val5* _Val)
    {
        return _Val;
    }
    internal unsafe static tree5* ForwardTree5(tree5* _Val)
    {
        return _Val;
    }
    internal unsafe static void SwapAllocators5(node_allocator5* _Left, node_allocator5* _Right)
    {
    }
    internal unsafe static tree_val1* GetTreeValConst1(tree1* d)
    {
        return (tree_val1*)d;
    }
    internal unsafe static less_string* ReturnKeyCompare1(tree1* d, less_string* e)
    {
        return e;
    }
    internal unsafe static tree_node1* AllocateNodes1(node_allocator1* d, ulong _Count)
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
        return (tree_node1*)h;
    }
    internal unsafe static tree_val2* GetTreeValConst2(tree2* d)
    {
        return (tree_val2*)d;
    }
    internal unsafe static key_compare2* ReturnKeyCompare2(tree2* d, key_compare2* e)
    {
        return e;
    }
    internal unsafe static tree_node2* AllocateNodes2(node_allocator2* d, ulong _Count)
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
        return (tree_node2*)h;
    }
    internal unsafe static tree_val3* GetTreeValConst3(tree3* d)
    {
        return (tree_val3*)d;
    }
    internal unsafe static key_compare3* ReturnKeyCompare3(tree3* d, key_compare3* e)
    {
        return e;
    }
    internal unsafe static tree_node3* AllocateNodes3(node_allocator3* d, ulong _Count)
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
        return (tree_node3*)h;
    }
    internal unsafe static tree_val4* GetTreeValConst4(tree4* d)
    {
        return (tree_val4*)d;
    }
    internal unsafe static less_string* ReturnKeyCompare4(tree4* d, less_string* e)
    {
        return e;
    }
    internal unsafe static tree_node4* AllocateNodes4(node_allocator4* d, ulong _Count)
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
        return (tree_node4*)h;
    }
    internal unsafe static tree_val5* GetTreeValConst5(tree5* d)
    {
        return (tree_val5*)d;
    }
    internal unsafe static less_string* ReturnKeyCompare5(tree5* d, less_string* e)
    {
        return e;
    }
    internal unsafe static tree_node5* AllocateNodes5(node_allocator5* d, ulong _Count)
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
        return (tree_node5*)h;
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
    internal unsafe static ulong MaxSizeTree1(tree1* d)
    {
        return 192153584101141162;
    }
    internal unsafe static ulong MaxSizeTree2(tree2* d)
    {
        return 256204778801521550;
    }
    internal unsafe static ulong MaxSizeTree3(tree3* d)
    {
        return 329406144173384850;
    }
    internal unsafe static ulong MaxSizeTree4(tree4* d)
    {
        return 256204778801521550;
    }
    internal unsafe static ulong MaxSizeTree5(tree5* d)
    {
        return 230584300921369395;
    }
}
