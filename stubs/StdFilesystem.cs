// Stand-in for the std filesystem runtime: opens, advances and closes a directory iteration over
// System.IO. As on Windows, a folder's iteration starts with "." and "..".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

internal enum __std_win_error { _Success = 0, _Path_not_found = 3, _Access_denied = 5, _No_more_files = 18 }
internal enum __std_fs_dir_handle : long { _Invalid = -1 }
internal enum __std_fs_stats_flags { }
internal enum __std_fs_file_attr { _Directory = 0x10 }

// What a directory iteration reports of an entry, laid out as the Windows find data: the attributes,
// the times (Windows file times), the size, the name.
internal unsafe struct __std_fs_find_data
{
    internal __std_fs_file_attr _Attributes;
    internal long _Creation_time;
    internal long _Last_access_time;
    internal long _Last_write_time;
    internal uint _File_size_high;
    internal uint _File_size_low;
    internal fixed char _File_name[260];
}

internal partial class Module1
{
    internal static unsafe __std_win_error __std_fs_directory_iterator_open(char* path, __std_fs_dir_handle* handle, __std_fs_find_data* data)
    {
        *handle = __std_fs_dir_handle._Invalid;
        var dir = new DirectoryInfo(new string(path));
        if (!dir.Exists)
        {
            return __std_win_error._Path_not_found;
        }
        // At a root folder, whose Parent is null, ".." is the folder itself here; Windows lists
        // neither "." nor ".." for a drive root.
        IEnumerable<(string, FileSystemInfo)> entries = new[] { (".", (FileSystemInfo)dir), ("..", dir.Parent ?? dir) }
            .Concat(dir.EnumerateFileSystemInfos().Select(i => (i.Name, i)));
        *handle = (__std_fs_dir_handle)(long)GCHandle.ToIntPtr(GCHandle.Alloc(entries.GetEnumerator()));
        return __std_fs_directory_iterator_advance(*handle, data);
    }

    internal static unsafe __std_win_error __std_fs_directory_iterator_advance(__std_fs_dir_handle handle, __std_fs_find_data* data)
    {
        var entries = (IEnumerator<(string, FileSystemInfo)>)GCHandle.FromIntPtr((nint)handle).Target;
        try
        {
            // The folder's contents are read lazily, so an unreadable folder opens with success
            // and reports _Access_denied only on the third advance; on Windows the open itself
            // fails.
            if (!entries.MoveNext())
            {
                return __std_win_error._No_more_files;
            }
        }
        catch (UnauthorizedAccessException)
        {
            return __std_win_error._Access_denied;
        }
        (string name, FileSystemInfo info) = entries.Current;
        ulong size = info is FileInfo file ? (ulong)file.Length : 0;
        data->_Attributes = (__std_fs_file_attr)info.Attributes;
        data->_Creation_time = info.CreationTimeUtc.ToFileTimeUtc();
        data->_Last_access_time = info.LastAccessTimeUtc.ToFileTimeUtc();
        data->_Last_write_time = info.LastWriteTimeUtc.ToFileTimeUtc();
        data->_File_size_high = (uint)(size >> 32);
        data->_File_size_low = (uint)size;
        int n = Math.Min(name.Length, 259);
        name.AsSpan(0, n).CopyTo(new Span<char>(data->_File_name, n));
        data->_File_name[n] = '\0';
        return __std_win_error._Success;
    }

    internal static void __std_fs_directory_iterator_close(__std_fs_dir_handle handle)
    {
        if (handle != __std_fs_dir_handle._Invalid)
        {
            GCHandle entries = GCHandle.FromIntPtr((nint)handle);
            ((IDisposable)entries.Target).Dispose();
            entries.Free();
        }
    }
}
