using System;

internal partial class Module1
{
    internal static bool programDisabled;
    internal static int disableCount;

    internal static unsafe void SetWindowSizeWithFlags(HWND__* hwnd, int height, int width, uint flags) => throw new NotImplementedException("SetWindowSizeWithFlags");
    internal static unsafe int GetDlgItemHandle(HWND__* hwnd) => throw new NotImplementedException("GetDlgItemHandle");
    internal static unsafe void ljv(Sage.ManagedCpp.Utils.LocalAssemblyResolver* self) => throw new NotImplementedException("ljv");
    internal static unsafe void lju(Sage.ManagedCpp.Utils.LocalAssemblyResolver* self) => throw new NotImplementedException("lju");
    internal static unsafe void iia(Sage.SBD.GridExport.CGridExportSink* self) => throw new NotImplementedException("iia");
}

namespace aj
{
    internal static class TextFilePrintDocument
    {
        internal static unsafe bool Print(HWND__* hWnd, std.dn* filename) => throw new NotImplementedException("TextFilePrintDocument.Print");
    }
}
