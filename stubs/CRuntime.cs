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
    internal static unsafe int strcpy_s(sbyte* dest, ulong size, sbyte* src) => throw new System.NotImplementedException("strcpy_s");
    internal static unsafe int strcat_s(sbyte* dest, ulong size, sbyte* src) => throw new System.NotImplementedException("strcat_s");
    internal static unsafe int _strupr_s(sbyte* s, ulong size) => throw new System.NotImplementedException("_strupr_s");
    internal static unsafe ulong _mbslen(byte* s) => throw new System.NotImplementedException("_mbslen");
    internal static unsafe int atoi(sbyte* s) => throw new System.NotImplementedException("atoi");
    internal static int isdigit(int c) => throw new System.NotImplementedException("isdigit");
    internal static unsafe int _Strcoll(sbyte* first1, sbyte* last1, sbyte* first2, sbyte* last2, _Collvec* vector) => throw new System.NotImplementedException("_Strcoll");
    internal static unsafe ulong _Strxfrm(sbyte* first1, sbyte* last1, sbyte* first2, sbyte* last2, _Collvec* vector) => throw new System.NotImplementedException("_Strxfrm");
    internal static unsafe void* __std_find_trivial_1(void* first, void* last, byte val) => throw new System.NotImplementedException("__std_find_trivial_1");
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
