
internal partial class Module1
{
    /// <summary>
    /// Returns the pointer unchanged, so callers that expect an accessor step can pass a raw
    /// sbyte** through it.
    /// </summary>
    internal static unsafe sbyte** IdentitySbytePointerPointer(sbyte** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies the bytes in [_First, _Last) to _Dest through CopyByteRange, then returns the first
    /// byte past the copied data. For example, a 5-byte source copied to address D returns D + 5.
    /// The allocator argument is not used.
    /// </summary>
    internal static unsafe byte* CopyBytesAndAdvance(sbyte* _First, sbyte* _Last, byte* _Dest, std.allocator_byte* _Al)
    {
        CopyByteRange(_First, _Last, _Dest);
        // The end pointer is found by adding the byte length (_Last - _First) to _Dest. It is not
        // taken from CopyByteRange.
        return (byte*)((nint)_Last - (nint)_First + (nint)_Dest);
    }
    /// <summary>
    /// Dereferences the iterator slot and returns the sbyte pointer stored in it.
    /// </summary>
    internal static unsafe sbyte* ReadSbytePointerValue(sbyte** _It)
    {
        return *_It;
    }
    internal static unsafe sbyte* ReadSbytePointerTarget(sbyte** _Val)
    {
        return *_Val;
    }
    internal static unsafe byte* IdentityBytePointer(byte* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe byte* ReadBytePointerValue(byte** _Val)
    {
        return *_Val;
    }
    internal static unsafe sbyte* IdentitySbytePointer(sbyte* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Stores the source byte into the target byte with a plain cast, so the bit pattern is kept.
    /// For example, sbyte -1 becomes byte 255. The allocator is not consulted.
    /// </summary>
    internal static unsafe void AssignByteFromSbyte(std.allocator_byte* allocator, byte* _Ptr, sbyte* source)
    {
        *_Ptr = (byte)(*source);
    }
    /// <summary>
    /// Placement form: the object is built in memory the caller already owns, so _Where comes back
    /// as is and size and tag are ignored.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, g.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Passes the work to the CRT _localtime64_s, which fills *_Tm from *_Time. Its return value is
    /// passed through, and zero means success.
    /// </summary>
    internal static unsafe int LocalTimeFromTime64(tm* _Tm, long* _Time)
    {
        return _localtime64_s(_Tm, _Time);
    }
    /// <summary>
    /// Returns the current time from _time64. If _Time is not null, the same value is also written
    /// through it.
    /// </summary>
    internal static unsafe long GetTime64(long* _Time)
    {
        return _time64(_Time);
    }
    /// <summary>
    /// Returns 1 when dfFirst exceeds dfSecond by at least dfComparison, and also when dfFirst lies
    /// strictly within dfComparison of dfSecond. Otherwise it returns 0. For example, with a
    /// tolerance of 0.1 and dfSecond = 1.0, dfFirst = 1.05 returns 1, dfFirst = 1.2 returns 1, and
    /// dfFirst = 0.8 returns 0.
    /// </summary>
    internal static int IsGreaterOrEqual(double dfFirst, double dfSecond, double dfComparison)
    {
        int result;
        if (dfFirst - dfSecond >= dfComparison)
        {
            result = 1;
        }
        else if (dfSecond - dfComparison < dfFirst && dfFirst < dfSecond + dfComparison)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsGreater(double dfFirst, double dfSecond)
    {
        return dfFirst > dfSecond && IsNotEqual(dfFirst, dfSecond);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsEqual(double dfFirst, double dfSecond)
    {
        return System.Math.Abs(dfFirst - dfSecond) <= 5e-09;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotEqual(double dfFirst, double dfSecond)
    {
        return !IsEqual(dfFirst, dfSecond);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsEqual(double dfFirst, double dfSecond, short decimalPlaces)
    {
        double roundedFirst;
        double roundedSecond = Round(dfSecond, decimalPlaces);
        roundedFirst = Round(dfFirst, decimalPlaces);
        return IsEqual(roundedFirst, roundedSecond);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotEqual(double dfFirst, double dfSecond, short decimalPlaces)
    {
        return !IsEqual(dfFirst, dfSecond, decimalPlaces);
    }
    internal static unsafe SBD.Line50.Utils.MSXMLUtils* IdentityMsxmlUtils(SBD.Line50.Utils.MSXMLUtils* utils)
    {
        return utils;
    }
    internal static unsafe void ReleaseMsxmlUtils(SBD.Line50.Utils.MSXMLUtils* utils)
    {
    }
    internal static unsafe SBD.Line50.Utils.MSXMLUtils* ReturnFirstMsxmlUtils(SBD.Line50.Utils.MSXMLUtils* utils, SBD.Line50.Utils.MSXMLUtils* other)
    {
        return utils;
    }
    /// <summary>
    /// Writes eight zero bytes over the smart-pointer holder, so its interface pointer reads as
    /// null. The text and element holders are cleared the same way.
    /// </summary>
    internal static unsafe IXMLDOMTextPtr* InitNullTextPointer(IXMLDOMTextPtr* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }
    internal static unsafe IXMLDOMElementPtr* InitNullElementPointer(IXMLDOMElementPtr* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }
    /// <summary>
    /// Returns the wrapped element interface when it is present. A null holder raises a COM error
    /// through _com_issue_error with a fixed failure code before the null return, so callers do not
    /// call through an empty pointer.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMElement* CheckedElementPointer(IXMLDOMElementPtr* holder)
    {
        MSXML2.IXMLDOMElement* element = *(MSXML2.IXMLDOMElement**)holder;
        if (element != null)
        {
            return element;
        }
        _com_issue_error(-2147467261);
        return null;
    }
    /// <summary>
    /// Returns the stored element pointer without any null check, unlike CheckedElementPointer.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMElement* ElementPointerValue(IXMLDOMElementPtr* holder)
    {
        return *(MSXML2.IXMLDOMElement**)holder;
    }
    /// <summary>
    /// Moves the interface pointer from cp into holder and zeroes cp, so only holder refers to it
    /// afterwards. The value already in holder is overwritten without any release call.
    /// </summary>
    internal static unsafe IXMLDOMElementPtr* MoveElementPointer(IXMLDOMElementPtr* holder, IXMLDOMElementPtr* cp)
    {
        *(long*)holder = *(long*)cp;
        *(long*)cp = 0L;
        return holder;
    }
    internal static unsafe MSXML2.IXMLDOMText* TextPointerValue(IXMLDOMTextPtr* holder)
    {
        return *(MSXML2.IXMLDOMText**)holder;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasDocumentPointer(IXMLDOMDocumentPtr* holder)
    {
        return *(long*)holder != 0L;
    }
    /// <summary>
    /// Same contract as CheckedElementPointer, but for the document interface: an empty holder
    /// raises the fixed COM error code.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMDocument* CheckedDocumentPointer(IXMLDOMDocumentPtr* holder)
    {
        MSXML2.IXMLDOMDocument* document = *(MSXML2.IXMLDOMDocument**)holder;
        if (document != null)
        {
            return document;
        }
        _com_issue_error(-2147467261);
        return null;
    }
    /// <summary>
    /// Ownership transfer for document holders: holder takes cp's pointer and cp is cleared, so
    /// only holder keeps the reference.
    /// </summary>
    internal static unsafe IXMLDOMDocumentPtr* MoveDocumentPointer(IXMLDOMDocumentPtr* holder, IXMLDOMDocumentPtr* cp)
    {
        *(long*)holder = *(long*)cp;
        *(long*)cp = 0L;
        return holder;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasNodePointer(IXMLDOMNodePtr* holder)
    {
        return *(long*)holder != 0L;
    }
    /// <summary>
    /// Returns the node interface, or raises the fixed COM error through _com_issue_error when the
    /// holder is empty.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMNode* CheckedNodePointer(IXMLDOMNodePtr* holder)
    {
        MSXML2.IXMLDOMNode* node = *(MSXML2.IXMLDOMNode**)holder;
        if (node != null)
        {
            return node;
        }
        _com_issue_error(-2147467261);
        return null;
    }
    /// <summary>
    /// Transfers the node pointer from cp to holder and zeroes cp, as the element and document
    /// versions do.
    /// </summary>
    internal static unsafe IXMLDOMNodePtr* MoveNodePointer(IXMLDOMNodePtr* holder, IXMLDOMNodePtr* cp)
    {
        *(long*)holder = *(long*)cp;
        *(long*)cp = 0L;
        return holder;
    }
    /// <summary>
    /// Converts a VARIANT to the vartype type through VariantChangeType and writes the result into
    /// variant. A null pSrc means an in-place conversion of variant itself. A negative HRESULT is
    /// raised through _com_issue_error.
    /// </summary>
    internal static unsafe void ChangeVariantType(_variant_t* variant, ushort vartype, _variant_t* pSrc)
    {
        if (pSrc == null)
        {
            pSrc = variant;
        }
        // The OLE call is skipped only for an in-place request when the variant's leading type
        // field already equals vartype. A conversion from a separate source always runs.
        if (variant != pSrc || vartype != *(ushort*)variant)
        {
            int hr = VariantChangeType((tagVARIANT*)variant, (tagVARIANT*)pSrc, 0, vartype);
            if (hr < 0)
            {
                _com_issue_error(hr);
            }
        }
    }
    /// <summary>
    /// Raises through _com_issue_error for any negative HRESULT, which is the failure range. Zero
    /// and positive success codes are ignored.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }
    /// <summary>
    /// Clears the VARIANT with VariantClear and raises any failing HRESULT, whereas ClearVariant
    /// below discards the result.
    /// </summary>
    internal static unsafe void ClearVariantChecked(_variant_t* variant)
    {
        int hr = VariantClear((tagVARIANT*)variant);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }
    internal static unsafe void ClearVariant(_variant_t* variant)
    {
        VariantClear((tagVARIANT*)variant);
    }
    /// <summary>
    /// Puts the VARIANT into the empty state with VariantInit and returns the same pointer, so
    /// construction can be chained.
    /// </summary>
    internal static unsafe _variant_t* InitVariant(_variant_t* variant)
    {
        VariantInit((tagVARIANT*)variant);
        return variant;
    }
    /// <summary>
    /// A _bstr_t holds a single data pointer, and zeroing it gives an empty string with no shared
    /// data block.
    /// </summary>
    internal static unsafe _bstr_t* InitBstr(_bstr_t* bstr)
    {
        *(long*)bstr = 0L;
        return bstr;
    }
    internal static unsafe char* BstrValue(ATL.CComBSTR* bstr)
    {
        return *(char**)bstr;
    }
    /// <summary>
    /// Frees the BSTR the CComBSTR points to through SysFreeString. The field is not cleared here,
    /// so the holder still holds the freed pointer afterwards.
    /// </summary>
    internal static unsafe void FreeBstr(ATL.CComBSTR* bstr)
    {
        SysFreeString(*(char**)bstr);
    }
    internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.im* InitSafeAlloca(ATL._ATL_SAFE_ALLOCA_IMPL.im* allocator)
    {
        *(long*)allocator = 0L;
        return allocator;
    }
    internal static unsafe void FreeMemory(void* p)
    {
        free(p);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBstrNull(ATL.CComBSTR* bstr)
    {
        return *(long*)bstr == 0L;
    }
    internal static unsafe void delete(void* pointer, void* place, ap.__clr_placement_new_t tag)
    {
    }
    internal static unsafe void* AllocateMemory(ulong sz)
    {
        return @new(sz);
    }
    internal static unsafe void ReleaseBstrData(_bstr_t.Data_t* data)
    {
        FreeBstrDataStrings(data);
    }
    /// <summary>
    /// Frees the strings owned by the data block. When bit 0 of flags is set, it also deletes the
    /// 24-byte block itself. The pointer is returned in both cases. For example, flags = 1 frees
    /// the block and flags = 0 keeps it.
    /// </summary>
    internal static unsafe void* ReleaseBstrDataAndFree(_bstr_t.Data_t* data, uint flags)
    {
        FreeBstrDataStrings(data);
        if ((flags & 1u) != 0u)
        {
            delete(data, 24ul);
        }
        return data;
    }
    /// <summary>
    /// Drops one reference on the shared data block and clears the field. A second call therefore
    /// sees null and does nothing, and an empty _bstr_t is left untouched.
    /// </summary>
    internal static unsafe void ReleaseBstr(_bstr_t* bstr)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)bstr;
        if (data != null)
        {
            ReleaseBstrDataReference(data);
            *(long*)bstr = 0L;
        }
    }
    /// <summary>
    /// Behaves the same as ReleaseBstr: the reference is dropped only when data is present, and the
    /// field is then zeroed.
    /// </summary>
    internal static unsafe void ReleaseBstrValue(_bstr_t* bstr)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)bstr;
        if (data != null)
        {
            ReleaseBstrDataReference(data);
            *(long*)bstr = 0L;
        }
    }
    /// <summary>
    /// Reinterprets the data block's start as its string-pointer slot, so the first field can be
    /// read as a char pointer.
    /// </summary>
    internal static unsafe char** BstrDataAsCharPointers(_bstr_t.Data_t* data)
    {
        return (char**)data;
    }
    internal static unsafe void* PlacementNew(ulong size, void* _Where, ap.__clr_placement_new_t tag)
    {
        return _Where;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrintTextFile(HWND__* hWnd, std.@string* filename)
    {
        return aj.TextFilePrintDocument.Print(hWnd, filename);
    }
    internal static unsafe void* PlacementNew(ulong size, void* _Where, aj.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal static sbyte MaxSbyteValue()
    {
        return sbyte.MaxValue;
    }
    internal static byte MaxByteValue()
    {
        return byte.MaxValue;
    }
    /// <summary>
    /// Iterators without a debug base are not tied to any container, so the owning container is
    /// always reported as null.
    /// </summary>
    internal static unsafe std._Container_base0* NullContainerBase(std._Iterator_base0* iterator)
    {
        return null;
    }
    /// <summary>
    /// Collation comparison of the ranges [_First1, _Last1) and [_First2, _Last2) by _Strcoll,
    /// using the locale collation table in _Vector. The sign of the result gives the order.
    /// </summary>
    internal static unsafe int CompareCollation(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        return _Strcoll(_First1, _Last1, _First2, _Last2, _Vector);
    }
    /// <summary>
    /// Writes the collation transform of the second range into the first range through _Strxfrm. It
    /// returns the length _Strxfrm reports, which callers compare with the buffer size.
    /// </summary>
    internal static unsafe ulong TransformCollation(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        return _Strxfrm(_First1, _Last1, _First2, _Last2, _Vector);
    }
    internal static std.regex_constants.syntax_option_type BitwiseAndSyntaxOption(std.regex_constants.syntax_option_type _Left, std.regex_constants.syntax_option_type _Right)
    {
        return _Left & _Right;
    }
    internal static std.regex_constants.match_flag_type BitwiseAndMatchFlag(std.regex_constants.match_flag_type _Left, std.regex_constants.match_flag_type _Right)
    {
        return _Left & _Right;
    }
    internal static std.regex_constants.match_flag_type BitwiseOrMatchFlag(std.regex_constants.match_flag_type _Left, std.regex_constants.match_flag_type _Right)
    {
        return _Left | _Right;
    }
    /// <summary>
    /// Masks the flag word in place through an int view and returns the same pointer, so calls can
    /// be chained like a compound assignment.
    /// </summary>
    internal static unsafe std.regex_constants.match_flag_type* AndAssignMatchFlag(std.regex_constants.match_flag_type* _Left, std.regex_constants.match_flag_type _Right)
    {
        *(int*)_Left = *(int*)_Left & (int)_Right;
        return _Left;
    }
    internal static unsafe std.regex_constants.match_flag_type* OrAssignMatchFlag(std.regex_constants.match_flag_type* _Left, std.regex_constants.match_flag_type _Right)
    {
        *(int*)_Left = *(int*)_Left | (int)_Right;
        return _Left;
    }
    /// <summary>
    /// Bitwise NOT of the flag word. It is typically combined with AndAssignMatchFlag to clear
    /// chosen bits.
    /// </summary>
    internal static std.regex_constants.match_flag_type ComplementMatchFlag(std.regex_constants.match_flag_type _Left)
    {
        return (std.regex_constants.match_flag_type)~_Left;
    }
    /// <summary>
    /// Maps a character to its digit value in base 8, 10 or 16, or returns -1 when the character is
    /// not a digit of that base. For example, 'b' in base 16 gives 11, '8' in base 8 gives -1, and
    /// 'a' in base 10 gives -1.
    /// </summary>
    internal static unsafe int DigitValueForBase(std.regex_traits* traits, sbyte _Ch, int _Base)
    {
        // Base 8 is handled first because its digit range '0'-'7' is narrower than the decimal
        // test below.
        if (_Base == 8)
        {
            if (_Ch >= '0' && _Ch <= '7')
            {
                return _Ch - '0';
            }
            return -1;
        }
        if (_Ch >= '0' && _Ch <= '9')
        {
            return _Ch - '0';
        }
        // Any base other than 8 and 16 accepts decimal digits only. Letters continue below only
        // for base 16.
        if (_Base != 16)
        {
            return -1;
        }
        if (_Ch >= 'a' && _Ch <= 'f')
        {
            return _Ch - 'a' + 10;
        }
        if (_Ch >= 'A' && _Ch <= 'F')
        {
            return _Ch - 'A' + 10;
        }
        return -1;
    }
    internal static std._Node_flags BitwiseAndNodeFlags(std._Node_flags _Left, std._Node_flags _Right)
    {
        return _Left & _Right;
    }
    internal static std._Node_flags BitwiseOrNodeFlags(std._Node_flags _Left, std._Node_flags _Right)
    {
        return _Left | _Right;
    }
    internal static std._Node_flags BitwiseXorNodeFlags(std._Node_flags _Left, std._Node_flags _Right)
    {
        return _Left ^ _Right;
    }
    /// <summary>
    /// In-place OR on the node flag word through an int view. It returns the pointer for chaining.
    /// </summary>
    internal static unsafe std._Node_flags* OrAssignNodeFlags(std._Node_flags* _Left, std._Node_flags _Right)
    {
        *(int*)_Left = *(int*)_Left | (int)_Right;
        return _Left;
    }
    /// <summary>
    /// In-place XOR on the node flag word, which toggles the given bits. Applying it twice with the
    /// same mask restores the word.
    /// </summary>
    internal static unsafe std._Node_flags* XorAssignNodeFlags(std._Node_flags* _Left, std._Node_flags _Right)
    {
        *(int*)_Left = *(int*)_Left ^ (int)_Right;
        return _Left;
    }
    internal static unsafe void ReleaseSubMatchVector(std.vector_sub_match* buffer)
    {
        Tidy(buffer);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTu(std.tu* left, std.tu* _Right)
    {
        return !IsEqualTu(left, _Right);
    }
    /// <summary>
    /// A char vector's first field is its data pointer, and this returns it directly.
    /// </summary>
    internal static unsafe sbyte* ReadCharVectorData(std.vector_char* buffer)
    {
        return *(sbyte**)buffer;
    }
    internal static unsafe void ReleaseCharVector(std.vector_char* buffer)
    {
        Tidy(buffer);
    }
    internal static unsafe void PushBackInt(std.vector_int* vector, int* _Val)
    {
        PushBack(vector, _Val);
    }
    internal static unsafe void ReleaseIntVector(std.vector_int* vector)
    {
        Tidy(vector);
    }
    internal static unsafe std.allocator_int* IdentityIntAllocator(std.allocator_int* allocator)
    {
        return allocator;
    }
    internal static unsafe sbyte* IdentitySbytePointerArg(sbyte* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Sentinel for "no position", paired with MetaOrZero, which turns it back into 0.
    /// </summary>
    internal static int NoPosition()
    {
        return -1;
    }
    /// <summary>
    /// Maps the -1 sentinel to 0 and passes every other value through. For example, -1 gives 0 and
    /// 7 gives 7.
    /// </summary>
    internal static int MetaOrZero(int _Meta)
    {
        int result;
        if (_Meta == -1)
        {
            result = 0;
        }
        else
        {
            result = _Meta;
        }
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreIntsEqual(int _Left, int _Right)
    {
        return _Left == _Right;
    }
    /// <summary>
    /// Widens through byte, so negative characters become 128 to 255 rather than negative ints. For
    /// example, -1 becomes 255, which keeps character codes non-negative.
    /// </summary>
    internal static int SbyteToInt(sbyte _Ch)
    {
        return (byte)_Ch;
    }
    /// <summary>
    /// Narrows by truncation to the low 8 bits, so 255 becomes -1. This reverses SbyteToInt for
    /// values in 0 to 255.
    /// </summary>
    internal static sbyte IntToSbyte(int _Meta)
    {
        return (sbyte)_Meta;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreSbytesEqual(sbyte _Left, sbyte _Right)
    {
        return _Left == _Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualIntIterator(std.vector_int_iterator* left, std.vector_int_iterator* _Right)
    {
        return *(long*)left != *(long*)_Right;
    }
    internal static unsafe std.allocator_sub_match* CastSubMatchVectorToAllocatorView(std.vector_sub_match* buffer)
    {
        return (std.allocator_sub_match*)buffer;
    }
    internal static unsafe std.allocator_sub_match* CastSubMatchVectorToAllocator(std.vector_sub_match* buffer)
    {
        return (std.allocator_sub_match*)buffer;
    }
    internal static unsafe std.allocator_sub_match* IdentitySubMatchAllocatorWithAllocator(std.allocator_sub_match* allocator, std.allocator_sub_match* _Al)
    {
        return allocator;
    }
    internal static unsafe std.allocator_char* CastCharVectorToAllocator(std.vector_char* buffer)
    {
        return (std.allocator_char*)buffer;
    }
    /// <summary>
    /// Builds a mode word from the bits of _Mode. When bit 1 is clear the result starts at 4. Bit 2
    /// being clear adds 2, bit 8 adds 8, and bit 4 adds 16. For example, _Mode = 1 gives 2, _Mode =
    /// 3 gives 0, and _Mode = 6 gives 20.
    /// </summary>
    internal static int BuildOpenMode(int _Mode)
    {
        int mode = 0;
        int initial;
        if ((_Mode & 1) != 0)
        {
            initial = mode;
        }
        else
        {
            initial = 4;
        }
        mode = initial;
        if ((_Mode & 2) == 0)
        {
            mode = mode | 2;
        }
        if ((_Mode & 8) != 0)
        {
            mode = mode | 8;
        }
        if ((_Mode & 4) != 0)
        {
            mode = mode | 16;
        }
        return mode;
    }
    internal static unsafe std.allocator_int* CastIntVectorToAllocator(std.vector_int* vector)
    {
        return (std.allocator_int*)vector;
    }
    /// <summary>
    /// Indexes from the vector's data pointer without any bounds check. Pointer arithmetic scales
    /// _Pos by four bytes.
    /// </summary>
    internal static unsafe int* GetIntAtIndex(std.vector_int* vector, ulong _Pos)
    {
        return *(int**)vector + _Pos;
    }
    /// <summary>
    /// The iterator takes the vector's first field, its data pointer, so it points at the vector's
    /// start.
    /// </summary>
    internal static unsafe std.vector_int_iterator* CopyIntVectorToIterator(std.vector_int* vector, std.vector_int_iterator* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualStringIterator(std.string_iterator* left, std.string_iterator* _Right)
    {
        return *(long*)left != *(long*)_Right;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualStringIterator(std.string_iterator* left, std.string_iterator* _Right)
    {
        return *(long*)left == *(long*)_Right;
    }
    /// <summary>
    /// Advances the iterator by one byte, which is one sbyte element.
    /// </summary>
    internal static unsafe std.string_iterator* IncrementStringIterator(std.string_iterator* iterator)
    {
        *(long*)iterator = *(long*)iterator + 1L;
        return iterator;
    }
    internal static unsafe sbyte* GetStringIteratorValue(std.string_iterator* iterator)
    {
        return *(sbyte**)iterator;
    }
    internal static unsafe std.string_iterator* InitStringIteratorNull(std.string_iterator* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }
    /// <summary>
    /// Replaces target's contents with a copy of _Right.
    /// </summary>
    internal static unsafe std.@string* AssignString(std.@string* target, std.@string* _Right)
    {
        // Self-assignment returns early. Otherwise ReleaseStorage would free the very buffer that
        // CopyFrom is about to read.
        if ((nint)target == (nint)_Right)
        {
            return target;
        }
        ReleaseStorage(target);
        CopyFrom(target, _Right);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.allocator_sub_match* AssignSubMatchAllocator(std.allocator_sub_match* allocator, std.allocator_sub_match* other)
    {
        return allocator;
    }
    /// <summary>
    /// Stores the raw character pointer. The container argument is ignored because these iterators
    /// carry no owner link.
    /// </summary>
    internal static unsafe std.string_const_iterator* InitStringConstIteratorFromPointer(std.string_const_iterator* iterator, sbyte* pointer, std._Container_base0* container)
    {
        *(sbyte**)iterator = pointer;
        return iterator;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualIntIterator(std.vector_int_iterator* left, std.vector_int_iterator* _Right)
    {
        return *(long*)left == *(long*)_Right;
    }
    internal static unsafe std.vector_int_iterator* InitIntIteratorFromPointer(std.vector_int_iterator* iterator, int* _Parg, std._Container_base0* _Pvector)
    {
        *(int**)iterator = _Parg;
        return iterator;
    }
    internal static unsafe std.allocator_sub_match* CastVjToSubMatchAllocatorView(std.vj* value)
    {
        return (std.allocator_sub_match*)value;
    }
    internal static unsafe std.allocator_sub_match* CastVjToSubMatchAllocator(std.vj* value)
    {
        return (std.allocator_sub_match*)value;
    }
    /// <summary>
    /// Sub-match elements are 24 bytes wide, so element _Pos starts at data + _Pos * 24. For
    /// example, _Pos = 2 is 48 bytes past the data pointer. No bounds check is made.
    /// </summary>
    internal static unsafe std.sub_match* GetSubMatchAt(std.vector_sub_match* buffer, ulong _Pos)
    {
        return (std.sub_match*)(*(byte**)buffer + _Pos * 24ul);
    }
    internal static unsafe std.sub_match* GetSubMatchAddress(std.vector_sub_match* buffer, ulong _Pos)
    {
        return (std.sub_match*)(*(byte**)buffer + _Pos * 24ul);
    }
    internal static unsafe std.allocator_char* CastCharVectorPairToAllocator(CharVectorPair* node)
    {
        return (std.allocator_char*)node;
    }
    internal static unsafe std.allocator_int* CastIntVectorPairToAllocator(IntVectorPair* cursor)
    {
        return (std.allocator_int*)cursor;
    }
    internal static unsafe void NoOpStringIteratorCopy(std.string_iterator* iterator, std.string_iterator* _Right)
    {
    }
    internal static unsafe void NoOpIntIteratorCopy(std.vector_int_iterator* iterator, std.vector_int_iterator* _Right)
    {
    }
    internal static unsafe void NoOpSbytePointerRange(sbyte** _First, sbyte** _Last)
    {
    }
    internal static unsafe std.sub_match* IdentitySubMatch(std.sub_match* _Val)
    {
        return _Val;
    }
    internal static unsafe int* ReadIntPointerValue(int** _It)
    {
        return *_It;
    }
    internal static unsafe sbyte* IdentitySbytePointerCopy(sbyte* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Compares the two stored pointers as unsigned addresses and returns whichever holder points
    /// further. A tie returns _Left.
    /// </summary>
    internal static unsafe sbyte** MaxSbytePointer(sbyte** _Left, sbyte** _Right)
    {
        sbyte** result;
        if ((ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right))
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }
    internal static unsafe std.ub* IdentityUb(std.ub* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Sub-match elements need no per-element cleanup, so destroying a range does nothing.
    /// </summary>
    internal static unsafe void DestroySubMatchRange(std.sub_match* _First, std.sub_match* _Last, std.allocator_sub_match* _Al)
    {
    }
    internal static unsafe std.tw* IdentityTw(std.tw* _Val)
    {
        return _Val;
    }
    internal static unsafe std.tw* IdentityTwCopy(std.tw* _Val)
    {
        return _Val;
    }
    internal static unsafe std.root_node_holder* IdentityRootNodeHolder(std.root_node_holder* _Val)
    {
        return _Val;
    }
    internal static unsafe int* GetIntIteratorPointer(std.vector_int_iterator* _It)
    {
        return *(int**)_It;
    }
    internal static unsafe int* GetIntIteratorTargetPointer(std.vector_int_iterator* _It)
    {
        return *(int**)_It;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessSubMatch(std.sub_match* _Left, std.sub_match* _Right)
    {
        return IsLess(_Left, _Right);
    }
    internal static unsafe void DeallocateSbyteRange(sbyte* _First, sbyte* _Last, std.allocator_char* _Al)
    {
    }
    internal static unsafe void DeallocateIntRange(int* _First, int* _Last, std.allocator_int* _Al)
    {
    }
    internal static unsafe sbyte* IdentitySbyteValue(sbyte* _Val)
    {
        return _Val;
    }
    internal static unsafe std.vr* IdentityVr(std.vr* _Val)
    {
        return _Val;
    }
    internal static unsafe std.lk* IdentityLk(std.lk* _Val)
    {
        return _Val;
    }
    internal static unsafe std.kr* IdentityKr(std.kr* _Val)
    {
        return _Val;
    }
    internal static unsafe sbyte* IdentitySbytePtrAlt(sbyte* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void NoOpCharAllocatorSwap(std.allocator_char* _Left, std.allocator_char* _Right)
    {
    }
    internal static unsafe void ReleaseGrpVector(std.vector_grp* groups)
    {
        Tidy(groups);
    }
    /// <summary>
    /// Frees the held vector's storage only when the holder points at one. The holder field itself
    /// is left as it is.
    /// </summary>
    internal static unsafe void ReleaseSubMatchVectorHolder(std.vector_sub_match_holder* holder)
    {
        std.vector_sub_match* buffer = *(std.vector_sub_match**)holder;
        if (buffer != null)
        {
            Tidy(buffer);
        }
    }
    /// <summary>
    /// Takes the facet pointer out of the holder and zeroes the slot, so the caller now owns the
    /// returned facet and the holder will not release it.
    /// </summary>
    internal static unsafe std._Facet_base* ReleaseFacetBase(std.facet_holder* holder)
    {
        std._Facet_base* facet = *(std._Facet_base**)holder;
        *(long*)holder = 0L;
        return facet;
    }
    internal static unsafe int* GetIntIteratorIntPointer(std.vector_int_iterator* iterator)
    {
        return *(int**)iterator;
    }
    /// <summary>
    /// Rejects capacities above 768614336404564650, the largest count whose 24-byte element total
    /// fits in 64 bits, with ThrowVectorTooLong before Reallocate runs.
    /// </summary>
    internal static unsafe void ReserveSubMatchVector(std.vector_sub_match* buffer, ulong _Newcapacity)
    {
        if (_Newcapacity > 768614336404564650ul)
        {
            ThrowVectorTooLong();
        }
        Reallocate(buffer, _Newcapacity);
    }
    internal static unsafe std.allocator_sub_match* IdentitySubMatchAllocator(std.allocator_sub_match* allocator)
    {
        return allocator;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsRootNodeHolderNull(std.root_node_holder* holder)
    {
        return *(long*)holder == 0L;
    }
    internal static unsafe std._Root_node* GetRootNode(std.root_node_holder* holder)
    {
        return *(std._Root_node**)holder;
    }
    internal static unsafe void NoOpCharVectorAssign(std.vector_char* buffer, sbyte* first, sbyte* last)
    {
    }
    internal static unsafe int* GetIntVectorData(std.vector_int* vector)
    {
        return *(int**)vector;
    }
    /// <summary>
    /// Distance between two character iterators in bytes, which equals the element count for sbyte.
    /// The value is positive when left is further along.
    /// </summary>
    internal static unsafe long DiffStringIterators(std.string_iterator* left, std.string_iterator* _Right)
    {
        return *(long*)left - *(long*)_Right;
    }
    internal static unsafe void ReleaseLoopValsVector(std.vector_loop_vals* loops)
    {
        Tidy(loops);
    }
    /// <summary>
    /// The wf storage is laid out as a uint vector, so it is released through the uint Tidy.
    /// </summary>
    internal static unsafe void ReleaseWf(std.wf* words)
    {
        Tidy((std.vector_uint*)words);
    }
    internal static unsafe std.ol* CastOkToOl(std.ok* value)
    {
        return (std.ol*)value;
    }
    /// <summary>
    /// Same limit as the reserve check: the largest count of 24-byte sub-matches whose byte size
    /// fits in a ulong.
    /// </summary>
    internal static unsafe ulong MaxSubMatchVectorCount(std.vector_sub_match* buffer)
    {
        return 768614336404564650ul;
    }
    internal static unsafe void ReleaseWh(std.wh* words)
    {
        Tidy((std.vector_uint*)words);
    }
    internal static unsafe std.allocator_grp* CastGrpVectorToAllocator(std.vector_grp* groups)
    {
        return (std.allocator_grp*)groups;
    }
    internal static unsafe ulong MaxSubMatchAllocatorCount(std.allocator_sub_match* allocator)
    {
        return 768614336404564650ul;
    }
    internal static unsafe std.allocator_loop_vals* CastLoopValsVectorToAllocator(std.vector_loop_vals* loops)
    {
        return (std.allocator_loop_vals*)loops;
    }
    internal static unsafe void ReleaseUintVector(std.vector_uint* words)
    {
        Tidy(words);
    }
    internal static unsafe std.wl* IdentityWl(std.wl* allocator)
    {
        return allocator;
    }
    internal static unsafe std.allocator_grp* CastGrpVectorPairToAllocator(GrpVectorPair* buffer)
    {
        return (std.allocator_grp*)buffer;
    }
    internal static unsafe std.allocator_loop_vals* CastLoopValsVectorPairToAllocator(LoopValsVectorPair* block)
    {
        return (std.allocator_loop_vals*)block;
    }
    internal static unsafe std.allocator_uint* CastUintVectorToAllocator(std.vector_uint* words)
    {
        return (std.allocator_uint*)words;
    }
    internal static unsafe std.allocator_uint* CastWpToUintAllocator(std.wp* words)
    {
        return (std.allocator_uint*)words;
    }
    /// <summary>
    /// Stores the facet pointer into the holder without releasing any earlier value. The holder is
    /// returned for chaining.
    /// </summary>
    internal static unsafe std.facet_holder* AssignFacetPointer(std.facet_holder* holder, std._Facet_base* _Ptr)
    {
        *(std._Facet_base**)holder = _Ptr;
        return holder;
    }
    internal static unsafe int* IdentityIntPointer(int* _Arg)
    {
        return _Arg;
    }
    internal static unsafe int* IdentityIntPointerCopy(int* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void NoOpIntPointerRange(int** _First, int** _Last)
    {
    }
    internal static unsafe int** IdentityIntPointerPointer(int** _Arg)
    {
        return _Arg;
    }
    internal static unsafe int* IdentityIntPtr(int* _Arg)
    {
        return _Arg;
    }
    internal static unsafe sbyte* ReadSbytePointerTarget2(sbyte** _It)
    {
        return *_It;
    }
    internal static unsafe sbyte* ReadSbytePointerValue2(sbyte** _Val)
    {
        return *_Val;
    }
    internal static unsafe std.allocator_sub_match* IdentitySubMatchAllocatorArg(std.allocator_sub_match* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.sub_match** IdentitySubMatchPointerPointer(std.sub_match** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.sub_match* ReadSubMatchPointer(std.sub_match** _It)
    {
        return *_It;
    }
    internal static unsafe std.sub_match* ReadSubMatchPointerValue(std.sub_match** _Val)
    {
        return *_Val;
    }
    internal static unsafe void NoOpIntIteratorRange(std.vector_int_iterator* _First, std.vector_int_iterator* _Last)
    {
    }
    /// <summary>
    /// Returns a pointer to the first element in [_First, _Last) equal to *_Val, or _Last when
    /// there is none.
    /// </summary>
    internal static unsafe int* FindIntValue(int* _First, int* _Last, int* _Val)
    {
        int value = *_Val;
        int inRange;
        // Every int satisfies this range test, so the search always goes on to FindIntTrivial.
        if (int.MinValue <= value && value <= int.MaxValue)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        if ((byte)inRange == 0)
        {
            return _Last;
        }
        int searched = value;
        return FindIntTrivial(_First, _Last, searched);
    }
    internal static unsafe int* ReadIntPointerTarget(int** _Val)
    {
        return *_Val;
    }
    internal static unsafe void AssignIntIteratorFromPointer(std.vector_int_iterator* _It, int** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }
    /// <summary>
    /// Swaps in the new facet pointer and returns the previous one, so the caller can release it.
    /// </summary>
    internal static unsafe std._Facet_base* ExchangeFacetBase(std._Facet_base** _Val, void** _New_val)
    {
        std._Facet_base* old = *_Val;
        *(void**)_Val = *_New_val;
        return old;
    }
    internal static unsafe int* IdentityIntPointerArg(int* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe sbyte* GetStringIteratorPointer(std.string_iterator* _It)
    {
        return *(sbyte**)_It;
    }
    internal static unsafe void DeallocateGrpRange(std.regex_matcher._Grp_t* _First, std.regex_matcher._Grp_t* _Last, std.allocator_grp* _Al)
    {
    }
    /// <summary>
    /// Reads the count through a long view and forwards it to AllocateSubMatches, which applies the
    /// size limits.
    /// </summary>
    internal static unsafe std.sub_match* AllocateSubMatchesFromCount(std.allocator_sub_match* _Al, ulong* _Count)
    {
        return AllocateSubMatches(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe void DeallocateLoopValsRange(std._Loop_vals_t* _First, std._Loop_vals_t* _Last, std.allocator_loop_vals* _Al)
    {
    }
    internal static unsafe std.allocator_uint* IdentityUintAllocator(std.allocator_uint* allocator, std.wl* other)
    {
        return allocator;
    }
    internal static unsafe void DeallocateUintRange(uint* _First, uint* _Last, std.allocator_uint* _Al)
    {
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.allocator_int* AssignIntAllocator(std.allocator_int* allocator, std.allocator_int* other)
    {
        return allocator;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.allocator_uint* AssignUintAllocator(std.allocator_uint* allocator, std.allocator_uint* other)
    {
        return allocator;
    }
    internal static unsafe void NoOpXgRelease(std.xg* holder)
    {
    }
    internal static unsafe void NoOpXhRelease(std.xh* holder)
    {
    }
    /// <summary>
    /// Deletes the owned object through DeleteOwned only when the slot is non-zero. An empty holder
    /// is a no-op.
    /// </summary>
    internal static unsafe void ReleaseXi(std.xi* holder)
    {
        ulong value = (ulong)(*(long*)holder);
        if (value != 0ul)
        {
            DeleteOwned(value);
        }
    }
    internal static unsafe void ReleaseIntVectorHolder(std.vector_int_holder* holder)
    {
        std.vector_int* vector = *(std.vector_int**)holder;
        if (vector != null)
        {
            Tidy(vector);
        }
    }
    /// <summary>
    /// Group records are 16 bytes each, so index _Pos starts at data + _Pos * 16. For example, _Pos
    /// = 3 is 48 bytes in. No bounds check is made.
    /// </summary>
    internal static unsafe std.regex_matcher._Grp_t* GetGrpAt(std.vector_grp* groups, ulong _Pos)
    {
        return (std.regex_matcher._Grp_t*)(*(byte**)groups + _Pos * 16ul);
    }
    internal static unsafe std.allocator_grp* IdentityGrpAllocator(std.allocator_grp* allocator)
    {
        return allocator;
    }
    internal static unsafe void AssignIntIteratorFromPointerValue(std.vector_int_iterator* iterator, int* _It)
    {
        *(int**)iterator = _It;
    }
    /// <summary>
    /// Allocates storage for _Count sub-matches of 24 bytes each. Counts above 768614336404564650
    /// raise ThrowBadArrayNewLength, because the product would overflow 64 bits.
    /// </summary>
    internal static unsafe std.sub_match* AllocateSubMatches(std.allocator_sub_match* allocator, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ThrowBadArrayNewLength();
        }
        ulong size = _Count * 24ul;
        void* memory;
        // Requests of 4096 bytes or more go to AllocateLargeBlock, and smaller non-zero requests
        // go to @new. For example, 200 entries is 4800 bytes and takes the large path.
        if (size >= 4096ul)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0ul)
        {
            memory = @new(size);
        }
        else
        {
            // A zero count allocates nothing and returns null, so callers must not treat null as
            // an allocation failure here.
            memory = null;
        }
        return (std.sub_match*)memory;
    }
    internal static unsafe ulong MaxCharVectorCount(std.vector_char* buffer)
    {
        return long.MaxValue;
    }
    internal static unsafe void NoOpIntVectorRange(std.vector_int* vector, int* first, int* last)
    {
    }
    /// <summary>
    /// Limits the capacity to 4611686018427387903, the largest count of 4-byte ints whose byte size
    /// fits in 64 bits, before Reallocate.
    /// </summary>
    internal static unsafe void ReserveIntVector(std.vector_int* vector, ulong _Newcapacity)
    {
        if (_Newcapacity > 4611686018427387903ul)
        {
            ThrowVectorTooLong();
        }
        Reallocate(vector, _Newcapacity);
    }
    internal static unsafe ulong MaxIntVectorCount(std.vector_int* vector)
    {
        return 4611686018427387903ul;
    }
    internal static unsafe void NoOpLoopValsVectorRange(std.vector_loop_vals* loops, std._Loop_vals_t* first, std._Loop_vals_t* last)
    {
    }
    internal static unsafe std.allocator_loop_vals* IdentityLoopValsAllocator(std.allocator_loop_vals* allocator)
    {
        return allocator;
    }
    internal static unsafe uint* GetXdPointer(std.xd* holder)
    {
        return *(uint**)holder;
    }
    internal static unsafe std.allocator_char* CastCharVectorToAllocatorPointer(std.vector_char* buffer)
    {
        return (std.allocator_char*)buffer;
    }
    internal static unsafe std.allocator_int* CastIntVectorToAllocatorPointer(std.vector_int* vector)
    {
        return (std.allocator_int*)vector;
    }
    internal static unsafe ulong MaxIntAllocatorCount(std.allocator_int* allocator)
    {
        return 4611686018427387903ul;
    }
    internal static unsafe std.lk* GetUjLk(std.uj* holder)
    {
        return *(std.lk**)holder;
    }
    /// <summary>
    /// Advances the bit iterator by _Off bits through AdvanceBitIterator on its base part and
    /// returns the same iterator.
    /// </summary>
    internal static unsafe std.bit_iterator* OffsetBitIterator(std.bit_iterator* iterator, long _Off)
    {
        AdvanceBitIterator((std.bit_iterator_base*)iterator, _Off);
        return iterator;
    }
    internal static unsafe std.allocator_char* CastCharVectorPairToAllocatorAlt(CharVectorPair* node)
    {
        return (std.allocator_char*)node;
    }
    internal static unsafe std.allocator_int* CastIntVectorPairToAllocatorAlt(IntVectorPair* cursor)
    {
        return (std.allocator_int*)cursor;
    }
    internal static unsafe ulong MaxWfCount(std.wf* words)
    {
        return long.MaxValue;
    }
    /// <summary>
    /// Returns the address of word _Pos, scaled by four bytes, with no bounds check.
    /// </summary>
    internal static unsafe uint* GetUintAtIndex(std.vector_uint* words, ulong _Pos)
    {
        return *(uint**)words + _Pos;
    }
    internal static unsafe std.xy* CopyUintVectorToXy(std.vector_uint* words, std.xy* result)
    {
        *(long*)result = *(long*)words;
        return result;
    }
    internal static unsafe uint* GetUintVectorData(std.vector_uint* words)
    {
        return *(uint**)words;
    }
    /// <summary>
    /// Rounds a bit count up to whole 32-bit words. For example, 0 gives 0, 32 gives 1 and 33 gives
    /// 2.
    /// </summary>
    internal static ulong BitsToWords(ulong _Count)
    {
        return _Count + 31ul >> 5;
    }
    internal static unsafe std.xy* InitXyFromPointer(std.xy* iterator, uint* pointer, std._Container_base0* container)
    {
        *(uint**)iterator = pointer;
        return iterator;
    }
    /// <summary>
    /// Moves the word iterator by _Off uint elements, which is four bytes each. A negative _Off
    /// moves it backwards.
    /// </summary>
    internal static unsafe std.xy* OffsetXy(std.xy* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 4L;
        return iterator;
    }
    internal static unsafe std.tf* InitTfFromPointer(std.tf* iterator, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(uint**)iterator = _Parg;
        return iterator;
    }
    internal static unsafe void NoOpBitIteratorBaseAssign(std.bit_iterator_base* iterator, std.bit_iterator_base* _Right)
    {
    }
    internal static unsafe void NoOpUintVectorRange(std.vector_uint* words, uint* first, uint* last)
    {
    }
    internal static unsafe ulong MaxUintVectorCount(std.vector_uint* words)
    {
        return 4611686018427387903ul;
    }
    /// <summary>
    /// Passes the resize to Resize. New words are filled from *_Val.
    /// </summary>
    internal static unsafe void ResizeUintVector(std.vector_uint* words, ulong _Newsize, uint* _Val)
    {
        Resize(words, _Newsize, _Val);
    }
    /// <summary>
    /// Same four-bytes-per-element offset as OffsetXy, applied to a tf iterator.
    /// </summary>
    internal static unsafe std.tf* OffsetTf(std.tf* iterator, long _Off)
    {
        *(long*)iterator = *(long*)iterator + _Off * 4L;
        return iterator;
    }
    internal static unsafe std.allocator_uint* CastUintVectorToAllocatorPointer(std.vector_uint* words)
    {
        return (std.allocator_uint*)words;
    }
    internal static unsafe ulong MaxUintAllocatorCount(std.allocator_uint* allocator)
    {
        return 4611686018427387903ul;
    }
    internal static unsafe void NoOpTfOffset(std.tf* iterator, long _Off)
    {
    }
    internal static unsafe std.allocator_uint* CastWpToUintAllocatorPointer(std.wp* words)
    {
        return (std.allocator_uint*)words;
    }
    /// <summary>
    /// Raises the regex error for errorType through ThrowRegexError. The traits argument is not
    /// used.
    /// </summary>
    internal static unsafe void ThrowStdError(std.vw* traits, std.regex_constants.error_type errorType)
    {
        ThrowRegexError(errorType);
    }
}
