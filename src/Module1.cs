internal partial class Module1
{
    internal static bool IsProgramDisabled()
    {
        return programDisabled;
    }

    internal static void SetProgramDisabled(bool bDisabled)
    {
        programDisabled = bDisabled;
    }

    /// <summary>
    /// Calls nest through disableCount. Only the first call, when the count is 0, sets the disabled
    /// flag, marks the report as running and disables the MDI client and toolbar. Later calls only
    /// raise the count, so each call needs a matching EnableApp.
    /// </summary>
    internal static unsafe void DisableApp(HWND__* hMDIClient, HWND__* hMainToolBar, int* bReportRunning)
    {
        if (disableCount == 0)
        {
            programDisabled = true;
            *bReportRunning = 1;
            EnableWindow(hMDIClient, 0);
            EnableWindow(hMainToolBar, 0);
        }
        disableCount++;
    }

    internal static unsafe void EnableApp(HWND__* hMDIClient, HWND__* hMainToolBar, int* bReportingRunning)
    {
        // The count drops first, so only the call that brings it back to 0 restores the windows.
        // For example, two DisableApp calls and one EnableApp leave the count at 1 with the
        // windows still disabled.
        disableCount--;
        if (disableCount == 0)
        {
            programDisabled = false;
            *bReportingRunning = 0;
            EnableWindow(hMainToolBar, 1);
            EnableWindow(hMDIClient, 1);
        }
    }

    internal static unsafe void FormatLongRightJustified(sbyte* lpszString, void* nNo, ulong size)
    {
        // Reads the untyped pointer as a 32-bit int and pads it with spaces.
        FormatLongRightJustified(lpszString, *(int*)nNo, size, (sbyte)' ');
    }

    internal static unsafe void FormatLongLeadingZeros(sbyte* lpszString, void* nNo, ulong size)
    {
        // Same as above, but pads with zeros instead.
        FormatLongRightJustified(lpszString, *(int*)nNo, size, (sbyte)'0');
    }

    internal static CLOSType CLGetOSType()
    {
        return CLOSType.Windows10;
    }

    internal static unsafe char* a2wHelper(char* lpw, sbyte* lpa)
    {
        *lpw = '\0';
        // Code page 0 is the system ANSI code page. Length -1 converts through the terminating
        // null, and lstrlenA+1 counts that null, so lpw must hold at least that many characters.
        MultiByteToWideChar(0u, 0u, lpa, -1, lpw, lstrlenA(lpa) + 1);
        return lpw;
    }

    internal static bool CheckIfTheInternetIsOnEx()
    {
        return Sage.Accounts.Utils.InternetConnection.InternetConnection.DoCheckForInternetConnection();
    }

    internal static unsafe void ShowAndEnableControl(HWND__* hDlg, int ControlID)
    {
        HWND__* control = GetDlgItem(hDlg, ControlID);
        // 5 is SW_SHOW; the control is shown, then enabled.
        ShowWindow(control, 5);
        EnableWindow(control, 1);
    }

    internal static unsafe void HideAndDisableControl(HWND__* hDlg, int ControlID)
    {
        HWND__* control = GetDlgItem(hDlg, ControlID);
        // 0 is SW_HIDE.
        ShowWindow(control, 0);
        EnableWindow(control, 0);
    }

    internal static unsafe void SetWindowSize(HWND__* hwnd, int height, int width)
    {
        SetWindowSizeWithFlags(hwnd, height, width, 22u);
    }

    internal static unsafe int GetScreenDpiX()
    {
        // Falls back to 96 when the screen DC can't be obtained, and releases the DC only if it
        // was obtained. 88 is LOGPIXELSX.
        int dpi = 96;
        HDC__* hdc = GetDC(null);
        if (hdc != null)
        {
            dpi = GetDeviceCaps(hdc, 88);
            ReleaseDC(null, hdc);
        }
        return dpi;
    }

    internal static unsafe int GetScreenDpiY()
    {
        int dpi = 96;
        HDC__* hdc = GetDC(null);
        if (hdc != null)
        {
            // 90 is LOGPIXELSY.
            dpi = GetDeviceCaps(hdc, 90);
            ReleaseDC(null, hdc);
        }
        return dpi;
    }

    internal static unsafe int GetDlgItemHandle(HWND__* hParent, int ctlID)
    {
        return GetDlgItemHandle(GetDlgItem(hParent, ctlID));
    }

    internal static unsafe int ParseCSGInt(CSGString* stringValue)
    {
        // atoi yields 0 when the text doesn't start with a number.
        return atoi(GetCSGStringText(stringValue));
    }

    internal static int IsLeapYear(int iYear)
    {
        // Examples: 2024 gives 1; 1900 gives 0 (divisible by 100 but not 400); 2000 gives 1.
        if (iYear % 4 == 0 && (iYear % 100 != 0 || iYear % 400 == 0))
        {
            return 1;
        }
        return 0;
    }

    internal static ushort AddDaysToDate(ushort dtDate, int lDaysToAdd)
    {
        // The date is a plain day count; the sum is cast back to ushort, so it is taken modulo
        // 65536.
        return (ushort)(dtDate + lDaysToAdd);
    }

    internal static int IsValidMonth(int iLeap, int iMonth)
    {
        int valid = 1;
        // iLeap must be 0 or 1, as IsLeapYear returns; for example, (1, 13) returns 0.
        if (iLeap < 0 || iLeap > 1 || iMonth < 1 || iMonth > 12)
        {
            valid = 0;
        }
        return valid;
    }
}
