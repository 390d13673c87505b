/*
 * Exercises Module1's text helpers: number formatting, UTR checks, string trimming and parsing,
 * C-string search and copy, ANSI-to-wide conversion, collation, and the std string and path
 * containers. Helpers build inputs the module can read: ANSI C strings, CSGString values set from
 * them, and hand-laid std.wstring values. The wide strings copy the small-buffer layout, where up
 * to 7 characters are stored inline and longer text lives on the heap with a pointer stored in the
 * first bytes of the buffer.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class TextTests
{
    // A C string for the module; tests leave these few bytes to the process.
    private static sbyte* C(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);

    private static string Text(sbyte* s) => Marshal.PtrToStringAnsi((IntPtr)s);

    /// <summary>
    /// The buffer is pre-filled with '#' so the check after the call can show that nothing was
    /// written at or beyond index size.
    /// </summary>
    private static string Format(int n, ulong size, bool zeros)
    {
        sbyte* buf = stackalloc sbyte[16];
        new Span<byte>(buf, 16).Fill((byte)'#');
        if (zeros)
        {
            Module1.FormatLongLeadingZeros(buf, &n, size);
        }
        else
        {
            Module1.FormatLongRightJustified(buf, &n, size);
        }
        // The formatter writes at most size bytes, including the NUL, so byte size must still be
        // '#'.
        Assert.Equal((sbyte)'#', buf[size]);
        return Text(buf);
    }

    private static CSGString Csg(string s)
    {
        CSGString str = default;
        Module1.SetCSGStringText(&str, C(s));
        return str;
    }

    private static int Utr(string s)
    {
        CSGString str = Csg(s);
        return Module1.ValidateUTRCheckDigit(&str);
    }

    private static std.wstring Wide(string s)
    {
        std.wstring d = default;
        d._Mysize = (ulong)s.Length;
        // A capacity of 7 marks the inline form. Short text is copied straight into _Buf.
        d._Myres = 7;
        char* p = d._Buf;
        // For 8 or more characters, the capacity is rounded up with |7 and one more char is
        // allocated for the NUL. For example, 19 characters give capacity 23 and a 24-char block.
        // The block's pointer is stored at the start of _Buf.
        if (s.Length >= 8)
        {
            d._Myres = (ulong)s.Length | 7;
            p = (char*)NativeMemory.Alloc((nuint)(d._Myres + 1) * 2);
            *(char**)d._Buf = p;
        }
        s.AsSpan().CopyTo(new Span<char>(p, s.Length));
        p[s.Length] = '\0';
        return d;
    }

    /// <summary>
    /// Reads inline storage when the capacity is under 8 and follows the stored pointer otherwise,
    /// taking exactly _Mysize characters.
    /// </summary>
    private static string Text(std.wstring* d) => new string(d->_Myres < 8 ? d->_Buf : *(char**)d->_Buf, 0, (int)d->_Mysize);

    [Fact]
    public void FormatsNumbersRightJustified()
    {
        Assert.Equal("     42", Format(42, 8, false));
        Assert.Equal("0000042", Format(42, 8, true));
    }

    [Fact]
    public void FormattingKeepsTheSignAndStaysInTheBuffer()
    {
        Assert.Equal("    -42", Format(-42, 8, false));
        Assert.Equal("-000042", Format(-42, 8, true));
        // The output is cut to size minus 1 characters and keeps the leading digits: 5 bytes hold
        // "1234" and the NUL. The sign counts toward that width.
        Assert.Equal("1234", Format(123456789, 5, false));
        Assert.Equal("-123", Format(-123456, 5, true));
        // A 1-byte buffer holds only the NUL, so the result is empty.
        Assert.Equal("", Format(7, 1, true));
    }

    [Fact]
    public void ChecksUtrsAndTextContent()
    {
        // The two numbers differ only in the first digit, which is the checked one, so only one
        // passes.
        Assert.Equal(1, Utr("1123456789"));
        Assert.Equal(0, Utr("2123456789"));
        CSGString blank = Csg(" \t "), text = Csg("  a b ");
        Assert.Equal(0, Module1.DoesCSGStringHaveValidTextContent(&blank));
        Assert.Equal(1, Module1.DoesCSGStringHaveValidTextContent(&text));
        // The content check also trims the string in place, leaving "a b".
        Assert.Equal("a b", Text(Module1.GetCSGStringText(&text)));
        CSGString number = Csg(" -12x");
        // Parsing skips leading spaces, takes the sign and digits, and stops at the first
        // non-digit.
        Assert.Equal(-12, Module1.ParseCSGInt(&number));
    }

    [Fact]
    public void UtrRules()
    {
        CSGString spaced = Csg("  1123456789 \t");
        Assert.Equal(1, Module1.ValidateUTRCheckDigit(&spaced));
        Assert.Equal("1123456789", Text(Module1.GetCSGStringText(&spaced)));
        Assert.Equal(1, Utr("2000000000"));
        // A blank or default string is accepted as valid. Nine or eleven digits, or any non-digit,
        // are rejected.
        Assert.Equal(1, Utr("   "));
        CSGString none = default;
        Assert.Equal(1, Module1.ValidateUTRCheckDigit(&none));
        Assert.Equal(0, Utr("112345678"));
        Assert.Equal(0, Utr("11234567890"));
        Assert.Equal(0, Utr("11234A6789"));
    }

    [Fact]
    public void SearchesAndMeasuresCStrings()
    {
        sbyte* s = C("a/b/c");
        Assert.Equal(1, Module1.strchr(s, '/') - s);
        Assert.Equal(3, Module1.strrchr(s, '/') - s);
        Assert.Equal(2, Module1.strstr(s, C("b/")) - s);
        Assert.True(Module1.strstr(s, C("x")) == null);
        Assert.Equal(5ul, Module1._tcsclen(s));
        // A null pointer measures as 0. Otherwise the length is capped at the given maximum.
        Assert.Equal(0ul, Module1.SafeStrLength(null, 9));
        Assert.Equal(2ul, Module1.SafeStrLength(s, 2));
        sbyte v = (sbyte)'b';
        Assert.Equal(2, Module1.FindSByteValue(s, s + 5, &v) - s);
        v = (sbyte)'z';
        // When the value is missing, the search returns the end pointer, not null.
        Assert.True(Module1.FindSByteValue(s, s + 5, &v) == s + 5);
    }

    [Fact]
    public void CopiesConvertsAndCollatesCStrings()
    {
        sbyte* small = stackalloc sbyte[21];
        small[20] = 9;
        // Nineteen characters and the NUL fill the 20-byte array exactly, and 0 is returned.
        Assert.Equal(0, Module1.CopyToSmallBuffer((char_array_20*)small, C("nineteen characters")));
        Assert.Equal("nineteen characters", Text(small));
        // Twenty characters leave no room for the NUL. The copy then returns 34, empties the
        // buffer and leaves the sentinel at index 20 untouched.
        Assert.Equal(34, Module1.CopyToSmallBuffer((char_array_20*)small, C("twenty characters!!!")));
        Assert.Equal(0, small[0]);
        Assert.Equal(9, small[20]);
        sbyte* path = stackalloc sbyte[260];
        // A null source returns 22 instead of copying.
        Assert.Equal(22, Module1.CopyToPathBuffer((char_array_260*)path, null));
        Assert.Equal(0, Module1.CopyToPathBuffer((char_array_260*)path, C("C:\\Data")));
        Assert.Equal("C:\\Data", Text(path));

        char* wide = stackalloc char[4];
        sbyte* pound = stackalloc sbyte[] { unchecked((sbyte)0xA3), (sbyte)'5', unchecked((sbyte)0x80), 0 };
        // The conversion maps byte 0xA3 to '£' and 0x80 to '€', and passes ASCII through.
        Assert.Equal("£5€", new string(Module1.a2wHelper(wide, pound)));

        sbyte* x = C("abc"), y = C("abd");
        Assert.True(Module1.CompareCollation(x, x + 3, y, y + 3, null) < 0);
        // When one range is a prefix of the other, the shorter range sorts first. Equal ranges
        // give 0.
        Assert.True(Module1.CompareCollation(x, x + 2, y, y + 3, null) < 0);
        Assert.Equal(0, Module1.CompareCollation(x, x + 2, y, y + 2, null));
        sbyte* key = stackalloc sbyte[8];
        Assert.Equal(3ul, Module1.TransformCollation(key, key + 8, y, y + 3, null));
        Assert.Equal("abd", new string(key, 0, 3));
        // With only 2 bytes of room, the result is still the 3 bytes the key needs.
        Assert.Equal(3ul, Module1.TransformCollation(key, key + 2, x, x + 3, null));
    }

    [Fact]
    public void StdStringGrowsComparesAndCopies()
    {
        std.@string a = default, b = default;
        // A capacity of 15 is the inline state, which the append helpers grow from.
        a._Myres = b._Myres = 15;
        foreach (char ch in "ledger")
        {
            Module1.AppendChar(&a, (sbyte)ch);
        }
        Assert.True(Module1.EqualsString(&a, C("ledger")));
        Assert.True(Module1.IsNotEqualToString(&a, C("ledge")));
        Assert.False(Module1.IsNotEqualToString(&a, C("ledger")));
        for (int i = 0; i < 3; i++)
        {
            Module1.AppendString(&b, &a);
        }
        // Eighteen characters exceed the inline 15, so b has moved to a larger heap buffer.
        Assert.True(b._Myres > 15);
        Assert.True(Module1.EqualsString(&b, C("ledgerledgerledger")));
        Assert.True(Module1.IsStringLessThan(&a, &b));
        Assert.False(Module1.IsStringLessThan(&b, &a));
        Assert.False(Module1.IsStringLessThan(&a, &a));

        Module1.AssignString(&a, &b);
        Module1.AssignString(&b, &b);
        // Assignment copies into a's own buffer rather than sharing b's. Self-assignment leaves b
        // unchanged.
        Assert.True(*(sbyte**)a._Buf != *(sbyte**)b._Buf);
        Assert.Equal("ledgerledgerledger", Module1.ToManagedString(&b));
        // The byte 0xA3 comes back as '£' in the managed string, the same mapping the wide
        // conversion uses.
        Module1.AppendChar(&a, unchecked((sbyte)0xA3));
        Assert.Equal("ledgerledgerledger£", Module1.ToManagedString(&a));
        // b is a prefix of a, so it sorts first.
        Assert.True(Module1.IsStringLessThan(&b, &a));
    }

    [Fact]
    public void PathStringCopiesShortAndLong()
    {
        const string Long = "C:\\Data\\Company.001";
        std.wstring s = Wide("C:\\a"), l = Wide(Long), c = Wide("");
        std.filesystem.path* ps = (std.filesystem.path*)&s, pl = (std.filesystem.path*)&l, pc = (std.filesystem.path*)&c;

        // Assigning the long path to an empty one allocates a new block rather than sharing l's.
        Module1.AssignPath(pc, pl);
        Assert.Equal(Long, Text(&c));
        Assert.True(c._Myres >= 8 && *(char**)c._Buf != *(char**)l._Buf);
        char* block = *(char**)c._Buf;
        Module1.AssignPath(pc, ps);
        Assert.Equal("C:\\a", Text(&c));
        // A shorter assignment reuses the existing block instead of freeing it.
        Assert.True(*(char**)c._Buf == block);

        Module1.AssignPathIfDifferent(ps, pl);
        Assert.Equal(Long, Text(&s));
        Module1.AssignPathIfDifferent(ps, ps);
        Assert.Equal(Long, Text(&s));
        Module1.AssignContainer(&l, &l);
        Assert.Equal(Long, Text(&l));
        Module1.AssignContainer(&l, &c);
        Assert.Equal("C:\\a", Text(&l));
        // After this assignment the target holds the short text inline, with capacity 7.
        Assert.Equal(7ul, l._Myres);

        Module1.ReleasePath(ps);
        Assert.Equal(0ul, s._Mysize);
        // Release returns the path to the empty inline state: size 0 and capacity 7.
        Assert.Equal(7ul, s._Myres);
    }
}
