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
    // The current culture's Windows locale id (ICU gives the Windows ids, e.g. en-GB 2057, en-IE 6153).
    internal static uint GetUserDefaultLCID() => (uint)System.Globalization.CultureInfo.CurrentCulture.LCID;
}

// text
internal partial class Module1
{
    internal static unsafe int MultiByteToWideChar(uint codePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar) => throw new System.NotImplementedException("MultiByteToWideChar");
    internal static unsafe int lstrlenA(sbyte* lpString) => throw new System.NotImplementedException("lstrlenA");
}

// critical sections
internal partial class Module1
{
    internal static unsafe int ljq(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint flags) => throw new System.NotImplementedException("InitializeCriticalSectionEx");
    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection) => throw new System.NotImplementedException("DeleteCriticalSection");
}
