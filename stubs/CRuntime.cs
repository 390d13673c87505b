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

    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "strrchr")]
    private static extern unsafe sbyte* libc_strrchr(sbyte* s, int ch);

    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "strstr")]
    private static extern unsafe sbyte* libc_strstr(sbyte* s, sbyte* sub);

    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "strchr")]
    private static extern unsafe sbyte* libc_strchr(sbyte* s, int ch);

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
    private const long MaxTime64 = 32535215999L;   // 3000-12-31 23:59:59 UTC
    private static readonly System.Collections.Generic.List<nint> ExitTable = new();

    internal static unsafe long _time64(long* time)
    {
        long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (time != null)
        {
            *time = now;
        }
        return now;
    }

    internal static unsafe int _localtime64_s(tm* tmDest, long* time)
    {
        if (tmDest == null)
        {
            return 22;
        }
        if (time == null || *time < 0 || *time > MaxTime64)
        {
            System.Runtime.InteropServices.NativeMemory.Fill(tmDest, (nuint)sizeof(tm), 0xFF);
            return 22;
        }
        System.DateTimeOffset utc = System.DateTimeOffset.FromUnixTimeSeconds(*time);
        System.DateTime t = System.TimeZoneInfo.ConvertTime(utc, System.TimeZoneInfo.Local).DateTime;
        *tmDest = new tm
        {
            tm_sec = t.Second, tm_min = t.Minute, tm_hour = t.Hour, tm_mday = t.Day, tm_mon = t.Month - 1, tm_year = t.Year - 1900,
            tm_wday = (int)t.DayOfWeek, tm_yday = t.DayOfYear - 1, tm_isdst = System.TimeZoneInfo.Local.IsDaylightSavingTime(utc) ? 1 : 0,
        };
        return 0;
    }

    // Fields out of their ranges carry over (day 32 of January is February 1); tm_isdst picks the
    // offset only in the hour a clock change repeats. The fields are written back normalised.
    internal static unsafe long _mktime64(tm* tmSrc)
    {
        if (tmSrc == null)
        {
            return -1;
        }
        long months = tmSrc->tm_year * 12L + tmSrc->tm_mon;
        long year = 1900 + System.Math.DivRem(months, 12, out long month);
        if (month < 0)
        {
            year--;
            month += 12;
        }
        if (year < 1 || year > 9999)
        {
            return -1;
        }
        long local = (long)(new System.DateTime((int)year, (int)month + 1, 1) - System.DateTime.UnixEpoch).TotalSeconds
            + ((tmSrc->tm_mday - 1L) * 24 + tmSrc->tm_hour) * 3600 + tmSrc->tm_min * 60L + tmSrc->tm_sec;
        if (local < -86400 || local > MaxTime64 + 86400)
        {
            return -1;
        }
        System.DateTime when = new System.DateTime(System.DateTime.UnixEpoch.Ticks + local * System.TimeSpan.TicksPerSecond);
        System.TimeZoneInfo zone = System.TimeZoneInfo.Local;
        System.TimeSpan offset = zone.GetUtcOffset(when);
        if (tmSrc->tm_isdst > 0 && zone.IsAmbiguousTime(when))
        {
            offset = System.Linq.Enumerable.Max(zone.GetAmbiguousTimeOffsets(when));
        }
        long result = local - (long)offset.TotalSeconds;
        if (result < 0 || result > MaxTime64)
        {
            return -1;
        }
        _localtime64_s(tmSrc, &result);
        return result;
    }

    // The module registers only through _atexit_m, so one table serves: the app domain's exit runs it,
    // and the process-wide exit and C runtime cleanup run whatever was registered after that.
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        lock (ExitTable)
        {
            ExitTable.Add((nint)func);
        }
        return 0;
    }

    internal static void _app_exit_callback() => RunExitTable();

    internal static void _exit_callback() => RunExitTable();

    internal static void _cexit() => RunExitTable();

    private static unsafe void RunExitTable()
    {
        while (true)
        {
            nint func;
            lock (ExitTable)
            {
                if (ExitTable.Count == 0)
                {
                    return;
                }
                func = ExitTable[^1];
                ExitTable.RemoveAt(ExitTable.Count - 1);
            }
            ((delegate*<void>)func)();
        }
    }
}
