/*
 * Window helpers, a reference-counted assembly resolver and a plain-text printer. Each
 * LocalAssemblyResolver construction adds one to a shared count and each destruction takes one
 * off; the handler is attached on the first construction and detached when the count returns to
 * zero. Print reads the file into rows, then drives a device context through StartDocA, StartPage,
 * TextOutA and EndPage for each page, and EndDoc, stopping page output at the first failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

internal partial class Module1
{
    internal static bool programDisabled;
    internal static int disableCount;

    internal static unsafe void SetWindowSizeWithFlags(HWND__* hwnd, int height, int width, uint flags)
    {
        SetWindowPos(hwnd, null, 0, 0, width, height, flags);
    }

    internal static unsafe int GetDlgItemHandle(HWND__* hwnd)
    {
        // The handle's value is narrowed to int, so any upper 32 bits are dropped.
        return (int)(long)hwnd;
    }

    // The local assembly resolver: while any wrapper lives, assemblies not found otherwise are loaded
    // from the module's own folder.
    private static int resolverCount;
    private static readonly ResolveEventHandler resolveFromModuleFolder = (sender, args) =>
    {
        string folder = Path.GetDirectoryName(typeof(Module1).Assembly.Location) ?? AppContext.BaseDirectory;
        // Only the simple name is used, so the version and culture in the request play no part. A
        // null result lets resolution fail as usual.
        string path = Path.Combine(folder, new AssemblyName(args.Name).Name + ".dll");
        return File.Exists(path) ? Assembly.LoadFrom(path) : null;
    };

    internal static unsafe void ConstructLocalAssemblyResolver(Sage.ManagedCpp.Utils.LocalAssemblyResolver* self)
    {
        // The lock serialises the count with the subscription, so two threads can't both see zero
        // and attach the handler twice.
        lock (resolveFromModuleFolder)
        {
            if (resolverCount++ == 0)
            {
                AppDomain.CurrentDomain.AssemblyResolve += resolveFromModuleFolder;
            }
        }
    }

    internal static unsafe void DestroyLocalAssemblyResolver(Sage.ManagedCpp.Utils.LocalAssemblyResolver* self)
    {
        lock (resolveFromModuleFolder)
        {
            if (--resolverCount == 0)
            {
                AppDomain.CurrentDomain.AssemblyResolve -= resolveFromModuleFolder;
            }
        }
    }

    // The sink is its vtable pointer alone: nothing of its own to free.
    internal static unsafe void DestroyGridExportSink(Sage.SBD.GridExport.CGridExportSink* self)
    {
    }
}

namespace aj
{
    internal static class TextFilePrintDocument
    {
        private const int LinesPerPage = 60, LineWidth = 80, LineHeight = 50;

        // Prints the text file on the printer, LinesPerPage lines a page, longer lines wrapped at LineWidth
        // characters; false when the file can't be read or the printer fails.
        internal static unsafe bool Print(HWND__* hWnd, std.@string* filename)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(Module1.ToManagedString(filename), Encoding.Latin1);
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException)
            {
                return false;
            }
            var rows = new List<string>();
            foreach (string line in lines)
            {
                // The at == 0 test gives an empty line one empty row. A 170-character line makes
                // rows of 80, 80 and 10.
                for (int at = 0; at == 0 || at < line.Length; at += LineWidth)
                {
                    rows.Add(line.Substring(at, Math.Min(LineWidth, line.Length - at)));
                }
            }
            HDC__* hdc = Module1.CreateDCA(null, null, null, null);
            if (hdc == null)
            {
                return false;
            }
            var doc = new _DOCINFOA { cbSize = sizeof(_DOCINFOA), lpszDocName = Module1.GetStringText(filename) };
            bool ok = Module1.StartDocA(hdc, &doc) > 0;
            if (ok)
            {
                // For example, 130 rows print as pages starting at rows 0, 60 and 120, and the
                // last page has 10 lines.
                for (int first = 0; ok && first < rows.Count; first += LinesPerPage)
                {
                    ok = Module1.StartPage(hdc) > 0;
                    for (int row = first; ok && row < rows.Count && row < first + LinesPerPage; row++)
                    {
                        byte[] text = Encoding.Latin1.GetBytes(rows[row]);
                        fixed (byte* p = text)
                        {
                            // Each page starts at y = 0 and moves down LineHeight units per line,
                            // so the 60th line sits at 2950.
                            ok = Module1.TextOutA(hdc, 0, (row - first) * LineHeight, (sbyte*)p, text.Length) != 0;
                        }
                    }
                    ok = ok && Module1.EndPage(hdc) > 0;
                }
                // EndDoc comes first in the expression, so it still runs after a failed page and
                // closes the document that StartDocA opened.
                ok = Module1.EndDoc(hdc) > 0 && ok;
            }
            // This is reached on every path after the DC was created, so the DC is released each
            // time.
            Module1.DeleteDC(hdc);
            return ok;
        }
    }
}
