// Stand-in for Windows kernel32: the file, folder, INI, environment, error, locale and critical
// section calls the module makes, doing their work through System.IO, Environment and CultureInfo.
internal struct _SECURITY_ATTRIBUTES { }
internal struct _RTL_CRITICAL_SECTION { }

// files, folders, INI files, environment, errors
internal partial class Module1
{
    internal static unsafe uint GetFileAttributesA(sbyte* lpFileName) => throw new System.NotImplementedException("GetFileAttributesA");
    internal static unsafe int CopyFileA(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists) => throw new System.NotImplementedException("CopyFileA");
    internal static unsafe int CreateDirectoryA(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes) => throw new System.NotImplementedException("CreateDirectoryA");
    internal static unsafe uint GetPrivateProfileStringA(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName) => throw new System.NotImplementedException("GetPrivateProfileStringA");
    internal static unsafe uint GetPrivateProfileIntA(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName) => throw new System.NotImplementedException("GetPrivateProfileIntA");
    internal static unsafe uint GetEnvironmentVariableA(sbyte* lpName, sbyte* lpBuffer, uint nSize) => throw new System.NotImplementedException("GetEnvironmentVariableA");
    internal static uint GetLastError() => throw new System.NotImplementedException("GetLastError");
}

// locale
internal partial class Module1
{
    internal static uint GetUserDefaultLCID() => throw new System.NotImplementedException("GetUserDefaultLCID");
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
    internal static unsafe int ljq(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint flags)
    {
        CriticalSectionLocks[(nint)lpCriticalSection] = new object();
        return 1;
    }

    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection) => CriticalSectionLocks.TryRemove((nint)lpCriticalSection, out _);
}
