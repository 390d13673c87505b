/*
 * Exercises Module1's window, dialog, screen, locale, message, printing, network and
 * assembly-resolver helpers. Windows come from the module's own CreateWindowExA, and each test
 * destroys its top-level window in finally. Strings passed to the module are std strings built by
 * NewString. Tests that change the culture, console output or environment variables restore them
 * before returning.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

// One class: the window table, culture, console and environment are shared.
public unsafe class WindowsTests
{
    /// <summary>
    /// Allocates 32 bytes from the module, sets it to an empty string with inline capacity 15, and
    /// then pushes each character as a byte. The string is never freed.
    /// </summary>
    static std.@string* NewString(string s)
    {
        var d = (std.@string*)Module1.@new(32);
        *d = new std.@string { _Myres = 15 };
        foreach (char c in s)
        {
            Module1.PushBack(d, (sbyte)c);
        }
        return d;
    }

    /// <summary>
    /// Every window starts at (10, 20) with 300 and 200 as its size arguments, visible unless
    /// another style is passed.
    /// </summary>
    static HWND__* Window(HWND__* parent, int id, uint style = Module1.WS_VISIBLE) =>
        Module1.CreateWindowExA(style, 10, 20, 300, 200, parent, id);

    [Fact]
    public void NestedDisableAppNeedsAsManyEnableApp()
    {
        HWND__* client = Window(null, 0), toolbar = Window(null, 0);
        int running = 0;
        try
        {
            // Disabling is nested. The running flag is set to 1 once and stays 1, and the program
            // stays disabled until the same number of EnableApp calls has been made.
            Module1.DisableApp(client, toolbar, &running);
            Module1.DisableApp(client, toolbar, &running);
            Assert.Equal((true, 1), (Module1.IsProgramDisabled(), running));
            Assert.Equal(0, Module1.IsWindowEnabled(client) | Module1.IsWindowEnabled(toolbar));
            // One enable after two disables leaves both windows disabled.
            Module1.EnableApp(client, toolbar, &running);
            Assert.True(Module1.IsProgramDisabled());
            Assert.Equal(0, Module1.IsWindowEnabled(client) | Module1.IsWindowEnabled(toolbar));
            // The second, matching enable clears the flag and re-enables both windows.
            Module1.EnableApp(client, toolbar, &running);
            Assert.Equal((false, 0), (Module1.IsProgramDisabled(), running));
            Assert.Equal(1, Module1.IsWindowEnabled(client) & Module1.IsWindowEnabled(toolbar));
        }
        finally
        {
            Module1.DestroyWindow(client);
            Module1.DestroyWindow(toolbar);
        }
    }

    [Fact]
    public void DialogControlsAndScreen()
    {
        HWND__* dlg = Window(null, 0);
        HWND__* edit = Window(dlg, 1001, Module1.WS_DISABLED);
        string saved = Environment.GetEnvironmentVariable("SCREEN_DPI");
        try
        {
            Module1.ShowAndEnableControl(dlg, 1001);
            Assert.Equal(1, Module1.IsWindowVisible(edit) & Module1.IsWindowEnabled(edit));
            Module1.HideAndDisableControl(dlg, 1001);
            Assert.Equal(0, Module1.IsWindowVisible(edit) | Module1.IsWindowEnabled(edit));

            // The second argument is the height and the third the width. From (10, 20), a width of
            // 120 and a height of 40 give right 130 and bottom 60.
            Module1.SetWindowSize(edit, 40, 120);
            tagRECT r;
            Module1.GetWindowRect(edit, &r);
            Assert.Equal((10, 20, 130, 60), (r.left, r.top, r.right, r.bottom));
            // The control's handle is returned as an int.
            Assert.Equal((int)(long)edit, Module1.GetDlgItemHandle(dlg, 1001));

            // With SCREEN_DPI unset, both axes report 96. Otherwise both report the variable's
            // value.
            Environment.SetEnvironmentVariable("SCREEN_DPI", null);
            Assert.Equal((96, 96), (Module1.GetScreenDpiX(), Module1.GetScreenDpiY()));
            Environment.SetEnvironmentVariable("SCREEN_DPI", "144");
            Assert.Equal((144, 144), (Module1.GetScreenDpiX(), Module1.GetScreenDpiY()));
        }
        finally
        {
            Module1.DestroyWindow(dlg);
            Environment.SetEnvironmentVariable("SCREEN_DPI", saved);
        }
    }

    [Fact]
    public void ControlIdTheDialogLacks()
    {
        HWND__* dlg = Window(null, 0);
        HWND__* inner = Window(Window(dlg, 7), 1002);  // a control of a child window, not of the dialog
        try
        {
            // Only direct children of the dialog are found by id. This lookup returns 0, and the
            // hide call leaves the nested control visible and enabled.
            Assert.Equal(0, Module1.GetDlgItemHandle(dlg, 1002));
            Module1.HideAndDisableControl(dlg, 1002);
            Assert.Equal(1, Module1.IsWindowVisible(inner) & Module1.IsWindowEnabled(inner));
        }
        finally
        {
            // Only the dialog is destroyed. The test relies on that to take its child windows with
            // it.
            Module1.DestroyWindow(dlg);
        }
    }

    [Fact]
    public void LocaleFollowsTheCurrentCulture()
    {
        CultureInfo saved = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            // The two checks are independent flags taken from the current culture. en-US sets
            // neither.
            Assert.Equal((1, 0), (Module1.LocaleIsUK(), Module1.LocaleIsEire()));
            CultureInfo.CurrentCulture = new CultureInfo("en-IE");
            Assert.Equal((0, 1), (Module1.LocaleIsUK(), Module1.LocaleIsEire()));
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Assert.Equal((0, 0), (Module1.LocaleIsUK(), Module1.LocaleIsEire()));
        }
        finally
        {
            CultureInfo.CurrentCulture = saved;
        }
    }

    [Fact]
    public void MessageWindowsPrintWhatTheyShow()
    {
        TextWriter saved = Console.Out, output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // Each message window prints its kind, title, text, an optional "Link:" line and a
            // bracketed button. ShowMessageWindow shows a Warning with an OK button.
            Module1.ShowMessageWindow(null, NewString("Backup"), NewString("Disk full"));
            Module1.ShowMessageWindowWithLink(null, NewString("Help"), NewString("Call us"), NewString("Support"), NewString("0100"));
            Module1.ShowMessageWindowWithButton(null, NewString("Update"), NewString("Restart now"), NewString("Notes"), NewString("42"), NewString("Restart"));
        }
        finally
        {
            Console.SetOut(saved);
        }
        // The link window is Information with OK. The button window is a Warning whose button text
        // replaces OK.
        string expected = "[Warning] Backup\nDisk full\n[ OK ]\n[Information] Help\nCall us\nLink: Support 0100\n[ OK ]\n"
            + "[Warning] Update\nRestart now\nLink: Notes 42\n[ Restart ]\n";
        Assert.Equal(expected, output.ToString().Replace("\r\n", "\n"));
    }

    // Runs the test in a temp folder, with the printer writing to printer.txt there.
    static void WithPrinter(Action<string> test)
    {
        // A fresh folder per call keeps printer.txt from one test out of another.
        string folder = Directory.CreateTempSubdirectory().FullName;
        string saved = Environment.GetEnvironmentVariable("PRINTER_OUTPUT");
        Environment.SetEnvironmentVariable("PRINTER_OUTPUT", Path.Combine(folder, "printer.txt"));
        try
        {
            test(folder);
        }
        finally
        {
            Environment.SetEnvironmentVariable("PRINTER_OUTPUT", saved);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void PrintTextFileLaysOutPages() => WithPrinter(folder =>
    {
        string file = Path.Combine(folder, "report.txt");
        // Builds 59 short lines, one 100-character line and "last", so the long line falls on the
        // page boundary.
        File.WriteAllLines(file, Enumerable.Range(1, 59).Select(i => $"line {i}").Append(new string('x', 100)).Append("last"));
        Assert.True(Module1.PrintTextFile(null, NewString(file)));
        string[] pages = File.ReadAllText(Path.Combine(folder, "printer.txt")).Split('\f');
        // A page holds 60 lines. The first 80 characters of the long line are its 60th line.
        Assert.Equal(60, pages[0].Count(c => c == '\n'));
        Assert.EndsWith("line 59\n" + new string('x', 80) + "\n", pages[0]);
        // The remaining 20 characters start page 2, followed by "last". The form feed after page 2
        // leaves an empty final element.
        Assert.Equal(new[] { new string('x', 20) + "\nlast\n", "" }, pages.Skip(1));
    });

    [Fact]
    public void FilesThatCannotBePrinted() => WithPrinter(folder =>
    {
        string file = Path.Combine(folder, "report.txt");
        File.WriteAllText(file, "text\n");
        // A missing input fails before any printer output is created.
        Assert.False(Module1.PrintTextFile(null, NewString(Path.Combine(folder, "missing.txt"))));
        Assert.False(File.Exists(Path.Combine(folder, "printer.txt")));
        Environment.SetEnvironmentVariable("PRINTER_OUTPUT", null);
        // With PRINTER_OUTPUT unset, printing a readable file also fails.
        Assert.False(Module1.PrintTextFile(null, NewString(file)));
    });

    [Fact]
    public void InternetCheckAsksTheNetworkInterfaces()
    {
        // The expected answer is whether any interface other than loopback or a tunnel is up, and
        // the module must agree.
        bool up = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
            && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel);
        Assert.Equal(up, Module1.CheckIfTheInternetIsOnEx());
    }

    // The module's AssemblyResolve handler, if it is there.
    static ResolveEventHandler Resolver()
    {
        // Reads the private static AssemblyResolve delegate through reflection. It is null when no
        // handler is attached.
        var handlers = (Delegate)typeof(AssemblyLoadContext).GetField("AssemblyResolve", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        return handlers?.GetInvocationList().Cast<ResolveEventHandler>()
            .SingleOrDefault(h => h.Method.DeclaringType.Assembly == typeof(Module1).Assembly);
    }

    [Fact]
    public void ResolverLivesUntilTheLastWrapperIsReleased()
    {
        byte a, b, c, d;
        Assert.Null(Resolver());
        // The four locals are only addresses for the wrappers. Each initialize call takes a share
        // in one resolver handler.
        Module1.InitializeStringCipherWrapper((Sage.Security.StringCipherWrapper*)&a);
        Module1.InitializeWaitDialogWrapper((Sage.SBD.Utils.WaitDialogWrapper*)&b);
        Module1.InitializeCompanyPathSettings((SBD.Line50.Utils.CBCompanyPathSettings*)&c);
        Module1.InitializeSagePayBrowser((Sage.SBD.Utils.SagePayBrowserWrapper*)&d);
        ResolveEventHandler resolver = Resolver();
        // The resolver returns the module's own assembly for the name "Utils" whatever the
        // version, and null for unknown names.
        Assert.Same(typeof(Module1).Assembly, resolver(null, new ResolveEventArgs("Utils, Version=99.0.0.0")));
        Assert.Null(resolver(null, new ResolveEventArgs("NoSuchAssembly")));
        Module1.ReleaseStringCipherWrapper((Sage.Security.StringCipherWrapper*)&a);
        Module1.ReleaseWaitDialogWrapper((Sage.SBD.Utils.WaitDialogWrapper*)&b);
        Module1.ReleaseCompanyPathSettings((SBD.Line50.Utils.CBCompanyPathSettings*)&c);
        // Three of four releases leave the same handler attached.
        Assert.Same(resolver, Resolver());
        Module1.ReleaseSagePayBrowser((Sage.SBD.Utils.SagePayBrowserWrapper*)&d);
        // The fourth release removes the handler, so it is removed only when the count of live
        // wrappers reaches zero.
        Assert.Null(Resolver());

        var sink = (Sage.SBD.GridExport.CGridExportSink*)Module1.@new(8);
        // With flag 1, the delete call returns the pointer it was given.
        Assert.True(Module1.DeleteGridExportSink(sink, 1) == sink);
    }
}
