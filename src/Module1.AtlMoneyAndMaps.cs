/*
 * Gathers pointer-level helpers for native structures: COM and Win32 wrappers for critical
 * sections, BSTRs, VARIANTs and handles; money rounding; a ten-digit check-digit test; and
 * operations for five numbered tree types. The tree helpers rest on one layout rule: a map, its
 * tree, tree value, node allocator and key comparer share one address, so each accessor is a cast.
 * The first 8 bytes hold the head node that AllocateHead* writes and GetTreeEnd* reads back as the
 * end position. Iterators are one word holding a node address. The money helpers funnel through
 * Round, which uses the same 5e-09 near-zero tolerance as NormaliseZero.
 */
using std;
using System;

internal partial class Module1
{
    /// <summary>
    /// Placement form of allocation: the storage already exists at _Where, so size and tag are
    /// ignored and the same address is handed back for construction in place.
    /// </summary>
    internal unsafe static void* PlacementNew(ulong size, void* _Where, r.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Does no setup of its own; the operating-system critical section inside self is set up only
    /// by InitCriticalSection, which has to run before the section is used.
    /// </summary>
    internal unsafe static void ConstructCriticalSection(ATL.CComCriticalSection* self)
    {
    }
    /// <summary>
    /// Returns 0 on success; on failure it turns the Win32 error from GetLastError into a negative
    /// HRESULT, so callers can test the result with hr &lt; 0.
    /// </summary>
    internal unsafe static int InitCriticalSection(ATL.CComCriticalSection* self)
    {
        uint error;
        int hr = 0;
        // The cast relies on the ATL object beginning with the Win32 critical section; it is set
        // up with a zero spin count and no flags, and a zero return means setup failed.
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
        {
            error = GetLastError();
            uint hresult;
            // An error code that is already zero or negative when read as int is passed through
            // unchanged, since it already reads as an HRESULT.
            if ((int)error <= 0)
            {
                hresult = error;
            }
            else
            {
                // Keeps the low 16 bits of the error and ORs in a fixed high part with the top bit
                // set. For example, error 5 becomes 2147942405, which is negative when cast to
                // int.
                hresult = ((error & 65535u) | 2147942400u);
            }
            hr = (int)hresult;
        }
        return hr;
    }
    /// <summary>
    /// Releases the operating-system resources of a section set up by InitCriticalSection; it
    /// reports 0 whatever happens, so it gives callers no failure to check.
    /// </summary>
    internal unsafe static int TermCriticalSection(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }
    /// <summary>
    /// Returns a newly allocated copy of the BSTR stored in the first word of self, or null when
    /// self holds no string; the caller owns the copy and must free it.
    /// </summary>
    internal unsafe static char* CopyBstr(ATL.CComBSTR* self)
    {
        ulong bstr = (ulong)(*(long*)self);
        if (bstr == 0)
        {
            return null;
        }
        if (bstr != 0)
        {
            // Copying by byte length rather than by character scan keeps embedded null characters
            // and any odd trailing byte of the source.
            uint byteLength = SysStringByteLen(bstr);
            return SysAllocStringByteLen(*(long*)self, byteLength);
        }
        return SysAllocStringByteLen(0L, 0u);
    }
    /// <summary>
    /// VariantCopy clears the destination before copying, so self must already hold a valid or
    /// initialised variant; the HRESULT is returned unchanged for the caller to check.
    /// </summary>
    internal unsafe static int CopyVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ATL.CHandle* MoveHandle(ATL.CHandle* self, ATL.CHandle* h)
    {
        // Transfers ownership: the handle is read from h and h is zeroed, so only self holds it
        // afterwards. Whatever self held before is overwritten here without being closed.
        void* handle = (void*)*(long*)h;
        *(long*)h = 0L;
        *(long*)self = (long)handle;
        return self;
    }
    /// <summary>
    /// Stores h directly in self; any handle self held before is overwritten, and self becomes
    /// responsible for h.
    /// </summary>
    internal unsafe static void AttachHandle(ATL.CHandle* self, void* h)
    {
        *(long*)self = (long)h;
    }
    /// <summary>
    /// Hands the handle back to the caller and zeroes self, so self no longer refers to it and the
    /// caller becomes responsible for closing it.
    /// </summary>
    internal unsafe static void* DetachHandle(ATL.CHandle* self)
    {
        long handle = *(long*)self;
        *(long*)self = 0L;
        return (void*)handle;
    }
    /// <summary>
    /// Builds nothing; the matching cleanup is registered separately through
    /// RegisterReleaseFactories.
    /// </summary>
    internal unsafe static ATL.CAtlReleaseManagedClassFactories* ConstructReleaseFactories(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }
    internal unsafe static void RegisterReleaseFactories()
    {
        // Queues DestroyReleaseFactories with the managed at-exit list so that it runs during
        // shutdown rather than at a point the caller picks.
        _atexit_m(&DestroyReleaseFactories);
    }
    /// <summary>
    /// Frees the BSTR held in the first word of the entry; the string must not be used afterwards.
    /// </summary>
    internal unsafe static void FreeStringDispId(ATL.CComTypeInfoHolder.stringdispid* self)
    {
        SysFreeString(*(long*)self);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static _variant_t* InitVariant(_variant_t* self, _variant_t* varSrc)
    {
        // The variant is initialised first because VariantCopy clears its destination, and
        // clearing uninitialised memory would act on garbage.
        VariantInit((tagVARIANT*)self);
        int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        if (hr < 0)
        {
            // A failed copy is raised as a COM error here instead of being returned, so this
            // method's callers only ever receive a successfully copied variant.
            _com_issue_error(hr);
        }
        return self;
    }
    /// <summary>
    /// Like the twenty-two other InitTraceCategory methods, this returns self untouched; the
    /// category name argument is not stored or read.
    /// </summary>
    internal unsafe static ATL.TraceCategory1* InitTraceCategory1(ATL.TraceCategory1* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory2* InitTraceCategory2(ATL.TraceCategory2* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory3* InitTraceCategory3(ATL.TraceCategory3* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory4* InitTraceCategory4(ATL.TraceCategory4* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory5* InitTraceCategory5(ATL.TraceCategory5* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory6* InitTraceCategory6(ATL.TraceCategory6* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory7* InitTraceCategory7(ATL.TraceCategory7* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory8* InitTraceCategory8(ATL.TraceCategory8* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory9* InitTraceCategory9(ATL.TraceCategory9* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory10* InitTraceCategory10(ATL.TraceCategory10* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory11* InitTraceCategory11(ATL.TraceCategory11* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory12* InitTraceCategory12(ATL.TraceCategory12* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory13* InitTraceCategory13(ATL.TraceCategory13* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory14* InitTraceCategory14(ATL.TraceCategory14* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory15* InitTraceCategory15(ATL.TraceCategory15* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory16* InitTraceCategory16(ATL.TraceCategory16* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory17* InitTraceCategory17(ATL.TraceCategory17* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory18* InitTraceCategory18(ATL.TraceCategory18* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory19* InitTraceCategory19(ATL.TraceCategory19* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory20* InitTraceCategory20(ATL.TraceCategory20* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory21* InitTraceCategory21(ATL.TraceCategory21* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory22* InitTraceCategory22(ATL.TraceCategory22* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static ATL.TraceCategory23* InitTraceCategory23(ATL.TraceCategory23* self, sbyte* pszCategoryName)
    {
        return self;
    }
    internal unsafe static void ReleaseAtlObject(ATL.CComPtr* self)
    {
        // Hands the interface pointer to ReleaseComPointer, which does the actual release.
        ReleaseComPointer(self);
    }
    /// <summary>
    /// Returns 1 when the trimmed string is empty or when its first digit matches the check digit
    /// computed from the other nine, and 0 otherwise.
    /// </summary>
    internal unsafe static int ValidateUTRCheckDigit(CSGString* UTR)
    {
        // Leading and trailing spaces are trimmed before the length and digit checks, so a correct
        // number surrounded by spaces is still accepted.
        TrimCSGStringLeft(UTR);
        TrimCSGStringRight(UTR);
        // An empty value is reported as valid, leaving any decision about whether the field is
        // required to the caller.
        if (IsCSGStringEmpty(UTR) != 0)
        {
            return 1;
        }
        // Exactly ten characters are required; nine or eleven digits fail without any digit being
        // examined.
        if (GetCSGStringLength(UTR) != 10)
        {
            return 0;
        }
        int checkDigit;
        int i = 0;
        // Every one of the ten characters has to pass isdigit before any arithmetic, so the sums
        // below only ever see digit characters.
        do
        {
            if (isdigit(GetCSGStringChar(UTR, i)) == 0)
            {
                return 0;
            }
            i = (i + 1);
        }
        while (i < 10);
        // Expanded, these nested expressions weight characters 1 to 9 by 6, 7, 8, 9, 10, 5, 4, 3
        // and 2, and the constant inside this first term offsets the character code of each digit,
        // so the total is a weighted sum of digit values.
        int by = (GetCSGStringChar(UTR, 4) - 288) * 3;
        int @as = GetCSGStringChar(UTR, 1) * 2 + by;
        int x = (GetCSGStringChar(UTR, 8) + @as) * 3;
        int t = GetCSGStringChar(UTR, 3) * 2;
        int s = (GetCSGStringChar(UTR, 7) + t) * 2;
        int p = (GetCSGStringChar(UTR, 9) + s) * 2 + x;
        int n = GetCSGStringChar(UTR, 5) * 2;
        int h = (GetCSGStringChar(UTR, 6) + n) * 5 + p;
        checkDigit = GetCSGStringChar(UTR, 2) * 7 + h;
        // This equals 11 minus the sum modulo 11, giving 1 to 11. For digits 234567890 in
        // positions 1 to 9 the sum is 264, a multiple of 11, so the result is 11, not 0.
        checkDigit = (checkDigit / 11 + 1) * 11 - checkDigit;
        // Ten and eleven are folded to 1 and 2, so the expected digit is always between 1 and 9;
        // in the 264 example 11 becomes 2.
        if (checkDigit > 9)
        {
            checkDigit = checkDigit + -9;
        }
        // Subtracting 48 turns the first character into its digit value before it is compared with
        // the computed check digit.
        return (checkDigit == GetCSGStringChar(UTR, 0) - 48) ? 1 : 0;
    }
    internal unsafe static int DoesCSGStringHaveValidTextContent(CSGString* editText)
    {
        // Returns 1 only when something other than leading or trailing spaces remains, using the
        // string that TrimCSGString returns.
        return GetCSGStringLength(TrimCSGString(editText)) == 0 ? 0 : 1;
    }
    internal unsafe static uint GetEnvironmentVariable(sbyte* lpName, sbyte* lpBuffer, uint nSize)
    {
        // Forwards to the ANSI Win32 call: the result is the number of characters copied, or the
        // buffer size needed when nSize is too small, and 0 when the variable is not found.
        return GetEnvironmentVariableA(lpName, lpBuffer, nSize);
    }
    /// <summary>
    /// Maps any value strictly inside plus or minus 5e-09, including negative zero, to positive
    /// zero so that tiny rounding residues compare and print as 0.
    /// </summary>
    internal static double NormaliseZero(double dfValue)
    {
        if (dfValue > -5e-09 && dfValue < 5E-09)
        {
            dfValue = new double();
        }
        return dfValue;
    }
    /// <summary>
    /// Rounds half away from zero to iPlaces decimal places by scaling up by ten per place,
    /// rounding, and scaling back down. When iPlaces is zero or negative the loops do not run, and
    /// the value is rounded to a whole number.
    /// </summary>
    internal static double Round(double dfValue, short iPlaces)
    {
        double result = 0f;
        short i;
        double fraction;
        int negative = 0;
        // Near-zero residues are cleared first so that something like -1e-12 cannot come out as
        // negative zero.
        if (Math.Abs(dfValue) < 5e-09)
        {
            dfValue = new double();
        }
        // Working on the magnitude and restoring the sign at the end makes -2.5 round to -3, the
        // mirror of 2.5 becoming 3.
        if (dfValue < 0f)
        {
            negative = 1;
            dfValue = 0f - dfValue;
        }
        i = 0;
        // Scaling one factor of ten at a time; for Round(2.345, 2) the value becomes roughly 234.5
        // after two passes.
        while (i < iPlaces)
        {
            dfValue = dfValue * 10f;
            i = (short)(i + 1);
        }
        result = Math.Floor(dfValue);
        fraction = dfValue - result;
        // Binary scaling can leave a true half slightly short, for example 234.4999999999;
        // snapping anything within 5e-09 of 0.5 makes such a value round up as intended.
        if (Math.Abs(fraction - 0.5) < 5e-09)
        {
            fraction = 0.5;
        }
        // So 234.5 becomes 235, and after the two divisions below the result is 2.35.
        if (fraction >= 0.5)
        {
            result = result + 1f;
        }
        i = 0;
        // Dividing back one factor of ten per place mirrors the scaling loop above.
        while (i < iPlaces)
        {
            result = result / 10f;
            i = (short)(i + 1);
        }
        if (negative != 0)
        {
            result = 0f - result;
        }
        return result;
    }
    internal static int ConvertMoneyToPennies(double money)
    {
        // Scales to pennies and rounds to a whole number through Round, so 1.005, which scales to
        // about 100.49999999999999, becomes 101 pennies rather than 100.
        return (int)Round(money * 100f, 0);
    }
    /// <summary>
    /// Divides the amount by the rate and rounds to two places; for example 100 at a rate of 0.8
    /// gives 125.
    /// </summary>
    internal static double CalculateEuroFromSterling(double dfAmount, double dfRate)
    {
        double euro = 0f;
        // A zero rate returns 0 instead of dividing, so callers cannot tell a zero rate from a
        // zero amount by the result alone.
        if (dfRate != 0f)
        {
            euro = Round(dfAmount / dfRate, 2);
        }
        return euro;
    }
    internal unsafe static long MakeTime64(tm* _Tm)
    {
        // The three time helpers forward straight to the CRT 64-bit time functions, whose return
        // values and error codes pass through unchanged.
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
        // The result is a flag code: 82 for any nonzero input and 78 for zero.
        sbyte flag = 78;
        if (cVatFlag != 0)
        {
            flag = 82;
        }
        return flag;
    }
    internal unsafe static void DestroyTree5(map5* self)
    {
        // Frees every node through the shared head, using the same address as both tree value and
        // allocator; the four other DestroyTree methods do the same for their own types.
        EraseHead((tree_val5*)self, (node_allocator5*)self);
    }
    internal unsafe static void DestroyTree4(map4* self)
    {
        EraseHead((tree_val4*)self, (node_allocator4*)self);
    }
    internal unsafe static void DestroyTree3(map3* self)
    {
        EraseHead((tree_val3*)self, (node_allocator3*)self);
    }
    internal unsafe static void DestroyTree2(map2* self)
    {
        EraseHead((tree_val2*)self, (node_allocator2*)self);
    }
    internal unsafe static void DestroyTree1(map1* self)
    {
        EraseHead((tree_val1*)self, (node_allocator1*)self);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual1(tree_const_iterator1* self, tree_const_iterator1* _Right)
    {
        // Iterators are compared only by the node address in their first word, so two iterators
        // are unequal exactly when they point at different nodes.
        return *(long*)self != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual3(tree_const_iterator3* self, tree_const_iterator3* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual2(tree_const_iterator2* self, tree_const_iterator2* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual5(tree_const_iterator5* self, tree_const_iterator5* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual4(tree_const_iterator4* self, tree_const_iterator4* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }
    internal unsafe static map1* AssignTree1(map1* self, map1* _Right)
    {
        // The self-assignment check matters: without it ClearTree would empty the source before
        // CopyTree copies from it, leaving the map empty.
        if ((nint)self != (nint)_Right)
        {
            ClearTree((tree1*)self);
            CopyTree((tree1*)self, (tree1*)_Right);
        }
        return self;
    }
    internal unsafe static tree_iterator1* FindInTree1(tree1* self, tree_iterator1* result, @string* _Keyval)
    {
        *(long*)result = FindNode(self, _Keyval);
        return result;
    }
    internal unsafe static tree_iterator1* GetTreeEnd1(tree1* self, tree_iterator1* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    internal unsafe static void TidyTree1(tree1* self)
    {
        // Releases all nodes and the head through EraseHead, so the tree must not be used
        // afterwards without a new head.
        EraseHead((tree_val1*)self, (node_allocator1*)self);
    }
    /// <summary>
    /// Same self-checked clear-then-copy as AssignTree1, here for the int-keyed second map type.
    /// </summary>
    internal unsafe static map2* AssignTree2(map2* self, map2* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            ClearTree((tree2*)self);
            CopyTree((tree2*)self, (tree2*)_Right);
        }
        return self;
    }
    internal unsafe static tree_iterator2* FindInTree2(tree2* self, tree_iterator2* result, int* _Keyval)
    {
        *(long*)result = FindNode(self, _Keyval);
        return result;
    }
    internal unsafe static tree_iterator2* GetTreeEnd2(tree2* self, tree_iterator2* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    internal unsafe static void TidyTree2(tree2* self)
    {
        EraseHead((tree_val2*)self, (node_allocator2*)self);
    }
    internal unsafe static map3* AssignTree3(map3* self, map3* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            ClearTree((tree3*)self);
            CopyTree((tree3*)self, (tree3*)_Right);
        }
        return self;
    }
    internal unsafe static tree_iterator3* FindInTree3(tree3* self, tree_iterator3* result, int* _Keyval)
    {
        *(long*)result = FindNode(self, _Keyval);
        return result;
    }
    internal unsafe static tree_iterator3* GetTreeEnd3(tree3* self, tree_iterator3* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    internal unsafe static void TidyTree3(tree3* self)
    {
        EraseHead((tree_val3*)self, (node_allocator3*)self);
    }
    internal unsafe static map4* AssignTree4(map4* self, map4* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            ClearTree((tree4*)self);
            CopyTree((tree4*)self, (tree4*)_Right);
        }
        return self;
    }
    internal unsafe static tree_iterator4* FindInTree4(tree4* self, tree_iterator4* result, @string* _Keyval)
    {
        *(long*)result = FindNode(self, _Keyval);
        return result;
    }
    internal unsafe static tree_iterator4* GetTreeEnd4(tree4* self, tree_iterator4* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    internal unsafe static void TidyTree4(tree4* self)
    {
        EraseHead((tree_val4*)self, (node_allocator4*)self);
    }
    internal unsafe static map5* AssignTree5(map5* self, map5* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            ClearTree((tree5*)self);
            CopyTree((tree5*)self, (tree5*)_Right);
        }
        return self;
    }
    internal unsafe static tree_iterator5* FindInTree5(tree5* self, tree_iterator5* result, @string* _Keyval)
    {
        *(long*)result = FindNode(self, _Keyval);
        return result;
    }
    internal unsafe static tree_iterator5* GetTreeEnd5(tree5* self, tree_iterator5* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    internal unsafe static void TidyTree5(tree5* self)
    {
        EraseHead((tree_val5*)self, (node_allocator5*)self);
    }
    /// <summary>
    /// Builds the iterator from the node address alone; the container argument is not recorded, so
    /// the iterator carries no link back to its tree.
    /// </summary>
    internal unsafe static tree_iterator1* ConstructTreeIterator1(tree_iterator1* self, tree_node1* node, tree_val1* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_iterator2* ConstructTreeIterator2(tree_iterator2* self, tree_node2* node, tree_val2* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_iterator3* ConstructTreeIterator3(tree_iterator3* self, tree_node3* node, tree_val3* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_iterator4* ConstructTreeIterator4(tree_iterator4* self, tree_node4* node, tree_val4* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_iterator5* ConstructTreeIterator5(tree_iterator5* self, tree_node5* node, tree_val5* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    /// <summary>
    /// Const iterators share the one-word layout of the plain ones, which is why the IteratorEqual
    /// and IteratorNotEqual methods can compare the two kinds by raw word.
    /// </summary>
    internal unsafe static tree_const_iterator1* ConstructConstIterator1(tree_const_iterator1* self, tree_node1* node, tree_val1* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_const_iterator2* ConstructConstIterator2(tree_const_iterator2* self, tree_node2* node, tree_val2* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_const_iterator3* ConstructConstIterator3(tree_const_iterator3* self, tree_node3* node, tree_val3* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_const_iterator4* ConstructConstIterator4(tree_const_iterator4* self, tree_node4* node, tree_val4* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    internal unsafe static tree_const_iterator5* ConstructConstIterator5(tree_const_iterator5* self, tree_node5* node, tree_val5* container)
    {
        *(long*)self = (long)node;
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual1(tree_const_iterator1* self, tree_const_iterator1* _Right)
    {
        // The exact opposite of IteratorNotEqual1: true when both iterators hold the same node
        // address.
        return *(long*)self == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator1* ConstructNodeIterator1(tree_unchecked_iterator1* self, tree_node1* _Pnode, tree_val1* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual3(tree_const_iterator3* self, tree_const_iterator3* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator3* ConstructNodeIterator3(tree_unchecked_iterator3* self, tree_node3* _Pnode, tree_val3* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual2(tree_const_iterator2* self, tree_const_iterator2* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator2* ConstructNodeIterator2(tree_unchecked_iterator2* self, tree_node2* _Pnode, tree_val2* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual5(tree_const_iterator5* self, tree_const_iterator5* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator5* ConstructNodeIterator5(tree_unchecked_iterator5* self, tree_node5* _Pnode, tree_val5* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual4(tree_const_iterator4* self, tree_const_iterator4* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    internal unsafe static tree_unchecked_iterator4* ConstructNodeIterator4(tree_unchecked_iterator4* self, tree_node4* _Pnode, tree_val4* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    /// <summary>
    /// Does nothing to the node's stored value; node memory is released elsewhere, for example by
    /// EraseHead.
    /// </summary>
    internal unsafe static void DestroyNodeValue1(tree_val1* self, tree_node1* _Ptr)
    {
    }
    internal unsafe static tree_val1* GetTreeVal1(tree1* self)
    {
        // The tree value starts at the tree's own address, so this is a plain cast with no offset.
        return (tree_val1*)self;
    }
    internal unsafe static node_allocator1* GetNodeAllocator1(tree1* self)
    {
        // The allocator takes no storage of its own and shares the tree's address; the const
        // variant below returns the same pointer.
        return (node_allocator1*)self;
    }
    internal unsafe static node_allocator1* GetNodeAllocatorConst1(tree1* self)
    {
        return (node_allocator1*)self;
    }
    internal unsafe static tree1* AssignTreeValue1(tree1* self, tree1* _Right)
    {
        // Same self-assignment guard as AssignTree1; assigning a tree to itself returns it
        // unchanged instead of clearing it.
        if ((nint)self == (nint)_Right)
        {
            return self;
        }
        ClearTree(self);
        CopyTree(self, _Right);
        return self;
    }
    internal unsafe static node_allocator1* CopyNodeAllocator1(node_allocator1* self, node_allocator1* _Al)
    {
        // The allocator keeps no state, so copying one changes nothing and simply returns self.
        return self;
    }
    internal unsafe static void DestroyNodeValue2(tree_val2* self, tree_node2* _Ptr)
    {
    }
    internal unsafe static tree_val2* GetTreeVal2(tree2* self)
    {
        return (tree_val2*)self;
    }
    internal unsafe static node_allocator2* GetNodeAllocator2(tree2* self)
    {
        return (node_allocator2*)self;
    }
    internal unsafe static node_allocator2* GetNodeAllocatorConst2(tree2* self)
    {
        return (node_allocator2*)self;
    }
    internal unsafe static tree2* AssignTreeValue2(tree2* self, tree2* _Right)
    {
        if ((nint)self == (nint)_Right)
        {
            return self;
        }
        ClearTree(self);
        CopyTree(self, _Right);
        return self;
    }
    internal unsafe static node_allocator2* CopyNodeAllocator2(node_allocator2* self, node_allocator2* _Al)
    {
        return self;
    }
    internal unsafe static void DestroyNodeValue3(tree_val3* self, tree_node3* _Ptr)
    {
    }
    internal unsafe static tree_val3* GetTreeVal3(tree3* self)
    {
        return (tree_val3*)self;
    }
    internal unsafe static node_allocator3* GetNodeAllocator3(tree3* self)
    {
        return (node_allocator3*)self;
    }
    internal unsafe static node_allocator3* GetNodeAllocatorConst3(tree3* self)
    {
        return (node_allocator3*)self;
    }
    internal unsafe static tree3* AssignTreeValue3(tree3* self, tree3* _Right)
    {
        if ((nint)self == (nint)_Right)
        {
            return self;
        }
        ClearTree(self);
        CopyTree(self, _Right);
        return self;
    }
    internal unsafe static node_allocator3* CopyNodeAllocator3(node_allocator3* self, node_allocator3* _Al)
    {
        return self;
    }
    internal unsafe static void DestroyNodeValue4(tree_val4* self, tree_node4* _Ptr)
    {
    }
    internal unsafe static tree_val4* GetTreeVal4(tree4* self)
    {
        return (tree_val4*)self;
    }
    internal unsafe static node_allocator4* GetNodeAllocator4(tree4* self)
    {
        return (node_allocator4*)self;
    }
    internal unsafe static node_allocator4* GetNodeAllocatorConst4(tree4* self)
    {
        return (node_allocator4*)self;
    }
    internal unsafe static tree4* AssignTreeValue4(tree4* self, tree4* _Right)
    {
        if ((nint)self == (nint)_Right)
        {
            return self;
        }
        ClearTree(self);
        CopyTree(self, _Right);
        return self;
    }
    internal unsafe static node_allocator4* CopyNodeAllocator4(node_allocator4* self, node_allocator4* _Al)
    {
        return self;
    }
    internal unsafe static void DestroyNodeValue5(tree_val5* self, tree_node5* _Ptr)
    {
    }
    internal unsafe static tree_val5* GetTreeVal5(tree5* self)
    {
        return (tree_val5*)self;
    }
    internal unsafe static node_allocator5* GetNodeAllocator5(tree5* self)
    {
        return (node_allocator5*)self;
    }
    internal unsafe static node_allocator5* GetNodeAllocatorConst5(tree5* self)
    {
        return (node_allocator5*)self;
    }
    internal unsafe static tree5* AssignTreeValue5(tree5* self, tree5* _Right)
    {
        if ((nint)self == (nint)_Right)
        {
            return self;
        }
        ClearTree(self);
        CopyTree(self, _Right);
        return self;
    }
    internal unsafe static node_allocator5* CopyNodeAllocator5(node_allocator5* self, node_allocator5* _Al)
    {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator1* ReturnNodeAllocator1PointerCopy(node_allocator1* self, node_allocator1* other)
    {
        // Returns self unchanged, like CopyNodeAllocator; the other allocator is not read.
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator2* ReturnNodeAllocator2PointerCopy(node_allocator2* self, node_allocator2* other)
    {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator3* ReturnNodeAllocator3PointerCopy(node_allocator3* self, node_allocator3* other)
    {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator4* ReturnNodeAllocator4PointerCopy(node_allocator4* self, node_allocator4* other)
    {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static node_allocator5* ReturnNodeAllocator5PointerCopy(node_allocator5* self, node_allocator5* other)
    {
        return self;
    }
    internal unsafe static string_const_iterator* AdvanceCharIterator(string_const_iterator* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off;
        return self;
    }
    internal unsafe static node_allocator1* GetTreePair1Allocator(TreePair1* self)
    {
        // The allocator sits at the start of the pair, so the pointer is just reinterpreted.
        return (node_allocator1*)self;
    }
    internal unsafe static node_allocator1* GetTreePair1AllocatorConst(TreePair1* self)
    {
        return (node_allocator1*)self;
    }
    internal unsafe static less_string* GetKeyCompare1(tree1* self)
    {
        // The string key comparer lives at the tree's base address, the same place as the head
        // pointer, so it must carry no data of its own.
        return (less_string*)self;
    }
    internal unsafe static less_string* GetKeyCompareConst1(tree1* self)
    {
        return (less_string*)self;
    }
    internal unsafe static void AllocateHead1(tree1* self)
    {
        *(long*)self = AllocateHeadNode((node_allocator1*)self);
    }
    internal unsafe static node_allocator2* GetTreePair2Allocator(TreePair2* self)
    {
        return (node_allocator2*)self;
    }
    internal unsafe static node_allocator2* GetTreePair2AllocatorConst(TreePair2* self)
    {
        return (node_allocator2*)self;
    }
    /// <summary>
    /// Tree 2 uses its own comparer type for int keys, reached by the same zero-offset cast.
    /// </summary>
    internal unsafe static key_compare2* GetKeyCompare2(tree2* self)
    {
        return (key_compare2*)self;
    }
    internal unsafe static key_compare2* GetKeyCompareConst2(tree2* self)
    {
        return (key_compare2*)self;
    }
    internal unsafe static void AllocateHead2(tree2* self)
    {
        *(long*)self = AllocateHeadNode((node_allocator2*)self);
    }
    internal unsafe static node_allocator3* GetTreePair3Allocator(TreePair3* self)
    {
        return (node_allocator3*)self;
    }
    internal unsafe static node_allocator3* GetTreePair3AllocatorConst(TreePair3* self)
    {
        return (node_allocator3*)self;
    }
    internal unsafe static key_compare3* GetKeyCompare3(tree3* self)
    {
        return (key_compare3*)self;
    }
    internal unsafe static key_compare3* GetKeyCompareConst3(tree3* self)
    {
        return (key_compare3*)self;
    }
    internal unsafe static void AllocateHead3(tree3* self)
    {
        *(long*)self = AllocateHeadNode((node_allocator3*)self);
    }
    internal unsafe static node_allocator4* GetTreePair4Allocator(TreePair4* self)
    {
        return (node_allocator4*)self;
    }
    internal unsafe static node_allocator4* GetTreePair4AllocatorConst(TreePair4* self)
    {
        return (node_allocator4*)self;
    }
    internal unsafe static less_string* GetKeyCompare4(tree4* self)
    {
        return (less_string*)self;
    }
    internal unsafe static less_string* GetKeyCompareConst4(tree4* self)
    {
        return (less_string*)self;
    }
    internal unsafe static void AllocateHead4(tree4* self)
    {
        *(long*)self = AllocateHeadNode((node_allocator4*)self);
    }
    internal unsafe static node_allocator5* GetTreePair5Allocator(TreePair5* self)
    {
        return (node_allocator5*)self;
    }
    internal unsafe static node_allocator5* GetTreePair5AllocatorConst(TreePair5* self)
    {
        return (node_allocator5*)self;
    }
    internal unsafe static less_string* GetKeyCompare5(tree5* self)
    {
        return (less_string*)self;
    }
    internal unsafe static less_string* GetKeyCompareConst5(tree5* self)
    {
        return (less_string*)self;
    }
    internal unsafe static void AllocateHead5(tree5* self)
    {
        *(long*)self = AllocateHeadNode((node_allocator5*)self);
    }
    internal unsafe static string_iterator* AdvanceIterator(string_iterator* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off;
        return self;
    }
    internal unsafe static less_string* GetPairKeyCompare1(key_compare_pair1* self)
    {
        // Each key-compare pair begins with its comparer, so these accessors are plain casts.
        return (less_string*)self;
    }
    internal unsafe static less_string* GetPairKeyCompareConst1(key_compare_pair1* self)
    {
        return (less_string*)self;
    }
    internal unsafe static key_compare2* GetPairKeyCompare2(key_compare_pair2* self)
    {
        return (key_compare2*)self;
    }
    internal unsafe static key_compare2* GetPairKeyCompareConst2(key_compare_pair2* self)
    {
        return (key_compare2*)self;
    }
    internal unsafe static key_compare3* GetPairKeyCompare3(key_compare_pair3* self)
    {
        return (key_compare3*)self;
    }
    internal unsafe static key_compare3* GetPairKeyCompareConst3(key_compare_pair3* self)
    {
        return (key_compare3*)self;
    }
    internal unsafe static less_string* GetPairKeyCompare4(key_compare_pair4* self)
    {
        return (less_string*)self;
    }
    internal unsafe static less_string* GetPairKeyCompareConst4(key_compare_pair4* self)
    {
        return (less_string*)self;
    }
    internal unsafe static less_string* GetPairKeyCompare5(key_compare_pair5* self)
    {
        return (less_string*)self;
    }
    internal unsafe static less_string* GetPairKeyCompareConst5(key_compare_pair5* self)
    {
        return (less_string*)self;
    }
    internal unsafe static sbyte* DereferenceCharIterator(string_const_iterator* _It)
    {
        // The iterator's only word is the character address itself, so dereferencing simply
        // reinterprets it.
        return (sbyte*)*(long*)_It;
    }
    internal unsafe static tree_val1* ForwardTreeVal1(tree_val1* _Val)
    {
        // The Forward methods are identities that return their argument unchanged.
        return _Val;
    }
    internal unsafe static tree1* ForwardTree1(tree1* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Stateless allocators need no exchange, so all five SwapAllocators methods are empty.
    /// </summary>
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
    internal unsafe static tree_val1* GetTreeValConst1(tree1* self)
    {
        return (tree_val1*)self;
    }
    internal unsafe static less_string* ReturnKeyCompare1(tree1* self, less_string* result)
    {
        // Returns the caller-supplied result pointer untouched; nothing is copied from the tree
        // into it.
        return result;
    }
    /// <summary>
    /// Allocates raw storage for _Count nodes of 96 bytes each without building them; a count of
    /// zero yields null.
    /// </summary>
    internal unsafe static tree_node1* AllocateNodes1(node_allocator1* self, ulong _Count)
    {
        // This limit is the largest count whose byte size still fits in 64 bits:
        // 192153584101141162 times 96 is just below the maximum, so the multiplication below
        // cannot wrap.
        if (_Count > 192153584101141162)
        {
            ThrowBadArrayNewLength();
        }
        ulong bytes = _Count * 96;
        void* block;
        // Requests of at least 4096 bytes, which here means 43 or more nodes, go through
        // AllocateLargeBlock, and smaller ones through @new.
        if (bytes >= 4096)
        {
            block = AllocateLargeBlock(bytes);
        }
        else if (bytes != 0)
        {
            block = @new(bytes);
        }
        else
        {
            // A zero byte count allocates nothing and returns null, which callers have to
            // tolerate.
            block = null;
        }
        return (tree_node1*)block;
    }
    internal unsafe static tree_val2* GetTreeValConst2(tree2* self)
    {
        return (tree_val2*)self;
    }
    internal unsafe static key_compare2* ReturnKeyCompare2(tree2* self, key_compare2* result)
    {
        return result;
    }
    /// <summary>
    /// Same scheme as AllocateNodes1 with 72-byte nodes: the limit keeps count times 72 within 64
    /// bits, and 57 or more nodes take the large-block path.
    /// </summary>
    internal unsafe static tree_node2* AllocateNodes2(node_allocator2* self, ulong _Count)
    {
        if (_Count > 256204778801521550)
        {
            ThrowBadArrayNewLength();
        }
        ulong bytes = _Count * 72;
        void* block;
        if (bytes >= 4096)
        {
            block = AllocateLargeBlock(bytes);
        }
        else if (bytes != 0)
        {
            block = @new(bytes);
        }
        else
        {
            block = null;
        }
        return (tree_node2*)block;
    }
    internal unsafe static tree_val3* GetTreeValConst3(tree3* self)
    {
        return (tree_val3*)self;
    }
    internal unsafe static key_compare3* ReturnKeyCompare3(tree3* self, key_compare3* result)
    {
        return result;
    }
    /// <summary>
    /// Same scheme with 56-byte nodes; 74 or more nodes reach the 4096-byte threshold for the
    /// large-block path.
    /// </summary>
    internal unsafe static tree_node3* AllocateNodes3(node_allocator3* self, ulong _Count)
    {
        if (_Count > 329406144173384850)
        {
            ThrowBadArrayNewLength();
        }
        ulong bytes = _Count * 56;
        void* block;
        if (bytes >= 4096)
        {
            block = AllocateLargeBlock(bytes);
        }
        else if (bytes != 0)
        {
            block = @new(bytes);
        }
        else
        {
            block = null;
        }
        return (tree_node3*)block;
    }
    internal unsafe static tree_val4* GetTreeValConst4(tree4* self)
    {
        return (tree_val4*)self;
    }
    internal unsafe static less_string* ReturnKeyCompare4(tree4* self, less_string* result)
    {
        return result;
    }
    /// <summary>
    /// Identical to AllocateNodes2, since tree 4's nodes are also 72 bytes.
    /// </summary>
    internal unsafe static tree_node4* AllocateNodes4(node_allocator4* self, ulong _Count)
    {
        if (_Count > 256204778801521550)
        {
            ThrowBadArrayNewLength();
        }
        ulong bytes = _Count * 72;
        void* block;
        if (bytes >= 4096)
        {
            block = AllocateLargeBlock(bytes);
        }
        else if (bytes != 0)
        {
            block = @new(bytes);
        }
        else
        {
            block = null;
        }
        return (tree_node4*)block;
    }
    internal unsafe static tree_val5* GetTreeValConst5(tree5* self)
    {
        return (tree_val5*)self;
    }
    internal unsafe static less_string* ReturnKeyCompare5(tree5* self, less_string* result)
    {
        return result;
    }
    /// <summary>
    /// Same scheme with 80-byte nodes; 52 or more nodes take the large-block path.
    /// </summary>
    internal unsafe static tree_node5* AllocateNodes5(node_allocator5* self, ulong _Count)
    {
        if (_Count > 230584300921369395)
        {
            ThrowBadArrayNewLength();
        }
        ulong bytes = _Count * 80;
        void* block;
        if (bytes >= 4096)
        {
            block = AllocateLargeBlock(bytes);
        }
        else if (bytes != 0)
        {
            block = @new(bytes);
        }
        else
        {
            block = null;
        }
        return (tree_node5*)block;
    }
    internal unsafe static void ReleaseByteSpan(aos* self)
    {
        // Each Release method reinterprets its argument as the matching structure and passes it to
        // Destroy.
        Destroy((ByteSpan*)self);
    }
    internal unsafe static void ReleaseArenaSlot(aot* self)
    {
        Destroy((ArenaSlot*)self);
    }
    internal unsafe static void ReleaseAlignmentInfo(aou* self)
    {
        Destroy((AlignmentInfo*)self);
    }
    internal unsafe static void ReleaseAllocationInfo(aov* self)
    {
        Destroy((AllocationInfo*)self);
    }
    internal unsafe static void ReleaseChunkInfo(aow* self)
    {
        Destroy((ChunkInfo*)self);
    }
    internal unsafe static ulong MaxSizeTree1(tree1* self)
    {
        // Matches the overflow limit in AllocateNodes1, so a reported maximum size can never
        // produce a byte count that wraps; MaxSizeTree2 to MaxSizeTree5 match their own allocators
        // in the same way.
        return 192153584101141162;
    }
    internal unsafe static ulong MaxSizeTree2(tree2* self)
    {
        return 256204778801521550;
    }
    internal unsafe static ulong MaxSizeTree3(tree3* self)
    {
        return 329406144173384850;
    }
    internal unsafe static ulong MaxSizeTree4(tree4* self)
    {
        return 256204778801521550;
    }
    internal unsafe static ulong MaxSizeTree5(tree5* self)
    {
        return 230584300921369395;
    }
}
