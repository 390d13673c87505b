internal partial class Module1
{
    /// <summary>
    /// The path is read as a wide string at the same address. Its text is destroyed and the same
    /// pointer is returned.
    /// </summary>
    internal static unsafe std.filesystem.path* ReleasePath(std.filesystem.path* self)
    {
        Destroy((std.wstring*)self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.filesystem.path* AssignPath(std.filesystem.path* self, std.filesystem.path* other)
    {
        Assign((std.wstring*)self, (std.wstring*)other);
        return self;
    }

    /// <summary>
    /// The file type is stored in the first 4 bytes of file_status, and GetFileType reads the same
    /// int back.
    /// </summary>
    internal static unsafe void SetFileType(std.filesystem.file_status* self, std.filesystem.file_type _Ft)
    {
        *(int*)self = (int)_Ft;
    }

    internal static unsafe std.filesystem.file_type GetFileType(std.filesystem.file_status* self)
    {
        return (std.filesystem.file_type)(*(int*)self);
    }

    internal static std.filesystem.directory_options IntersectDirectoryOptions(std.filesystem.directory_options _Left, std.filesystem.directory_options _Right)
    {
        // Bitwise AND: only the options set in both arguments remain.
        return _Left & _Right;
    }

    internal static unsafe __std_win_error FindNextEntry(__std_fs_dir_handle _Dir_handle, __std_fs_find_data* _Data)
    {
        // When the current entry passes IsDotOrDotDot, advances until an entry does not. An entry
        // that does not pass is kept, and 0 is returned without touching the handle.
        if (IsDotOrDotDot(_Data))
        {
            __std_win_error error;
            do
            {
                error = __std_fs_directory_iterator_advance(_Dir_handle, _Data);
                // A nonzero error from advancing returns at once. _Data may then still hold an
                // entry that would have been skipped.
                if ((uint)error != 0)
                {
                    return error;
                }
            }
            while (IsDotOrDotDot(_Data));
        }

        return 0;
    }

    /// <summary>
    /// Writes -1 into the first 8 bytes of the handle and returns the same pointer.
    /// </summary>
    internal static unsafe std.filesystem._Find_file_handle* InvalidateFindHandle(std.filesystem._Find_file_handle* self)
    {
        *(long*)self = (-1);
        return self;
    }

    internal static unsafe std.filesystem.path* AssignPathIfDifferent(std.filesystem.path* self, std.filesystem.path* other)
    {
        // Self-assignment guard: without it, ReleaseStorage would free the very text that
        // CopyConstruct is about to copy.
        if ((nint)self != (nint)other)
        {
            ReleaseStorage((std.wstring*)self);
            CopyConstruct((std.wstring*)self, (std.wstring*)other);
        }

        return self;
    }

    internal static unsafe std.filesystem.directory_entry* GetCurrentEntry(std.filesystem.directory_iterator* self)
    {
        // The first 8 bytes of the iterator hold the current entry's address. GetCurrentEntryAlias
        // reads the same field.
        return (std.filesystem.directory_entry*)(*(long*)self);
    }

    internal static unsafe std.filesystem.directory_entry* GetCurrentEntryAlias(std.filesystem.directory_iterator* self)
    {
        return (std.filesystem.directory_entry*)(*(long*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.filesystem.directory_iterator* self, std.filesystem.directory_iterator* _Rhs)
    {
        // Two iterators are equal when their first 8 bytes match, so two iterators that both hold
        // 0 compare equal.
        return !IteratorNotEquals((std.shared_ptr_dir_enum_impl*)self, (std.shared_ptr_dir_enum_impl*)_Rhs);
    }

    internal static unsafe void AppendDataSubfolder(sbyte* szPath, ulong BufferLen)
    {
        // The buffer is uppercased in place before the search. It stays uppercased even when
        // nothing is appended.
        _strupr_s(szPath, BufferLen);
        sbyte* alternateName;
        // Resource string 2003 is both searched for and appended, while 1377 is only searched for.
        // strstr matches anywhere in the path, not only at its end.
        sbyte* subfolderName = GetResourceString2(2003, g_hUtilsInstance);
        if (libc_strstr(szPath, subfolderName) == null)
        {
            alternateName = GetResourceString2(1377, g_hUtilsInstance);
            if (libc_strstr(szPath, alternateName) == null)
            {
                // AddSlash and the append run only when neither string occurs. strcat_s with
                // BufferLen bounds the appended result.
                AddSlash(szPath);
                strcat_s(szPath, BufferLen, GetResourceString2(2003, g_hUtilsInstance));
            }
        }
    }

    internal static unsafe void GetSettingsFolder(CSGString* szPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowFlexiblePath)
    {
        // Forwards with 34 as the middle argument. This fixed value is chosen here, not by the
        // caller.
        GetSettingsFolder(szPath, 34, allowFlexiblePath);
    }

    internal static unsafe void GetCompanyFileFolder(CSGString* strPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowFlexiblePath)
    {
        // Falls back to the settings folder only when the configured lookup returns false. This
        // overload drops the caller's flag and passes false.
        if (!GetConfiguredCompanyFolder(strPath, 0, allowFlexiblePath))
        {
            GetSettingsFolder(strPath, false);
        }
    }

    internal static unsafe void GetCompanyFileFolder(CSGString* strPath, int majorVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowFlexiblePath)
    {
        // Same fallback, but majorVersion and the caller's flag are passed on to both calls.
        if (!GetConfiguredCompanyFolder(strPath, 0, allowFlexiblePath, majorVersion))
        {
            GetSettingsFolder(strPath, majorVersion, allowFlexiblePath);
        }
    }

    internal static unsafe void GetSettingsFolder(sbyte* szPath, ulong BufferLen, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowFlexiblePath)
    {
        // Forwards with the same fixed 34 as the CSGString overload.
        GetSettingsFolder(szPath, BufferLen, 34, allowFlexiblePath);
    }

    internal static int GetVariantTrialDays()
    {
        return 30;
    }

    internal static unsafe int DoesDirExist(sbyte* szPath)
    {
        int exists;
        // GetFileAttributesA returns uint.MaxValue on failure, and that case counts as no
        // directory.
        uint attributes = GetFileAttributesA(szPath);
        if (attributes != uint.MaxValue)
        {
            // Bit 16 is the directory attribute, so a path that names a plain file returns 0.
            if ((attributes & 16) != 0)
            {
                exists = 1;
            }
            else
            {
                exists = 0;
            }
        }
        else
        {
            exists = 0;
        }

        return exists;
    }

    internal static unsafe void RemoveDirectories(sbyte* lpszPath, int bDoICare)
    {
        DeleteDirectory(lpszPath, bDoICare);
    }

    internal static unsafe int SgCopyFile(sbyte* lpSource, sbyte* lpDest)
    {
        int copied = 1;
        // bFailIfExists is 0, so an existing destination is overwritten. On failure the system
        // error is logged and 0 is returned; on success 1 is returned.
        if (CopyFileA(lpSource, lpDest, 0) == 0)
        {
            copied = 0;
            LogSystemError();
        }

        return copied;
    }

    internal static unsafe void DisposeContainer(std.wstring* self)
    {
    }

    internal static unsafe ulong GetMaxSize(std.wstring* self)
    {
        // A fixed limit of long.MaxValue minus 1 characters.
        return 9223372036854775806;
    }

    internal static unsafe std.wstring* AssignContainer(std.wstring* self, std.wstring* _Right)
    {
        // Returning early on self-assignment keeps ReleaseStorage from freeing the source before
        // it is copied.
        if ((nint)self == (nint)_Right)
        {
            return self;
        }

        ReleaseStorage(self);
        CopyConstruct(self, _Right);
        return self;
    }

    internal static unsafe std.allocator_wchar* AsAllocatorBase(std.allocator_wchar* self)
    {
        return self;
    }

    internal static unsafe std.@string* AppendChar(std.@string* self, sbyte _Ch)
    {
        // Appends one byte through PushBack and returns self, so appends can be chained.
        PushBack(self, _Ch);
        return self;
    }

    internal static unsafe std.@string* AppendString(std.@string* self, std.@string* _Right)
    {
        return Append(self, _Right);
    }

    internal static unsafe void DisposeHolder(std.dz* self)
    {
    }

    internal static unsafe void DisposeStringVal(std.string_val* self)
    {
    }

    internal static unsafe std.filesystem._Dir_enum_impl* GetDirEnumImpl(std.ptr_base_dir_enum_impl* self)
    {
        return (std.filesystem._Dir_enum_impl*)(*(long*)self);
    }

    internal static unsafe std.allocator_wchar* CastToBase(std.wstring* self)
    {
        // The allocator is read at offset 0 of the string, so the cast adds no offset.
        return (std.allocator_wchar*)self;
    }

    internal static unsafe std.allocator_wchar* CastToBaseView(std.wstring* self)
    {
        return (std.allocator_wchar*)self;
    }

    internal static unsafe void DisposeBxty(std.string_val._Bxty* self)
    {
    }

    internal static unsafe std.allocator_wchar* AssignAllocator(std.allocator_wchar* self, std.allocator_wchar* _Al)
    {
        // Nothing is copied; the method only returns self.
        return self;
    }

    internal static unsafe ulong GetMaxAllocSize(std.allocator_wchar* A_0)
    {
        // The largest count the wide-character allocator reports. AllocateChars throws above the
        // same limit.
        return long.MaxValue;
    }

    internal static unsafe std.allocator_char* AssignCharAllocator(std.allocator_char* self, std.allocator_char* _Al)
    {
        return self;
    }

    /// <summary>
    /// Copies one 16-bit character unit.
    /// </summary>
    internal static unsafe void AssignChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    internal static unsafe char* MoveChars(char* _First1, char* _First2, ulong _Count)
    {
        // _Count is in wide characters, so twice that many bytes are moved. memmove allows the
        // ranges to overlap.
        memmove(_First1, _First2, _Count * 2);
        return _First1;
    }

    internal static unsafe std.allocator_wchar* AsAllocatorFromHolder(std.dz* self)
    {
        return (std.allocator_wchar*)self;
    }

    internal static unsafe std.allocator_wchar* AsAllocatorFromHolderView(std.dz* self)
    {
        return (std.allocator_wchar*)self;
    }

    internal static unsafe void SwapContainers(std.wstring* self, std.wstring* _Right)
    {
    }

    internal static unsafe void ReleaseBxty(std.string_val._Bxty* self)
    {
    }

    internal static unsafe void ReleaseStringVal(std.string_val* self)
    {
    }

    internal static unsafe void AssignStringBase(std.@string* self, std.@string* _Right)
    {
    }

    internal static unsafe void ReleaseEf(std.ef* self)
    {
    }

    internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        // The byte-count counterpart of MoveChars. GrowVector and the tree node copies use it for
        // raw moves.
        memmove(_First1, _First2, _Count);
        return _First1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasStatsFlags(__std_fs_stats_flags _Left, __std_fs_stats_flags _Elements)
    {
        // True when any bit of _Elements is set in _Left, while HasAllStatsFlags below needs every
        // bit. With _Left 5 and _Elements 6, this returns true and HasAllStatsFlags returns false.
        return (_Left & _Elements) != 0;
    }

    internal static unsafe void ResetCharRange(char** _First, char** _Last)
    {
    }

    internal static unsafe void ResetByteRange(sbyte** _First, sbyte** _Last)
    {
    }

    internal static unsafe char* GetCharIterator(char** _It)
    {
        // The iterator is a bare pointer stored in 8 bytes, and it is returned as is.
        return (char*)(*(long*)_It);
    }

    internal static unsafe char* GetCharIteratorBase(char** _It)
    {
        return (char*)(*(long*)_It);
    }

    internal static unsafe __std_fs_dir_handle ExchangeDirHandle(__std_fs_dir_handle* _Val, __std_fs_dir_handle* _New_val)
    {
        // Stores the new handle and returns the one it replaced. _New_val is left unchanged.
        long old = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (__std_fs_dir_handle)old;
    }

    internal static unsafe char** IdentityCharPtr(char** _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasFileAttributes(__std_fs_file_attr _Left, __std_fs_file_attr _Elements)
    {
        return (_Left & _Elements) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasAllStatsFlags(__std_fs_stats_flags _Left, __std_fs_stats_flags _Elements)
    {
        // Every bit of _Elements must be set in _Left. An empty _Elements makes this true for any
        // _Left.
        return (_Left & _Elements) == _Elements;
    }

    internal static unsafe std.filesystem._Dir_enum_impl* GetDirEnumImplFromSharedPtr(std.shared_ptr_dir_enum_impl* self)
    {
        return (std.filesystem._Dir_enum_impl*)(*(long*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasDirectoryOptions(std.filesystem.directory_options _Left, std.filesystem.directory_options _Elements)
    {
        // Any shared bit counts, as in HasStatsFlags.
        return (_Left & _Elements) != 0;
    }

    internal static unsafe std.filesystem._Find_file_handle* IdentityFindHandle(std.filesystem._Find_file_handle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.filesystem.path* IdentityPath(std.filesystem.path* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.filesystem._Dir_enum_impl* GetDirEnumImplAlias(std.shared_ptr_dir_enum_impl* self)
    {
        return (std.filesystem._Dir_enum_impl*)(*(long*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.shared_ptr_dir_enum_impl* _Left, std.shared_ptr_dir_enum_impl* _Right)
    {
        // Compares the held pointers by address only, not the objects behind them.
        return *(long*)_Left != *(long*)_Right;
    }

    internal static unsafe std.filesystem._Dir_enum_impl._Creator* IdentityCreator(std.filesystem._Dir_enum_impl._Creator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int CopyToPathBuffer(char_array_260* _Destination, sbyte* _Source)
    {
        // strcpy_s is bounded by the 260-byte array, including the terminator.
        return strcpy_s((sbyte*)_Destination, 260, _Source);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualToString(std.@string* _Left, sbyte* _Right)
    {
        // Negates EqualsCString, while EqualsString below returns it unchanged.
        return !EqualsCString(_Left, _Right);
    }

    internal static unsafe void FreeIfNotFixed(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        // Frees pBuff only when it is not the caller's fixed buffer. nFixedBufferLength is not
        // used.
        if ((nint)pBuff != (nint)pszFixedBuffer)
        {
            free(pBuff);
        }
    }

    internal static unsafe std.shared_ptr_dir_enum_impl* IdentitySharedPtrDirEnumImpl(std.shared_ptr_dir_enum_impl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* GetByteIterator(sbyte** _It)
    {
        return (sbyte*)(*(long*)_It);
    }

    internal static unsafe std.@string* IdentityStringBase(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wstring* IdentityContainer(std.wstring* _Val)
    {
        return _Val;
    }

    internal static unsafe std.string_val* IdentityStringVal(std.string_val* _Val)
    {
        return _Val;
    }

    internal static unsafe std.wstring* IdentityContainerAlias(std.wstring* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapAllocators(std.allocator_wchar* _Left, std.allocator_wchar* _Right)
    {
    }

    internal static unsafe void ReleaseAllocatorPair(std.allocator_wchar* _Left, std.allocator_wchar* _Right)
    {
    }

    internal static unsafe std.allocator_wchar* IdentityAllocator(std.allocator_wchar* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* IdentityCharPointer(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void AssignCharPointer(char** _Obj, char** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe void AssignBytePointer(sbyte** _Obj, sbyte** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe void SwapRefCounts(std._Ref_count_base** _Left, std._Ref_count_base** _Right)
    {
        // Swaps the two stored pointers through a temporary. The reference counts themselves are
        // not changed.
        std._Ref_count_base* held = (std._Ref_count_base*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)held;
    }

    internal static unsafe void SwapDirEnumImpls(std.filesystem._Dir_enum_impl** _Left, std.filesystem._Dir_enum_impl** _Right)
    {
        // The same pointer swap, applied to the directory enumeration implementation.
        std.filesystem._Dir_enum_impl* held = (std.filesystem._Dir_enum_impl*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)held;
    }

    /// <summary>
    /// Copies the pointer value, so both iterators then point at the same character.
    /// </summary>
    internal static unsafe void AssignCharIterator(char** _Obj, char** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe void ResetCharIterator(char** _Obj)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ej* AssignEj(std.ej* self, std.ej* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ek* AssignEk(std.ek* self, std.ek* other)
    {
        return self;
    }

    internal static unsafe std._Generic_error_category* IdentityGenericErrorCategory(std._Generic_error_category* _Val)
    {
        return _Val;
    }

    internal static unsafe std._System_error_category* IdentitySystemErrorCategory(std._System_error_category* _Val)
    {
        return _Val;
    }

    internal static unsafe void AssignCharUnchecked(char** _It, char** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualsString(std.@string* _Left, sbyte* _Right)
    {
        return EqualsCString(_Left, _Right);
    }

    /// <summary>
    /// Asks for one more character than the stored capacity, which leaves room for a terminator,
    /// then restores the stored value. For example, capacity 7 allocates 8 characters, or 16 bytes,
    /// and the caller still sees 7.
    /// </summary>
    internal static unsafe char* AllocateCharsIncremented(std.allocator_wchar* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity = *(long*)_Capacity + 1;
        ulong count = (ulong)(*(long*)_Capacity);
        char* chars = AllocateChars(_Al, count);
        *(long*)_Capacity = *(long*)_Capacity - 1;
        return chars;
    }

    internal static unsafe std.allocator_wchar* IdentityAllocatorAlias(std.allocator_wchar* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** IdentityCharPtrVal(char** _Val)
    {
        return _Val;
    }

    internal static unsafe char** IdentityCharPtrArg(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.allocator_char* IdentityCharAllocator(std.allocator_char* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Ref_count_base** IdentityRefCountPtr(std._Ref_count_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.filesystem._Dir_enum_impl** IdentityDirEnumImplPtr(std.filesystem._Dir_enum_impl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** IdentityCharPtrArgAlias(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe long* CastToLongPtr(HandleRef* _Source)
    {
        return (long*)_Source;
    }

    internal static unsafe long* CastToLongPtrAlias(HandleRef* _Source)
    {
        return (long*)_Source;
    }

    internal static unsafe long ReadUlongAsLong(ulong* _Source)
    {
        // Reinterprets the bits, so values above long.MaxValue come back negative: ulong.MaxValue
        // reads as -1.
        return *(long*)_Source;
    }

    internal static unsafe std.allocator_wchar* IdentityAllocatorArg(std.allocator_wchar* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.filesystem._Dir_enum_impl._Creator* IdentityCreatorArg(std.filesystem._Dir_enum_impl._Creator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.filesystem.directory_options* IdentityDirectoryOptionsPtr(std.filesystem.directory_options* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.filesystem._Dir_enum_impl* IdentityDirEnumImplVal(std.filesystem._Dir_enum_impl* _Val)
    {
        return _Val;
    }

    internal static unsafe char* AllocateCharsFromCount(std.allocator_wchar* _Al, ulong* _Count)
    {
        // The count is read through the pointer as raw bits, and AllocateChars does the size
        // checks.
        return AllocateChars(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe char* AllocateChars(std.allocator_wchar* self, ulong _Count)
    {
        // Counts above long.MaxValue throw before the byte count is computed, so _Count * 2 cannot
        // overflow.
        if (_Count > long.MaxValue)
        {
            ThrowBadArrayNewLength();
        }

        ulong bytes = _Count * 2;
        void* block;
        // Blocks of 4096 bytes or more go to AllocateLargeBlock. 2048 characters is 4096 bytes and
        // takes that path; 2047 characters is 4094 bytes and uses new.
        if (bytes >= 4096)
        {
            block = AllocateLargeBlock(bytes);
        }
        else if (bytes == 0)
        {
            // A zero count allocates nothing and returns null.
            block = null;
        }
        else
        {
            block = @new(bytes);
        }

        return (char*)block;
    }

    internal static unsafe void InitDirEnumImpl(std.filesystem._Dir_enum_impl* _Obj, std.filesystem._Dir_enum_impl._Creator* creator, std.filesystem.directory_options* options)
    {
        // The options are read through the pointer as an int and passed by value.
        OpenDirEnumImpl(_Obj, creator, (std.filesystem.directory_options)(*(int*)options));
    }

    internal static ulong GetCharByteSize(ulong _Count)
    {
        // Same limit as AllocateChars. The result is the byte count for _Count wide characters.
        if (_Count > long.MaxValue)
        {
            ThrowBadArrayNewLength();
        }

        return _Count * 2;
    }

    internal static unsafe int CopyFile(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists)
    {
        return CopyFileA(lpExistingFileName, lpNewFileName, bFailIfExists);
    }

    internal static unsafe ulong _tcsclen(sbyte* _String)
    {
        // _mbslen counts multibyte characters, so a two-byte character counts once. The result can
        // be smaller than the byte length.
        return _mbslen((byte*)_String);
    }

    /// <summary>
    /// Placement delete has an empty body, so nothing is freed.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, ad.__clr_placement_new_t tag)
    {
    }

    internal static unsafe uint GetPrivateProfileString(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName)
    {
        return GetPrivateProfileStringA(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
    }

    internal static unsafe uint GetPrivateProfileInt(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName)
    {
        return GetPrivateProfileIntA(lpAppName, lpKeyName, nDefault, lpFileName);
    }

    internal static unsafe sbyte* strrchr(sbyte* _String, int _Ch)
    {
        return libc_strrchr(_String, _Ch);
    }

    internal static unsafe sbyte* strstr(sbyte* _String, sbyte* _SubString)
    {
        return libc_strstr(_String, _SubString);
    }

    internal static unsafe sbyte* strchr(sbyte* _String, int _Ch)
    {
        return libc_strchr(_String, _Ch);
    }

    internal static unsafe int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return CreateDirectoryA(lpPathName, lpSecurityAttributes);
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ad.__clr_placement_new_t tag)
    {
        // Placement form: no memory is allocated, size and tag are ignored, and the given address
        // is returned.
        return _Where;
    }

    internal static unsafe void ResetFinancialDate(CFinancialDate* self)
    {
    }

    internal static unsafe ushort GetFinancialDay(CFinancialDate* self)
    {
        return GetDay(self);
    }

    internal static unsafe ushort GetFinancialMonthValue(CFinancialDate* self)
    {
        return GetMonth(self);
    }

    internal static unsafe ushort GetFinancialDayAlias(CFinancialDate* self)
    {
        return GetDay(self);
    }

    internal static unsafe ushort GetFinancialYearValue(CFinancialDate* self)
    {
        return GetYear(self);
    }

    internal static unsafe ushort GetFinancialMonthEnd(CFinancialDate* self)
    {
        return GetMonthEnd(self);
    }

    internal static unsafe ushort GetFinancialMonthValueAlias(CFinancialDate* self)
    {
        return GetMonth(self);
    }

    internal static unsafe int GetDaysInMonth(CFinancialDate* self, CFinancialDate.eMonths month, int nYear)
    {
        // Months count from 1: month 1 maps to case 0 and 31 days, and month 2 maps to case 1, the
        // only case that depends on nYear. Any month outside 1 to 12 returns 0.
        switch ((int)month - 1)
        {
            case 0:
            {
                return 31;
            }

            case 1:
            {
                int days;
                if (!IsLeapYear(self, nYear))
                {
                    days = 28;
                }
                else
                {
                    days = 29;
                }
                return days;
            }

            case 2:
            {
                return 31;
            }

            case 3:
            {
                return 30;
            }

            case 4:
            {
                return 31;
            }

            case 5:
            {
                return 30;
            }

            case 6:
            {
                return 31;
            }

            case 7:
            {
                return 31;
            }

            case 8:
            {
                return 30;
            }

            case 9:
            {
                return 31;
            }

            case 10:
            {
                return 30;
            }

            case 11:
            {
                return 31;
            }

            default:
            {
                return 0;
            }
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLeapYear(CFinancialDate* self, int nYear)
    {
        // A year not divisible by 4 is never a leap year; for example, 6 returns false.
        if (nYear % 4 != 0)
        {
            return false;
        }

        // x - x / 400 * 400 is the remainder by 400. 400 divides evenly, so 400 is a leap year.
        if (nYear - nYear / 400 * 400 == 0)
        {
            return true;
        }

        int notCentury;
        // A year divisible by 4 and by 100, but not by 400, is not a leap year. 300 gives false,
        // while 8 gives true.
        if (nYear - nYear / 100 * 100 != 0)
        {
            notCentury = 1;
        }
        else
        {
            notCentury = 0;
        }
        return notCentury != 0;
    }

    internal static unsafe Sage.SBD.GridExport.CGridExportSink* IdentityGridExportSink(Sage.SBD.GridExport.CGridExportSink* self, Sage.SBD.GridExport.CGridExportSink* other)
    {
        return self;
    }

    internal static unsafe void* DeleteGridExportSink(Sage.SBD.GridExport.CGridExportSink* self, uint flags)
    {
        // The destructor always runs, and bit 0 of flags decides whether the 8-byte object is also
        // freed. The pointer is returned in both cases, but once freed it no longer refers to live
        // memory.
        DestroyGridExportSink(self);
        if ((flags & 1) != 0)
        {
            delete(self, 8);
        }

        return self;
    }

    internal static unsafe void ReleaseGridExporter(Sage.SBD.GridExport.CGridExporter* self)
    {
    }

    internal static unsafe void DisposeGridExporter(Sage.SBD.GridExport.CGridExporter* self)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ah.__clr_placement_new_t tag)
    {
        return _Where;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool OnStartExport(Sage.SBD.GridExport.CGridExportSink* self, HWND__* hDlg)
    {
        // These sink callbacks return fixed results: false here and from IsCancelled, and 0 from
        // GetRowHeight. The cell and row callbacks below have empty bodies.
        return false;
    }

    internal static unsafe void OnEndExport(Sage.SBD.GridExport.CGridExportSink* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSuccess)
    {
    }

    internal static unsafe void OnBeginTable(Sage.SBD.GridExport.CGridExportSink* self)
    {
    }

    internal static unsafe void WriteCell(Sage.SBD.GridExport.CGridExportSink* self, sbyte* szContents)
    {
    }

    internal static unsafe void WriteFormattedCell(Sage.SBD.GridExport.CGridExportSink* self, sbyte* szContents, sbyte* szFormat)
    {
    }

    internal static unsafe void SetCellAlignment(Sage.SBD.GridExport.CGridExportSink* self, Sage.SBD.GridExport.CellAlignment alignment)
    {
    }

    internal static unsafe void SetCellBold(Sage.SBD.GridExport.CGridExportSink* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bBold)
    {
    }

    internal static unsafe void SetDecimalPlaces(Sage.SBD.GridExport.CGridExportSink* self, int iDecimals)
    {
    }

    internal static unsafe int GetRowHeight(Sage.SBD.GridExport.CGridExportSink* self, int gridRowCount)
    {
        return 0;
    }

    internal static unsafe void EndRow(Sage.SBD.GridExport.CGridExportSink* self)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCancelled(Sage.SBD.GridExport.CGridExportSink* self)
    {
        return false;
    }

    /// <summary>
    /// Stores a null pointer in the first 8 bytes and returns the same holder.
    /// </summary>
    internal static unsafe std.rg* ResetPrintItemPtr(std.rg* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe Sage.SBD.GridExport.tagPRINTITEM* GetPrintItem(std.rg* self)
    {
        return (Sage.SBD.GridExport.tagPRINTITEM*)(*(long*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqualsPrintItem(std.rh* self, std.rh* _Right)
    {
        // Print item iterators compare by address.
        return *(long*)self != *(long*)_Right;
    }

    internal static unsafe std.rh* ResetPrintItemIterator(std.rh* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.rg* AssignRgFromRf(std.rf* self, std.rg* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe std.rg* InitPrintItemPtr(std.rg* self, Sage.SBD.GridExport.tagPRINTITEM* item, std._Container_base0* container)
    {
        *(long*)self = (long)item;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsPrintItem(std.rh* self, std.rh* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Steps by 160 bytes, the size of one print item. Advancing n times from the start reaches
    /// item n.
    /// </summary>
    internal static unsafe std.rh* AdvancePrintItemIterator(std.rh* self)
    {
        *(long*)self = *(long*)self + 160;
        return self;
    }

    internal static unsafe Sage.SBD.GridExport.tagPRINTITEM* GetPrintItemIterator(std.rh* self)
    {
        return (Sage.SBD.GridExport.tagPRINTITEM*)(*(long*)self);
    }

    /// <summary>
    /// Only the item address is stored; the container argument is ignored.
    /// </summary>
    internal static unsafe std.rh* InitPrintItemIterator(std.rh* self, Sage.SBD.GridExport.tagPRINTITEM* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe void AssignPrintItemIterator(std.rh* self, std.rh* _Right)
    {
    }

    internal static unsafe std.ri* IdentityRi(std.ri* _Val)
    {
        return _Val;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ai.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe SBD.Line50.Utils.INIToRegistryUtils* IdentityIniToRegistry(SBD.Line50.Utils.INIToRegistryUtils* self)
    {
        return self;
    }

    internal static unsafe void DisposeIniToRegistry(SBD.Line50.Utils.INIToRegistryUtils* self)
    {
    }

    internal static unsafe SBD.Line50.Utils.INIToRegistryUtils* AssignIniToRegistry(SBD.Line50.Utils.INIToRegistryUtils* self, SBD.Line50.Utils.INIToRegistryUtils* other)
    {
        return self;
    }

    internal static unsafe void delete(void* pointer, void* place, u.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, u.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe int CopyToSmallBuffer(char_array_20* _Destination, sbyte* _Source)
    {
        return strcpy_s((sbyte*)_Destination, 20, _Source);
    }

    internal static unsafe ulong SafeStrLength(sbyte* _String, ulong _MaxCount)
    {
        long length;
        // A null string yields 0 without calling strnlen. Otherwise the length stops at _MaxCount
        // even when no terminator is found.
        if (_String == null)
        {
            length = 0;
        }
        else
        {
            length = (long)strnlen(_String, _MaxCount);
        }
        return (ulong)length;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, k.__clr_placement_new_t tag)
    {
        return _Where;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LacksDirectoryAttribute(sbyte* lpszEntityToTest)
    {
        // Bit 4 is the directory attribute. Shifting it to bit 0 and inverting gives true for
        // non-directories. A failed lookup returns all bits set, so it reads as a directory and
        // gives false; attributes of 0x20 alone give true.
        return (~(GetFileAttributesA(lpszEntityToTest) >> 4) & 1) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExistingFile(CSGString* filePath)
    {
        bool exists = false;
        // A missing path returns false here. Only a path that exists is then tested for lacking
        // the directory bit.
        if (PathExists(GetCSGStringText(filePath), false))
        {
            exists = LacksDirectoryAttribute(GetCSGStringText(filePath));
        }
        return exists;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExistingFolder(CSGString* folderPath)
    {
        bool exists = false;
        if (PathExists(GetCSGStringText(folderPath), true))
        {
            // The inverse test: the path must exist and carry the directory bit.
            exists = false == LacksDirectoryAttribute(GetCSGStringText(folderPath));
        }
        return exists;
    }

    internal static unsafe void delete(void* pointer, void* place, o.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, o.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static int MatchesLanguage(ushort wLangIdToTest, ushort wTargetPrimaryLangId, ushort wTargetSubLangId)
    {
        int matches;
        // A language id keeps the primary language in its low 10 bits and the sublanguage in its
        // high 6 bits. For 0x1C05, & 1023 gives 5 and >> 10 gives 7, so it matches only primary 5
        // with sub 7.
        if ((ushort)(wLangIdToTest & 1023) == wTargetPrimaryLangId)
        {
            if ((wLangIdToTest >> 10) == wTargetSubLangId)
            {
                matches = 1;
            }
            else
            {
                matches = 0;
            }
        }
        else
        {
            matches = 0;
        }
        return matches;
    }

    internal static int IsUserLanguage(ushort wTargetPrimaryLangId, ushort wTargetSubLangId)
    {
        // The cast keeps the low 16 bits of the user's locale id.
        ushort langId = (ushort)GetUserDefaultLCID();
        return 0 == MatchesLanguage(langId, wTargetPrimaryLangId, wTargetSubLangId) ? 0 : 1;
    }

    internal static int LocaleIsEire()
    {
        // Passes fixed primary and sub ids. LocaleIsUK differs only in the sub id, using 2 instead
        // of 6.
        return IsUserLanguage(9, 6);
    }

    internal static int LocaleIsUK()
    {
        return IsUserLanguage(9, 2);
    }

    internal static unsafe Sage.Security.MD5Hash* AssignMd5Hash(Sage.Security.MD5Hash* self, Sage.Security.MD5Hash* other)
    {
        return self;
    }

    internal static unsafe Sage.Security.MD5Hash* AssignMd5HashAlias(Sage.Security.MD5Hash* self, Sage.Security.MD5Hash* other)
    {
        return self;
    }

    internal static unsafe byte* GetDataAt(std.vector_byte* self, ulong _Pos)
    {
        // Adds _Pos to first without comparing it to the size, so the caller must keep _Pos inside
        // the vector.
        return (byte*)(*(long*)self + (long)_Pos);
    }

    internal static unsafe byte* GetDataAtAlias(std.vector_byte* self, ulong _Pos)
    {
        return (byte*)(*(long*)self + (long)_Pos);
    }

    internal static unsafe void ShrinkToFit(std.vector_byte* self)
    {
        Tidy(self);
    }

    internal static unsafe std.allocator_byte* IdentityByteAllocator(std.allocator_byte* self)
    {
        return self;
    }

    /// <summary>
    /// Only the character address is stored; the container argument is ignored.
    /// </summary>
    internal static unsafe std.string_iterator* InitStringIterator(std.string_iterator* self, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe std.allocator_byte* AsByteAllocatorFromVector(std.vector_byte* self)
    {
        // The allocator is read at offset 0 of the vector.
        return (std.allocator_byte*)self;
    }

    internal static unsafe std.allocator_byte* AsByteAllocatorFromRo(std.ro* self)
    {
        return (std.allocator_byte*)self;
    }

    internal static unsafe sbyte* GetStringIterator(std.string_iterator* _It)
    {
        return (sbyte*)(*(long*)_It);
    }

    internal static unsafe sbyte* IdentitySbytePtr(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.ef* IdentityEf(std.ef* _Val)
    {
        return _Val;
    }

    internal static unsafe void ReleaseByteRange(byte* _First, byte* _Last, std.allocator_byte* _Al)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.allocator_byte* AssignByteAllocator(std.allocator_byte* self, std.allocator_byte* other)
    {
        return self;
    }

    internal static unsafe void FreeIfAllocated(std.rp* self)
    {
        // The holder's first 8 bytes hold a vector address, and a null address leaves nothing to
        // do. Only the vector's storage is freed, not the vector object.
        ulong vector = (ulong)(*(long*)self);
        if (vector != 0)
        {
            Tidy((std.vector_byte*)vector);
        }
    }

    internal static unsafe sbyte* GetStringData(std.string_iterator* self)
    {
        return (sbyte*)(*(long*)self);
    }

    internal static unsafe void ReserveCapacity(std.vector_byte* self, ulong _Newcapacity)
    {
        // Requests above long.MaxValue throw. Otherwise Reallocate goes through GrowVector, which
        // leaves the storage alone when it already holds that many bytes.
        if (_Newcapacity > long.MaxValue)
        {
            ThrowVectorTooLong();
        }

        Reallocate(self, _Newcapacity);
    }

    internal static unsafe ulong GetMaxSizeByteVector(std.vector_byte* self)
    {
        // The byte vector reports long.MaxValue while its allocator reports ulong.MaxValue.
        // ReserveCapacity checks against long.MaxValue.
        return long.MaxValue;
    }

    internal static unsafe std.allocator_byte* AsByteAllocatorView(std.vector_byte* self)
    {
        return (std.allocator_byte*)self;
    }

    internal static unsafe ulong GetMaxSizeByteAllocator(std.allocator_byte* A_0)
    {
        return ulong.MaxValue;
    }

    internal static unsafe std.allocator_byte* AsByteAllocatorViewRo(std.ro* self)
    {
        return (std.allocator_byte*)self;
    }

    internal static unsafe void ReleaseStringRange(std.string_iterator* _First, std.string_iterator* _Last)
    {
    }

    internal static unsafe sbyte** IdentitySbytePtrPtr(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.allocator_byte* IdentityByteAllocatorArg(std.allocator_byte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* IdentitySbyteArg(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe byte* AllocateBytes(std.allocator_byte* _Al, ulong* _Count)
    {
        // The count is read through the pointer, and the thresholds match AllocateByteCount.
        ulong count = (ulong)(*(long*)_Count);
        void* block;
        if (count >= 4096)
        {
            block = AllocateLargeBlock(count);
        }
        else
        {
            if (count == 0)
            {
                block = null;
            }
            else
            {
                block = @new(count);
            }
        }
        return (byte*)block;
    }

    internal static unsafe void DisposeRs(std.rs* self)
    {
    }

    internal static unsafe byte* AllocateByteCount(std.allocator_byte* self, ulong _Count)
    {
        void* block;
        // Same split as AllocateChars, but counted in bytes: 4096 or more goes to
        // AllocateLargeBlock and 0 yields null. GrowVector calls this only when the request
        // exceeds the current capacity, so it never asks for 0.
        if (_Count >= 4096)
        {
            block = AllocateLargeBlock(_Count);
        }
        else
        {
            if (_Count == 0)
            {
                block = null;
            }
            else
            {
                block = @new(_Count);
            }
        }
        return (byte*)block;
    }
}
