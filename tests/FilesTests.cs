/*
 * Drives Module1's file, folder, directory-enumeration, settings-path, INI and environment helpers
 * against a fresh temporary folder. Module strings are UTF-8 copies made with S and read back with
 * T. Paths come from P under the per-instance folder, which Dispose deletes recursively. Tests
 * that read the settings or company folder variables run inside WithEnv, which restores both
 * variables afterwards. Some tests redirect standard error to check what the module reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

// One class: these tests set environment variables and capture standard error.
public unsafe class FilesTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own empty folder.
    /// </summary>
    readonly string dir = Directory.CreateTempSubdirectory().FullName;

    public void Dispose() => Directory.Delete(dir, true);

    /// <summary>
    /// The UTF-8 copy is never freed. The few bytes are left to the process.
    /// </summary>
    static sbyte* S(string s) => (sbyte*)Marshal.StringToCoTaskMemUTF8(s);
    static string T(sbyte* s) => Marshal.PtrToStringUTF8((nint)s);
    string P(string name) => Path.Combine(dir, name);
    string File(string name, string text) { System.IO.File.WriteAllText(P(name), text); return P(name); }

    static string Text(CSGString s) => T(Module1.GetCSGStringText(&s));

    static void WithEnv(string settings, string company, Action test)
    {
        // Both previous values are saved, including null for an unset variable, so the finally
        // block restores the exact prior environment even when the test fails.
        string s = Environment.GetEnvironmentVariable(Module1.SettingsFolderVariable), c = Environment.GetEnvironmentVariable(Module1.CompanyFolderVariable);
        Environment.SetEnvironmentVariable(Module1.SettingsFolderVariable, settings);
        Environment.SetEnvironmentVariable(Module1.CompanyFolderVariable, company);
        try { test(); }
        finally { Environment.SetEnvironmentVariable(Module1.SettingsFolderVariable, s); Environment.SetEnvironmentVariable(Module1.CompanyFolderVariable, c); }
    }

    [Fact]
    public void FilesAndFolders()
    {
        // Returns 1 on success. The second argument is passed as null.
        Assert.Equal(1, Module1.CreateDirectory(S(P("sub")), null));
        Assert.Equal(1, Module1.DoesDirExist(S(P("sub"))));
        var folder = new CSGString(); Module1.SetCSGStringText(&folder, S(P("sub")));
        Assert.True(Module1.IsExistingFolder(&folder));
        string a = File("a.txt", "one");
        var file = new CSGString(); Module1.SetCSGStringText(&file, S(a));
        Assert.True(Module1.IsExistingFile(&file));
        // The destination name includes the new sub folder, so the copy lands inside it.
        Assert.Equal(1, Module1.SgCopyFile(S(a), S(P("sub/b.txt"))));
        Assert.Equal("one", System.IO.File.ReadAllText(P("sub/b.txt")));
        // With 1 as the second argument, the folder is removed together with the file copied into
        // it.
        Module1.RemoveDirectories(S(P("sub")), 1);
        Assert.False(Directory.Exists(P("sub")));
    }

    [Fact]
    public void MissingFilesAndWrongKinds()
    {
        string a = File("a.txt", "one");
        Directory.CreateDirectory(P("sub"));
        var s = new CSGString();
        Module1.SetCSGStringText(&s, S(P("none")));
        Assert.False(Module1.IsExistingFile(&s));
        Assert.Equal(0, Module1.DoesDirExist(S(P("none"))));
        // After a failed check, the module's own last-error value records why. A missing path, an
        // existing folder and a missing parent each leave a different code.
        Assert.Equal(2u, Module1.GetLastError());
        Module1.SetCSGStringText(&s, S(a));
        Assert.False(Module1.IsExistingFolder(&s));
        Assert.Equal(0, Module1.DoesDirExist(S(a)));
        Module1.SetCSGStringText(&s, S(P("sub")));
        Assert.False(Module1.IsExistingFile(&s));
        // Creating a folder that already exists fails rather than succeeding silently.
        Assert.Equal(0, Module1.CreateDirectory(S(P("sub")), null));
        Assert.Equal(183u, Module1.GetLastError());
        Assert.Equal(0, Module1.CreateDirectory(S(P("none/sub")), null));
        Assert.Equal(3u, Module1.GetLastError());
    }

    [Fact]
    public void CopyOntoAnExistingFile()
    {
        string a = File("a.txt", "new"), b = File("b.txt", "old");
        // With the third argument 1, copying onto an existing file fails and leaves the target's
        // text unchanged. With 0, it overwrites the target.
        Assert.Equal(0, Module1.CopyFile(S(a), S(b), 1));
        Assert.Equal(80u, Module1.GetLastError());
        Assert.Equal("old", System.IO.File.ReadAllText(b));
        Assert.Equal(1, Module1.CopyFile(S(a), S(b), 0));
        Assert.Equal("new", System.IO.File.ReadAllText(b));
        TextWriter stderr = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        // The failing copy and the removal of a missing folder both report to standard error
        // rather than throwing. Standard error is restored in finally so later tests still see the
        // console.
        try { Assert.Equal(0, Module1.SgCopyFile(S(P("none")), S(b))); Module1.RemoveDirectories(S(P("none")), 1); }
        finally { Console.SetError(stderr); }
        Assert.Contains("system error 2", log.ToString());
        Assert.Contains("cannot remove " + P("none"), log.ToString());
    }

    [Fact]
    public void DirectoryIteration()
    {
        File("a.txt", "1"); File("b.txt", "2"); Directory.CreateDirectory(P("c"));
        Directory.CreateDirectory(P("empty"));
        var names = new List<string>();
        var creator = new std.filesystem._Dir_enum_impl._Creator();
        var impl = new std.filesystem._Dir_enum_impl();
        var options = (std.filesystem.directory_options)0;
        fixed (char* path = dir)
        {
            // The hand-built wide string's buffer holds a pointer to the pinned managed
            // characters, with size and capacity set to the path length. The string must stay
            // valid only while the fixed block keeps the path pinned.
            var dp = new std.wstring { _Mysize = (ulong)dir.Length, _Myres = (ulong)dir.Length };
            *(char**)dp._Buf = path;
            creator._Path = &dp;
            // Opens the folder and fills creator._Find_data with the first entry. It also sets
            // impl._Path to the folder joined with that entry's name, which the next assertion
            // checks.
            Module1.InitDirEnumImpl(&impl, &creator, &options);
            var h = (__std_fs_dir_handle)impl._Dir;
            Assert.Equal(Path.Join(dir, new string(creator._Find_data._File_name)), new string(*(char**)impl._Path._Buf, 0, (int)impl._Path._Mysize));
            // Collects the first entry's name, then keeps collecting while both the advance and
            // the next-entry call return 0.
            do names.Add(new string(creator._Find_data._File_name));
            while (Module1.__std_fs_directory_iterator_advance(h, &creator._Find_data) == 0 && Module1.FindNextEntry(h, &creator._Find_data) == 0);
            Module1.__std_fs_directory_iterator_close(h);
            // Frees the joined path that the init call allocated. The handle is closed first.
            Module1.delete(*(char**)impl._Path._Buf, 0);
        }
        names.Sort();
        // Sorting removes any dependence on the enumeration order. The expected list shows that
        // "." and ".." are not returned.
        Assert.Equal(new[] { "a.txt", "b.txt", "c", "empty" }, names);
        string empty = P("empty");
        fixed (char* path = empty)
        {
            var dp = new std.wstring { _Mysize = (ulong)empty.Length, _Myres = (ulong)empty.Length };
            *(char**)dp._Buf = path;
            creator._Path = &dp;
            Module1.InitDirEnumImpl(&impl, &creator, &options);
        }
        // A folder with no entries leaves the directory handle at -1, so there is nothing to
        // close.
        Assert.Equal(-1, impl._Dir);
    }

    [Fact]
    public void SettingsFolder() => WithEnv(null, null, () =>
    {
        var s = new CSGString();
        Module1.GetSettingsFolder(&s, false);
        string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        // With the variable unset, the folder falls back to a path under the user's
        // application-data folder ending in a "34" segment.
        Assert.StartsWith(appData, Text(s));
        Assert.EndsWith(Path.DirectorySeparatorChar + "34", Text(s));
        Environment.SetEnvironmentVariable(Module1.SettingsFolderVariable, dir);
        sbyte* buf = stackalloc sbyte[260];
        // The buffer overload follows the variable once it is set, giving "34" under the temp
        // folder.
        Module1.GetSettingsFolder(buf, 260, false);
        Assert.Equal(P("34"), T(buf));
    });

    [Fact]
    public void CompanyFolder() => WithEnv(dir, null, () =>
    {
        var s = new CSGString();
        // With no company variable, the folder is taken from the settings folder, using 30 as the
        // last segment.
        Module1.GetCompanyFileFolder(&s, 30, true);
        Assert.Equal(P("30"), Text(s));
        // BuildCompanyPath fails while the company variable is unset. It succeeds once the
        // variable is set, and then appends a trailing separator.
        Assert.False(Module1.BuildCompanyPath(null, &s, 0, true));
        Environment.SetEnvironmentVariable(Module1.CompanyFolderVariable, P("co"));
        Module1.GetCompanyFileFolder(&s, true);
        Assert.Equal(P("co"), Text(s));
        Module1.GetCompanyFileFolder(&s, false);
        Assert.Equal(P("34"), Text(s));
        // GetCompanyFileFolder only uses the company variable when its flag is true. With false,
        // it goes back to settings/34.
        Assert.True(Module1.BuildCompanyPath(null, &s, 0, true));
        Assert.Equal(P("co") + Path.DirectorySeparatorChar, Text(s));
    });

    [Fact]
    public void AppendDataSubfolder()
    {
        sbyte* buf = stackalloc sbyte[64];
        // The whole path is upper-cased. ACCDATA is appended to a plain folder, but not to a path
        // that already has an accdata segment or one ending in Company.
        foreach (var (path, expected) in new[] { ("/tmp/co", "/TMP/CO/ACCDATA"), ("/tmp/accdata/x", "/TMP/ACCDATA/X"), ("/tmp/Company", "/TMP/COMPANY") })
        {
            // The NUL is added by hand. These paths are ASCII, so p.Length is also the UTF-8 byte
            // count copied.
            string p = path.Replace('/', Path.DirectorySeparatorChar) + "\0";
            Marshal.Copy(System.Text.Encoding.UTF8.GetBytes(p), 0, (nint)buf, p.Length);
            Module1.AppendDataSubfolder(buf, 64);
            Assert.Equal(expected.Replace('/', Path.DirectorySeparatorChar), T(buf));
        }
    }

    [Fact]
    public void IniSettings()
    {
        string ini = File("s.ini", "[Other]\nName=wrong\n[Main]\n Name = Value long \nCount=42\nQuoted=\"Two words\"\n");
        sbyte* buf = stackalloc sbyte[64];
        // Section and key names match without regard to case. Spaces around the value are trimmed,
        // and the return is the 10 characters copied.
        Assert.Equal(10u, Module1.GetPrivateProfileString(S("main"), S("NAME"), S("def"), buf, 64, S(ini)));
        Assert.Equal("Value long", T(buf));
        Assert.Equal(3u, Module1.GetPrivateProfileString(S("Main"), S("None"), S("def"), buf, 64, S(ini)));
        Assert.Equal("def", T(buf));
        // With a 4-byte buffer, 3 characters and the NUL fit, so "Val" is copied and 3 is
        // returned.
        Assert.Equal(3u, Module1.GetPrivateProfileString(S("Main"), S("Name"), S("def"), buf, 4, S(ini)));
        Assert.Equal("Val", T(buf));
        Assert.Equal(9u, Module1.GetPrivateProfileString(S("Main"), S("Quoted"), S("def"), buf, 64, S(ini)));
        Assert.Equal("Two words", T(buf));
        // A null key lists the section's keys, each NUL-terminated, then a final NUL. The return
        // of 18 is 4+1+5+1+6+1, counting the key terminators but not the last NUL.
        Assert.Equal(18u, Module1.GetPrivateProfileString(S("Main"), null, S("def"), buf, 64, S(ini)));
        Assert.Equal("Name\0Count\0Quoted\0\0", Marshal.PtrToStringUTF8((nint)buf, 19));
        // With 11 bytes the list is cut to "Name" and "Coun", each terminated, plus the final NUL.
        // It returns 9, which is the size minus 2.
        Assert.Equal(9u, Module1.GetPrivateProfileString(S("Main"), null, S("def"), buf, 11, S(ini)));
        Assert.Equal("Name\0Coun\0\0", Marshal.PtrToStringUTF8((nint)buf, 11));
        // A null section lists the section names in file order. The return of 11 is "Other" (5+1)
        // plus "Main" (4+1).
        Assert.Equal(11u, Module1.GetPrivateProfileString(null, null, S("def"), buf, 64, S(ini)));
        Assert.Equal("Other\0Main\0\0", Marshal.PtrToStringUTF8((nint)buf, 12));
        Assert.Equal(42u, Module1.GetPrivateProfileInt(S("Main"), S("Count"), 7, S(ini)));
        // A missing key returns the default 7, just as the string form copies "def" for a missing
        // key.
        Assert.Equal(7u, Module1.GetPrivateProfileInt(S("Main"), S("None"), 7, S(ini)));
    }

    [Fact]
    public void EnvironmentVariable()
    {
        string name = "FILES_TESTS_VALUE";
        sbyte* buf = stackalloc sbyte[8];
        Environment.SetEnvironmentVariable(name, "abc");
        try
        {
            // When the value fits, the return is its length without the NUL.
            Assert.Equal(3u, Module1.GetEnvironmentVariable(S(name), buf, 8));
            Assert.Equal("abc", T(buf));
            // A 3-byte buffer cannot hold "abc" and its NUL, so the return is the 4 bytes needed.
            Assert.Equal(4u, Module1.GetEnvironmentVariable(S(name), buf, 3));
        }
        finally { Environment.SetEnvironmentVariable(name, null); }
        // Once the variable is removed, the call returns 0.
        Assert.Equal(0u, Module1.GetEnvironmentVariable(S(name), buf, 8));
    }
}
