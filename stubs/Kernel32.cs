// Stand-in for Windows kernel32: the file, folder, INI, environment, error, locale and critical
// section calls the module makes, doing their work through System.IO, Environment and CultureInfo.
internal struct _SECURITY_ATTRIBUTES { }
internal struct _RTL_CRITICAL_SECTION { }

// files, folders, INI files, environment, errors
internal partial class Module1
{
    // The last error of this thread, a Windows error code.
    [System.ThreadStatic] private static uint t_lastError;

    internal static uint GetLastError() => t_lastError;

    // Records the Windows error code that matches a System.IO failure; returns 0 (FALSE).
    private static int SetLastErrorFrom(System.Exception e)
    {
        t_lastError = e switch
        {
            System.IO.FileNotFoundException => 2,
            System.IO.DirectoryNotFoundException => 3,
            System.UnauthorizedAccessException => 5,
            _ => 31,
        };
        return 0;
    }

    internal static unsafe uint GetFileAttributesA(sbyte* lpFileName)
    {
        try
        {
            return (uint)System.IO.File.GetAttributes(Text(lpFileName));
        }
        catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
        {
            SetLastErrorFrom(e);
            return 0xFFFFFFFF;
        }
    }

    internal static unsafe int CopyFileA(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists)
    {
        string dest = Text(lpNewFileName);
        if (System.IO.Directory.Exists(dest) || bFailIfExists != 0 && System.IO.File.Exists(dest))
        {
            t_lastError = System.IO.Directory.Exists(dest) ? 5u : 80u;
            return 0;
        }
        try
        {
            System.IO.File.Copy(Text(lpExistingFileName), dest, bFailIfExists == 0);
            return 1;
        }
        catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
        {
            return SetLastErrorFrom(e);
        }
    }

    // Makes one folder: its parent must exist, and nothing of its name.
    internal static unsafe int CreateDirectoryA(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        string path = System.IO.Path.GetFullPath(Text(lpPathName));
        if (System.IO.Path.Exists(path))
        {
            t_lastError = 183;
            return 0;
        }
        if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(System.IO.Path.TrimEndingDirectorySeparator(path))))
        {
            t_lastError = 3;
            return 0;
        }
        try
        {
            System.IO.Directory.CreateDirectory(path);
            return 1;
        }
        catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
        {
            return SetLastErrorFrom(e);
        }
    }

    // The value of a key in a section of an INI file (names compared without case), or null. With
    // names given, a null section adds the file's section names to them, a null key the section's keys.
    private static unsafe string IniValue(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpFileName, System.Collections.Generic.List<string> names = null)
    {
        string file = Text(lpFileName), section = Text(lpAppName), key = Text(lpKeyName);
        if (names == null && (section == null || key == null) || !System.IO.File.Exists(file))
        {
            return null;
        }
        bool inSection = false;
        foreach (string raw in System.IO.File.ReadLines(file))
        {
            string line = raw.Trim();
            int eq = line.IndexOf('=');
            if (line.StartsWith('[') && line.EndsWith(']'))
            {
                inSection = string.Equals(line[1..^1].Trim(), section, System.StringComparison.OrdinalIgnoreCase);
                if (section == null)
                {
                    names.Add(line[1..^1].Trim());
                }
            }
            else if (inSection && eq > 0 && key == null)
            {
                names.Add(line[..eq].Trim());
            }
            else if (inSection && eq > 0 && string.Equals(line[..eq].Trim(), key, System.StringComparison.OrdinalIgnoreCase))
            {
                return line[(eq + 1)..].Trim();
            }
        }
        return null;
    }

    // A value loses one pair of quotes around it. A null section or key gives the section or key
    // names instead, each closed by a 0 and one more 0 after the last; cut to the buffer, the list
    // still ends in two 0s and the count is nSize - 2.
    internal static unsafe uint GetPrivateProfileStringA(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName)
    {
        if (lpAppName == null || lpKeyName == null)
        {
            var names = new System.Collections.Generic.List<string>();
            IniValue(lpAppName, lpKeyName, lpFileName, names);
            string list = string.Concat(names.ConvertAll(name => name + "\0"));
            uint n = CopyText(list, lpReturnedString, nSize);
            if (n == System.Text.Encoding.UTF8.GetByteCount(list))
            {
                return n;
            }
            lpReturnedString[nSize - 2] = 0;
            return nSize - 2;
        }
        string value = IniValue(lpAppName, lpKeyName, lpFileName);
        if (value?.Length >= 2 && value[0] == value[^1] && (value[0] == '"' || value[0] == '\''))
        {
            value = value[1..^1];
        }
        return CopyText(value ?? Text(lpDefault) ?? "", lpReturnedString, nSize);
    }

    // The leading decimal number of the value; 0 when it has none, nDefault when the key is absent.
    internal static unsafe uint GetPrivateProfileIntA(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName)
    {
        string value = IniValue(lpAppName, lpKeyName, lpFileName);
        if (value == null)
        {
            return (uint)nDefault;
        }
        int end = value.StartsWith('-') || value.StartsWith('+') ? 1 : 0;
        while (end < value.Length && char.IsAsciiDigit(value[end]))
        {
            end++;
        }
        return int.TryParse(value[..end], out int n) ? (uint)n : 0;
    }

    // The length of the value without its 0 when it fits, else the size it needs with the 0; 0 when unset.
    internal static unsafe uint GetEnvironmentVariableA(sbyte* lpName, sbyte* lpBuffer, uint nSize)
    {
        string value = System.Environment.GetEnvironmentVariable(Text(lpName));
        if (value == null)
        {
            t_lastError = 203;
            return 0;
        }
        uint length = (uint)System.Text.Encoding.UTF8.GetByteCount(value);
        return length < nSize ? CopyText(value, lpBuffer, nSize) : length + 1;
    }
}

// locale
internal partial class Module1
{
    // The current culture's Windows locale id (ICU gives the Windows ids, e.g. en-GB 2057, en-IE 6153).
    internal static uint GetUserDefaultLCID() => (uint)System.Globalization.CultureInfo.CurrentCulture.LCID;
}

// text
internal partial class Module1
{
    // The ANSI code page (0, CP_ACP, and 3, CP_THREAD_ACP) is Windows-1252; 65001 is UTF-8; other
    // code pages as .NET knows them; null when unknown.
    internal static System.Text.Encoding AnsiCodePage(uint codePage)
    {
        if (codePage == 65001)
        {
            return System.Text.Encoding.UTF8;
        }
        int page = codePage == 0 || codePage == 3 ? 1252 : (int)codePage;
        return System.Text.CodePagesEncodingProvider.Instance.GetEncoding(page);
    }

    // cbMultiByte -1: up to and with the terminating 0. cchWideChar 0: the count needed. 0 on failure
    // (unknown code page, bad argument, buffer too small).
    internal static unsafe int MultiByteToWideChar(uint codePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar)
    {
        System.Text.Encoding encoding = AnsiCodePage(codePage);
        if (encoding == null || lpMultiByteStr == null || cbMultiByte == 0 || cchWideChar < 0)
        {
            return 0;
        }
        if (cbMultiByte < 0)
        {
            cbMultiByte = lstrlenA(lpMultiByteStr) + 1;
        }
        int count = encoding.GetCharCount((byte*)lpMultiByteStr, cbMultiByte);
        if (cchWideChar == 0)
        {
            return count;
        }
        if (count > cchWideChar)
        {
            return 0;
        }
        return encoding.GetChars((byte*)lpMultiByteStr, cbMultiByte, lpWideCharStr, cchWideChar);
    }

    internal static unsafe int lstrlenA(sbyte* lpString)
    {
        return lpString == null ? 0 : (int)strnlen(lpString, int.MaxValue);
    }
}

// critical sections
internal partial class Module1
{
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<nint, object> CriticalSectionLocks = new();

    // The lock behind each section is a Monitor object kept by the section's address.
    internal static unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint flags)
    {
        CriticalSectionLocks[(nint)lpCriticalSection] = new object();
        return 1;
    }

    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection) => CriticalSectionLocks.TryRemove((nint)lpCriticalSection, out _);
}
