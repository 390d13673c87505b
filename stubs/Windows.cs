// Stand-in for Windows user32 and gdi32: this module runs inside a Windows desktop program, and here
// its windows, dialog controls and screen are a table kept in memory, not real windows.
internal struct HWND__ { }
internal struct HDC__ { }
internal struct HINSTANCE__ { }

internal partial class Module1
{
    internal static unsafe int EnableWindow(HWND__* hWnd, int bEnable) => throw new System.NotImplementedException("EnableWindow");
    internal static unsafe HWND__* GetDlgItem(HWND__* hDlg, int nIDDlgItem) => throw new System.NotImplementedException("GetDlgItem");
    internal static unsafe int ShowWindow(HWND__* hWnd, int nCmdShow) => throw new System.NotImplementedException("ShowWindow");
    internal static unsafe HDC__* GetDC(HWND__* hWnd) => throw new System.NotImplementedException("GetDC");
    internal static unsafe int ReleaseDC(HWND__* hWnd, HDC__* hDC) => throw new System.NotImplementedException("ReleaseDC");
    internal static unsafe int GetDeviceCaps(HDC__* hdc, int index) => throw new System.NotImplementedException("GetDeviceCaps");
}
