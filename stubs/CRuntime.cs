// Stand-in for the C runtime: string, memory, time and exit calls. Where Debian's libc does the
// same work on the same layout it is called; tm is the Windows layout (nine ints), not glibc's.
internal struct tm { internal int tm_sec, tm_min, tm_hour, tm_mday, tm_mon, tm_year, tm_wday, tm_yday, tm_isdst; }
internal struct _Collvec { }

internal partial class Module1
{
    internal static unsafe void* memmove(void* dest, void* src, ulong count)
    {
        System.Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    internal static unsafe void free(void* p)
    {
        System.Runtime.InteropServices.NativeMemory.Free(p);
    }

    internal static unsafe ulong strnlen(sbyte* s, ulong maxCount)
    {
        ulong n = 0;
        while (n < maxCount && s[n] != 0)
        {
            n++;
        }
        return n;
    }
}

// strings
internal partial class Module1
{
    // strcpy_s and strcat_s as the C11 bounds-checked forms: 0, or EINVAL (22) / ERANGE (34) with
    // dest left empty when it can be written.
    internal static unsafe int strcpy_s(sbyte* dest, ulong size, sbyte* src)
    {
        if (dest == null || size == 0)
        {
            return 22;
        }
        *dest = 0;
        return strcat_s(dest, size, src);
    }

    internal static unsafe int strcat_s(sbyte* dest, ulong size, sbyte* src)
    {
        if (dest == null || size == 0)
        {
            return 22;
        }
        ulong len = strnlen(dest, size);
        if (src == null || len == size)
        {
            *dest = 0;
            return 22;
        }
        ulong add = strnlen(src, ulong.MaxValue);
        if (add >= size - len)
        {
            *dest = 0;
            return 34;
        }
        memmove(dest + len, src, add + 1);
        return 0;
    }

    // Upper case in the C locale (a to z only).
    internal static unsafe int _strupr_s(sbyte* s, ulong size)
    {
        if (s == null || size == 0)
        {
            return 22;
        }
        ulong n = strnlen(s, size);
        if (n == size)
        {
            *s = 0;
            return 22;
        }
        for (ulong i = 0; i < n; i++)
        {
            if (s[i] >= 'a' && s[i] <= 'z')
            {
                s[i] -= 32;
            }
        }
        return 0;
    }

    // Characters in the ANSI code page, which is single-byte (see AnsiCodePage).
    internal static unsafe ulong _mbslen(byte* s) => strnlen((sbyte*)s, ulong.MaxValue);

    [System.Runtime.InteropServices.DllImport("libc")]
    internal static extern unsafe int atoi(sbyte* s);

    [System.Runtime.InteropServices.DllImport("libc")]
    internal static extern int isdigit(int c);

    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "strcoll")]
    private static extern unsafe int libc_strcoll(sbyte* s1, sbyte* s2);

    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "strxfrm")]
    private static extern unsafe ulong libc_strxfrm(sbyte* dest, sbyte* src, ulong n);

    // A range as a C string in a new block, to be freed.
    private static unsafe sbyte* CopyRange(sbyte* first, sbyte* last)
    {
        ulong n = (ulong)(last - first);
        sbyte* p = (sbyte*)@new(n + 1);
        memmove(p, first, n);
        p[n] = 0;
        return p;
    }

    // The ranges compared by the process's collation (libc's; the C locale unless set): <0, 0, >0.
    internal static unsafe int _Strcoll(sbyte* first1, sbyte* last1, sbyte* first2, sbyte* last2, _Collvec* vector)
    {
        sbyte* s1 = CopyRange(first1, last1);
        sbyte* s2 = CopyRange(first2, last2);
        int result = libc_strcoll(s1, s2);
        free(s1);
        free(s2);
        return result;
    }

    // Transforms [first2, last2) into [first1, last1) for comparing; returns the transformed length,
    // and writes it only when it fits.
    internal static unsafe ulong _Strxfrm(sbyte* first1, sbyte* last1, sbyte* first2, sbyte* last2, _Collvec* vector)
    {
        ulong room = (ulong)(last1 - first1);
        sbyte* src = CopyRange(first2, last2);
        sbyte* dest = (sbyte*)@new(room + 1);
        ulong n = libc_strxfrm(dest, src, room + 1);
        if (n <= room)
        {
            memmove(first1, dest, n);
        }
        free(src);
        free(dest);
        return n;
    }

    internal static unsafe void* __std_find_trivial_1(void* first, void* last, byte val)
    {
        byte* p = (byte*)first;
        while (p != last && *p != val)
        {
            p++;
        }
        return p;
    }
}

// time and exit tables
internal partial class Module1
{
    internal static unsafe long _time64(long* time) => throw new System.NotImplementedException("_time64");
    internal static unsafe int _localtime64_s(tm* tmDest, long* time) => throw new System.NotImplementedException("_localtime64_s");
    internal static unsafe long _mktime64(tm* tmSrc) => throw new System.NotImplementedException("_mktime64");
    internal static unsafe int _atexit_m(delegate*<void> func) => throw new System.NotImplementedException("_atexit_m");
    internal static void _app_exit_callback() => throw new System.NotImplementedException("_app_exit_callback");
    internal static void _exit_callback() => throw new System.NotImplementedException("_exit_callback");
    internal static void _cexit() => throw new System.NotImplementedException("_cexit");
}
