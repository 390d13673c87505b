using System;

internal partial class Module1
{
    internal static unsafe HINSTANCE__* g_hUtilsInstance;

    internal static unsafe void AddSlash(sbyte* path) => throw new NotImplementedException("AddSlash");
    internal static unsafe void DeleteDirectory(sbyte* path, int bDoICare) => throw new NotImplementedException("DeleteDirectory");
    internal static void LogSystemError() => throw new NotImplementedException("LogSystemError");
    internal static unsafe bool ijk(sbyte* path, bool folder) => throw new NotImplementedException("ijk");
    internal static unsafe sbyte* GetResourceString2(int id, HINSTANCE__* instance) => throw new NotImplementedException("GetResourceString2");
    internal static unsafe void GetSettingsFolder(CSGString* path, int majorVersion, bool allowFlexiblePath) => throw new NotImplementedException("GetSettingsFolder");
    internal static unsafe void GetSettingsFolder(sbyte* path, ulong bufferLen, int majorVersion, bool allowFlexiblePath) => throw new NotImplementedException("GetSettingsFolder");
    internal static unsafe bool ldb(CSGString* path, int pathType, bool allowFlexiblePath) => throw new NotImplementedException("ldb");
    internal static unsafe bool ldb(CSGString* path, int pathType, bool allowFlexiblePath, int majorVersion) => throw new NotImplementedException("ldb");
    internal static unsafe bool ldf(SBD.Line50.Utils.CBCompanyPathSettings* self, CSGString* path, int pathType, bool wantSlash, int majorVersion) => throw new NotImplementedException("ldf");
    internal static unsafe bool hvs(__std_fs_find_data* data) => throw new NotImplementedException("hvs");
    internal static unsafe void hxh(std.filesystem._Dir_enum_impl* impl, std.filesystem._Dir_enum_impl._Creator* creator, std.filesystem.directory_options options) => throw new NotImplementedException("hxh");
}
