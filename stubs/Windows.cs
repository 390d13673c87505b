// Stand-in for Windows user32 and gdi32: this module runs inside a Windows desktop program, and here
// its windows, dialog controls and screen are a table kept in memory, not real windows. A window's
// handle is its number in the table (from 1). The screen's DPI is the SCREEN_DPI variable (default 96).
// The one printer writes what it prints to the file the PRINTER_OUTPUT variable names (appending; each
// TextOutA a line, each page ended by a form feed); with the variable unset there is no printer.
using System;
using System.Collections.Generic;
using System.IO;

internal struct HWND__ { }
internal struct HDC__ { }
internal struct HINSTANCE__ { }
internal struct tagRECT { internal int left, top, right, bottom; }
internal unsafe struct _DOCINFOA { internal int cbSize; internal sbyte* lpszDocName; internal sbyte* lpszOutput; internal sbyte* lpszDatatype; internal uint fwType; }

internal partial class Module1
{
    internal const uint WS_VISIBLE = 0x10000000, WS_DISABLED = 0x08000000;
    internal const uint SWP_NOSIZE = 1, SWP_NOMOVE = 2;
    private static readonly List<(int parent, int id, bool alive, bool enabled, bool visible, tagRECT rect)> windows = new();
    private static readonly unsafe HDC__* screenDC = (HDC__*)1, printerDC = (HDC__*)2;
    private static FileStream printerFile;

    private static unsafe int WindowIndex(HWND__* hWnd)
    {
        long i = (long)hWnd - 1;
        return i >= 0 && i < windows.Count && windows[(int)i].alive ? (int)i : -1;
    }

    // A window at X, Y of nWidth by nHeight; a child of hWndParent with the control id hMenu when a parent is given.
    internal static unsafe HWND__* CreateWindowExA(uint dwStyle, int X, int Y, int nWidth, int nHeight, HWND__* hWndParent, int hMenu)
    {
        if (hWndParent != null && WindowIndex(hWndParent) < 0)
        {
            return null;
        }
        var rect = new tagRECT { left = X, top = Y, right = X + nWidth, bottom = Y + nHeight };
        windows.Add(((int)(long)hWndParent, hMenu, true, (dwStyle & WS_DISABLED) == 0, (dwStyle & WS_VISIBLE) != 0, rect));
        return (HWND__*)windows.Count;
    }

    // Destroys the window and its children; handles at the end of the table are free again.
    internal static unsafe int DestroyWindow(HWND__* hWnd)
    {
        int i = WindowIndex(hWnd);
        if (i < 0)
        {
            return 0;
        }
        windows[i] = windows[i] with { alive = false };
        for (int c = i + 1; c < windows.Count; c++)
        {
            if (windows[c].alive && windows[c].parent == i + 1)
            {
                DestroyWindow((HWND__*)(c + 1));
            }
        }
        while (windows.Count > 0 && !windows[^1].alive)
        {
            windows.RemoveAt(windows.Count - 1);
        }
        return 1;
    }

    internal static unsafe int EnableWindow(HWND__* hWnd, int bEnable)
    {
        int i = WindowIndex(hWnd);
        if (i < 0)
        {
            return 0;
        }
        bool wasDisabled = !windows[i].enabled;
        windows[i] = windows[i] with { enabled = bEnable != 0 };
        return wasDisabled ? 1 : 0;
    }

    internal static unsafe int IsWindowEnabled(HWND__* hWnd)
    {
        int i = WindowIndex(hWnd);
        return i >= 0 && windows[i].enabled ? 1 : 0;
    }

    internal static unsafe HWND__* GetDlgItem(HWND__* hDlg, int nIDDlgItem)
    {
        if (WindowIndex(hDlg) < 0)
        {
            return null;
        }
        for (int c = 0; c < windows.Count; c++)
        {
            if (windows[c].alive && windows[c].parent == (int)(long)hDlg && windows[c].id == nIDDlgItem)
            {
                return (HWND__*)(c + 1);
            }
        }
        return null;
    }

    // SW_HIDE (0) hides the window, every other command shows it; nonzero when it was visible.
    internal static unsafe int ShowWindow(HWND__* hWnd, int nCmdShow)
    {
        int i = WindowIndex(hWnd);
        if (i < 0)
        {
            return 0;
        }
        bool wasVisible = windows[i].visible;
        windows[i] = windows[i] with { visible = nCmdShow != 0 };
        return wasVisible ? 1 : 0;
    }

    // Visible when the window and every parent above it are shown.
    internal static unsafe int IsWindowVisible(HWND__* hWnd)
    {
        int i = WindowIndex(hWnd);
        for (int w = i; w >= 0; w = windows[w].parent - 1)
        {
            if (!windows[w].visible)
            {
                return 0;
            }
        }
        return i >= 0 ? 1 : 0;
    }

    internal static unsafe int GetWindowRect(HWND__* hWnd, tagRECT* lpRect)
    {
        int i = WindowIndex(hWnd);
        if (i < 0)
        {
            return 0;
        }
        *lpRect = windows[i].rect;
        return 1;
    }

    // Moves and sizes the window unless SWP_NOMOVE/SWP_NOSIZE; the table keeps no z-order or activation.
    internal static unsafe int SetWindowPos(HWND__* hWnd, HWND__* hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
        int i = WindowIndex(hWnd);
        if (i < 0)
        {
            return 0;
        }
        tagRECT r = windows[i].rect;
        if ((uFlags & SWP_NOMOVE) == 0)
        {
            r = new tagRECT { left = X, top = Y, right = X + r.right - r.left, bottom = Y + r.bottom - r.top };
        }
        if ((uFlags & SWP_NOSIZE) == 0)
        {
            r.right = r.left + cx;
            r.bottom = r.top + cy;
        }
        windows[i] = windows[i] with { rect = r };
        return 1;
    }

    // The screen's device context, for the whole screen (null) or a window on it.
    internal static unsafe HDC__* GetDC(HWND__* hWnd) => hWnd == null || WindowIndex(hWnd) >= 0 ? screenDC : null;

    internal static unsafe int ReleaseDC(HWND__* hWnd, HDC__* hDC) => hDC == screenDC ? 1 : 0;

    // LOGPIXELSX (88) and LOGPIXELSY (90) of the screen; nothing else is known.
    internal static unsafe int GetDeviceCaps(HDC__* hdc, int index)
    {
        if (hdc != screenDC || (index != 88 && index != 90))
        {
            return 0;
        }
        return int.TryParse(Environment.GetEnvironmentVariable("SCREEN_DPI"), out int dpi) && dpi > 0 ? dpi : 96;
    }

    // printing: every device is the one printer, there while PRINTER_OUTPUT names a file
    internal static unsafe HDC__* CreateDCA(sbyte* pszDriver, sbyte* pszDevice, sbyte* pszPort, void* pdm)
    {
        return string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PRINTER_OUTPUT")) ? null : printerDC;
    }

    internal static unsafe int DeleteDC(HDC__* hdc) => hdc == printerDC ? 1 : 0;

    // The job's number (1) or SP_ERROR (-1) when the printer's file can't be opened.
    internal static unsafe int StartDocA(HDC__* hdc, _DOCINFOA* lpdi)
    {
        if (hdc != printerDC || printerFile != null)
        {
            return -1;
        }
        try
        {
            printerFile = new FileStream(Environment.GetEnvironmentVariable("PRINTER_OUTPUT"), FileMode.Append);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException)
        {
            return -1;
        }
        return 1;
    }

    internal static unsafe int StartPage(HDC__* hdc) => hdc == printerDC && printerFile != null ? 1 : 0;

    internal static unsafe int TextOutA(HDC__* hdc, int x, int y, sbyte* lpString, int c)
    {
        if (hdc != printerDC || printerFile == null)
        {
            return 0;
        }
        printerFile.Write(new ReadOnlySpan<byte>(lpString, c));
        printerFile.WriteByte((byte)'\n');
        return 1;
    }

    internal static unsafe int EndPage(HDC__* hdc)
    {
        if (hdc != printerDC || printerFile == null)
        {
            return 0;
        }
        printerFile.WriteByte((byte)'\f');
        return 1;
    }

    internal static unsafe int EndDoc(HDC__* hdc)
    {
        if (hdc != printerDC || printerFile == null)
        {
            return 0;
        }
        printerFile.Dispose();
        printerFile = null;
        return 1;
    }
}
