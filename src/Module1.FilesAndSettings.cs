using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe HINSTANCE__* g_hUtilsInstance;

    // Settings: the folder that holds the settings folders (one per major version) in place of the
    // user's application data, and the configured company folder.
    internal const string SettingsFolderVariable = "ACCOUNTS_SETTINGS_FOLDER";
    internal const string CompanyFolderVariable = "ACCOUNTS_COMPANY_FOLDER";

    // The module's string table (src/StringTable.txt), each string in memory of the module.
    private static Dictionary<int, nint> s_stringTable;

    private static unsafe string Text(sbyte* s) => Marshal.PtrToStringUTF8((nint)s);

    // Copies text into a buffer of size bytes, cut to size - 1 and closed by a 0; returns the count copied.
    private static unsafe uint CopyText(string text, sbyte* buffer, ulong size)
    {
        if (size == 0)
        {
            return 0;
        }
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
        int n = (int)Math.Min((ulong)bytes.Length, size - 1);
        Marshal.Copy(bytes, 0, (nint)buffer, n);
        buffer[n] = 0;
        return (uint)n;
    }

    private static unsafe void SetText(CSGString* s, string text)
    {
        nint p = Marshal.StringToCoTaskMemUTF8(text);
        SetCSGStringText(s, (sbyte*)p);
        Marshal.FreeCoTaskMem(p);
    }

    internal static unsafe void AddSlash(sbyte* path)
    {
        ulong n = strnlen(path, ulong.MaxValue);
        if (n > 0 && path[n - 1] != Path.DirectorySeparatorChar)
        {
            path[n] = (sbyte)Path.DirectorySeparatorChar;
            path[n + 1] = 0;
        }
    }

    internal static unsafe void DeleteDirectory(sbyte* path, int bDoICare)
    {
        try
        {
            Directory.Delete(Text(path), true);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            if (bDoICare != 0)
            {
                Console.Error.WriteLine("cannot remove " + Text(path) + ": " + e.Message);
            }
        }
    }

    internal static void LogSystemError()
    {
        Console.Error.WriteLine("system error " + GetLastError());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PathExists(sbyte* path, bool folder)
    {
        return folder ? Directory.Exists(Text(path)) : File.Exists(Text(path));
    }

    // The string of an id ("id=text" lines); an unknown id gets the empty string kept at -1.
    internal static unsafe sbyte* GetResourceString2(int id, HINSTANCE__* instance)
    {
        if (s_stringTable == null)
        {
            var table = new Dictionary<int, nint>();
            using var reader = new StreamReader(typeof(Module1).Assembly.GetManifestResourceStream("StringTable.txt"));
            for (string line; (line = reader.ReadLine()) != null;)
            {
                int eq = line.IndexOf('=');
                table[int.Parse(line[..eq])] = Marshal.StringToCoTaskMemUTF8(line[(eq + 1)..]);
            }
            table[-1] = Marshal.StringToCoTaskMemUTF8("");
            s_stringTable = table;
        }
        return (sbyte*)(s_stringTable.TryGetValue(id, out nint text) ? text : s_stringTable[-1]);
    }

    // The settings folder follows its setting whatever allowFlexiblePath says: that flag only lets a
    // configured company folder be used (GetConfiguredCompanyFolder).
    private static string SettingsFolder(int majorVersion)
    {
        string root = Environment.GetEnvironmentVariable(SettingsFolderVariable);
        if (string.IsNullOrEmpty(root))
        {
            root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Accounts");
        }
        return Path.Combine(root, majorVersion.ToString());
    }

    internal static unsafe void GetSettingsFolder(CSGString* path, int majorVersion, bool allowFlexiblePath)
    {
        SetText(path, SettingsFolder(majorVersion));
    }

    internal static unsafe void GetSettingsFolder(sbyte* path, ulong bufferLen, int majorVersion, bool allowFlexiblePath)
    {
        CopyText(SettingsFolder(majorVersion), path, bufferLen);
    }

    internal static unsafe bool GetConfiguredCompanyFolder(CSGString* path, int pathType, bool allowFlexiblePath)
    {
        return GetConfiguredCompanyFolder(path, pathType, allowFlexiblePath, 34);
    }

    // The configured company folder, where a flexible path is allowed; false when none.
    internal static unsafe bool GetConfiguredCompanyFolder(CSGString* path, int pathType, bool allowFlexiblePath, int majorVersion)
    {
        string folder = Environment.GetEnvironmentVariable(CompanyFolderVariable);
        if (!allowFlexiblePath || string.IsNullOrEmpty(folder))
        {
            return false;
        }
        SetText(path, folder);
        return true;
    }

    internal static unsafe bool BuildCompanyPath(SBD.Line50.Utils.CBCompanyPathSettings* self, CSGString* path, int pathType, bool wantSlash, int majorVersion)
    {
        if (!GetConfiguredCompanyFolder(path, pathType, true, majorVersion))
        {
            return false;
        }
        SetText(path, Path.TrimEndingDirectorySeparator(Text(GetCSGStringText(path))) + (wantSlash ? Path.DirectorySeparatorChar : ""));
        return true;
    }

    internal static unsafe bool IsDotOrDotDot(__std_fs_find_data* data)
    {
        char* name = data->_File_name;
        return name[0] == '.' && (name[1] == 0 || name[1] == '.' && name[2] == 0);
    }

    // Opens the iteration of the creator's folder: the first entry other than "." and ".." lands in the
    // creator's find data and its path in the entry; with none, the handle stays invalid and the path empty.
    internal static unsafe void OpenDirEnumImpl(std.filesystem._Dir_enum_impl* impl, std.filesystem._Dir_enum_impl._Creator* creator, std.filesystem.directory_options options)
    {
        std.wstring* dir = creator->_Path;
        string folder = new string(dir->_Myres < 8 ? dir->_Buf : *(char**)dir->_Buf, 0, (int)dir->_Mysize);
        __std_fs_dir_handle handle;
        fixed (char* p = folder)
        {
            if (__std_fs_directory_iterator_open(p, &handle, &creator->_Find_data) != 0 || FindNextEntry(handle, &creator->_Find_data) != 0)
            {
                __std_fs_directory_iterator_close(handle);
                handle = __std_fs_dir_handle._Invalid;
            }
        }
        impl->_Dir = (long)handle;
        string entry = handle == __std_fs_dir_handle._Invalid ? "" : Path.Join(folder, new string(creator->_Find_data._File_name));
        ulong n = (ulong)entry.Length;
        char* buf = impl->_Path._Buf;
        impl->_Path._Myres = 7;
        if (n >= 8)
        {
            buf = AllocateChars(null, n + 1);
            *(char**)impl->_Path._Buf = buf;
            impl->_Path._Myres = n;
        }
        entry.AsSpan().CopyTo(new Span<char>(buf, (int)n));
        buf[n] = '\0';
        impl->_Path._Mysize = n;
    }
}
