// Stand-in for the std filesystem runtime: opens, advances and closes a directory iteration over
// System.IO.
internal enum __std_win_error { }
internal enum __std_fs_dir_handle : long { }
internal enum __std_fs_stats_flags { }
internal enum __std_fs_file_attr { }
internal struct __std_fs_find_data { }

internal partial class Module1
{
    internal static unsafe __std_win_error __std_fs_directory_iterator_advance(__std_fs_dir_handle handle, __std_fs_find_data* data) => throw new System.NotImplementedException("__std_fs_directory_iterator_advance");
}
