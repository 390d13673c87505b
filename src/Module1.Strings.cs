/*
 * Helpers over two native string layouts and the module's CSGString. std::string and std::wstring
 * keep short text in their inline buffer and longer text in a heap block whose pointer overlays
 * that buffer, and the capacity field alone tells the two apart. ReserveString and CopyConstruct
 * switch a string to a block, and each ReleaseStorage switches it back. The CSGString helpers read
 * a null text as empty, copy text into blocks from @new and trim text in place.
 */
using System;

internal partial class Module1
{
    // The text of a std::string: its buffer while small (capacity < 16), else the heap block.
    internal static unsafe sbyte* GetStringText(std.@string* self)
    {
        return self->_Myres < 16 ? self->_Buf : *(sbyte**)self->_Buf;
    }

    // Makes room for newSize characters, keeping the text, growing by half again at the least.
    internal static unsafe void ReserveString(std.@string* self, ulong newSize)
    {
        if (newSize <= self->_Myres)
        {
            return;
        }
        // newSize | 15 rounds up to one less than a multiple of 16. With _Myres 15 and newSize 16
        // this gives 31, which is above the 22 from growth by half, so 32 bytes are allocated.
        // With _Myres 100 and newSize 101 it gives 111, which is raised to 150.
        ulong cap = newSize | 15;
        if (cap < self->_Myres + self->_Myres / 2)
        {
            cap = self->_Myres + self->_Myres / 2;
        }
        sbyte* block = (sbyte*)AllocateByteCount(null, cap + 1);
        sbyte* old = GetStringText(self);
        // The text, terminator included, is copied out before the block pointer is stored into
        // _Buf, because for a small string _Buf holds the text itself.
        MoveBytes(block, old, self->_Mysize + 1);
        if (self->_Myres >= 16)
        {
            delete(old, self->_Myres + 1);
        }
        *(sbyte**)self->_Buf = block;
        self->_Myres = cap;
    }

    internal static unsafe void PushBack(std.@string* self, sbyte ch)
    {
        ReserveString(self, self->_Mysize + 1);
        sbyte* p = GetStringText(self);
        p[self->_Mysize] = ch;
        self->_Mysize++;
        p[self->_Mysize] = 0;
    }

    internal static unsafe std.@string* Append(std.@string* self, std.@string* right)
    {
        ulong count = right->_Mysize;
        ReserveString(self, self->_Mysize + count);
        // The text pointer is taken after ReserveString, which may have moved the text to a new
        // block.
        sbyte* p = GetStringText(self);
        MoveBytes(p + self->_Mysize, GetStringText(right), count);
        self->_Mysize += count;
        p[self->_Mysize] = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualsCString(std.@string* self, sbyte* right)
    {
        sbyte* p = GetStringText(self);
        ulong i = 0;
        // With text "ab", right "a" fails at i = 1, where right has its terminator. Right "abc"
        // passes the loop and fails at the final check on right[2].
        for (; i < self->_Mysize; i++)
        {
            if (right[i] != p[i])
            {
                return false;
            }
        }
        return right[i] == 0;
    }

    internal static unsafe int Compare(std.@string* self, std.@string* right)
    {
        ulong count = self->_Mysize < right->_Mysize ? self->_Mysize : right->_Mysize;
        byte* l = (byte*)GetStringText(self);
        byte* r = (byte*)GetStringText(right);
        for (ulong i = 0; i < count; i++)
        {
            if (l[i] != r[i])
            {
                // Bytes compare as unsigned. When the common part matches, the shorter string
                // sorts first, so "ab" comes before "abc".
                return l[i] < r[i] ? -1 : 1;
            }
        }
        return self->_Mysize < right->_Mysize ? -1 : self->_Mysize > right->_Mysize ? 1 : 0;
    }

    internal static unsafe void ReleaseStorage(std.@string* self)
    {
        if (self->_Myres >= 16)
        {
            delete(*(sbyte**)self->_Buf, self->_Myres + 1);
        }
        self->_Mysize = 0;
        // This returns the string to the small state: 15 is the inline capacity, so GetStringText
        // reads _Buf again.
        self->_Myres = 15;
        self->_Buf[0] = 0;
    }

    internal static unsafe void CopyFrom(std.@string* self, std.@string* right)
    {
        self->_Mysize = 0;
        Append(self, right);
    }

    internal static unsafe string ToManagedString(std.@string* self)
    {
        return new string(GetStringText(self), 0, (int)self->_Mysize, AnsiCodePage(0));
    }

    // An empty CSGString holds no block; its text is then this empty C string.
    private static readonly unsafe sbyte* s_emptyText = (sbyte*)@new(1);

    internal static unsafe sbyte* GetCSGStringText(CSGString* s)
    {
        // A null text reads as the shared empty block. Its byte is rewritten to 0 on every call,
        // so it stays empty whatever a caller stored there.
        if (s->m_pszText == null)
        {
            *s_emptyText = 0;
            return s_emptyText;
        }
        return s->m_pszText;
    }

    internal static unsafe int GetCSGStringLength(CSGString* s)
    {
        return (int)strnlen(GetCSGStringText(s), ulong.MaxValue);
    }

    // Sets the text to a copy of a C string, in memory of the module.
    internal static unsafe void SetCSGStringText(CSGString* s, sbyte* text)
    {
        ulong size = strnlen(text, ulong.MaxValue) + 1;
        sbyte* block = (sbyte*)@new(size);
        // The copy is made before the old block is freed, so passing s's own text works.
        MoveBytes(block, text, size);
        if (s->m_pszText != null)
        {
            delete(s->m_pszText, 0);
        }
        s->m_pszText = block;
    }

    internal static unsafe sbyte GetCSGStringChar(CSGString* s, int i)
    {
        return GetCSGStringText(s)[i];
    }

    internal static unsafe int IsCSGStringEmpty(CSGString* s)
    {
        return *GetCSGStringText(s) == 0 ? 1 : 0;
    }

    private static bool IsSpaceChar(sbyte c)
    {
        return c == ' ' || (c >= 9 && c <= 13);
    }

    // Trims white space from the left, moving the text down in its block.
    internal static unsafe void TrimCSGStringLeft(CSGString* s)
    {
        sbyte* p = s->m_pszText;
        if (p == null)
        {
            return;
        }
        sbyte* q = p;
        // This skips spaces and the control characters 9 to 13, and the move carries the rest down
        // with its terminator. For example, "  ab" moves 3 bytes down by 2, and all-space text
        // leaves only the terminator.
        while (IsSpaceChar(*q))
        {
            q++;
        }
        if (q != p)
        {
            MoveBytes(p, q, strnlen(q, ulong.MaxValue) + 1);
        }
    }

    internal static unsafe void TrimCSGStringRight(CSGString* s)
    {
        sbyte* p = s->m_pszText;
        if (p == null)
        {
            return;
        }
        ulong n = strnlen(p, ulong.MaxValue);
        while (n > 0 && IsSpaceChar(p[n - 1]))
        {
            n--;
        }
        // The text is cut in place by writing the terminator, and the block keeps its size.
        p[n] = 0;
    }

    internal static unsafe CSGString* TrimCSGString(CSGString* s)
    {
        TrimCSGStringLeft(s);
        TrimCSGStringRight(s);
        return s;
    }

    // nNo right-justified in size - 1 characters and a terminating 0, padded with pad; a zero pad
    // goes after the sign. A number wider than that keeps its leading characters.
    internal static unsafe void FormatLongRightJustified(sbyte* lpszString, int nNo, ulong size, sbyte pad)
    {
        if (size == 0)
        {
            return;
        }
        int width = (int)Math.Min(size - 1, int.MaxValue);
        string text = nNo.ToString(System.Globalization.CultureInfo.InvariantCulture);
        // With a zero pad the sign stays in front: -42 with size 6 gives "-0042", and with a space
        // pad it gives "  -42". 123456 with size 4 gives "123".
        if (nNo < 0 && pad == '0')
        {
            text = "-" + text.Substring(1).PadLeft(Math.Max(width - 1, 0), '0');
        }
        else
        {
            text = text.PadLeft(width, (char)(byte)pad);
        }
        for (int i = 0; i < width; i++)
        {
            lpszString[i] = (sbyte)text[i];
        }
        lpszString[width] = 0;
    }

    // The text of a std::wstring: its buffer while small (capacity < 8), else the heap block.
    private static unsafe char* GetWstringText(std.wstring* self)
    {
        return self->_Myres < 8 ? self->_Buf : *(char**)self->_Buf;
    }

    internal static unsafe void Destroy(std.wstring* self)
    {
        ReleaseStorage(self);
    }

    internal static unsafe void Assign(std.wstring* self, std.wstring* right)
    {
        if (self == right)
        {
            return;
        }
        if (right->_Mysize <= self->_Myres)
        {
            MoveChars(GetWstringText(self), GetWstringText(right), right->_Mysize + 1);
            self->_Mysize = right->_Mysize;
            return;
        }
        // CopyConstruct expects self to hold no block, so the old block is freed first.
        ReleaseStorage(self);
        CopyConstruct(self, right);
    }

    internal static unsafe void ReleaseStorage(std.wstring* self)
    {
        if (self->_Myres >= 8)
        {
            delete(*(char**)self->_Buf, (self->_Myres + 1) * 2);
        }
        self->_Mysize = 0;
        self->_Myres = 7;
        self->_Buf[0] = '\0';
    }

    // Copies right into d, which holds no block.
    internal static unsafe void CopyConstruct(std.wstring* self, std.wstring* right)
    {
        ulong size = right->_Mysize;
        char* dest = self->_Buf;
        self->_Myres = 7;
        if (size >= 8)
        {
            ulong cap = size | 7;
            // cap is passed by address, and whatever it holds after the call becomes _Myres. For
            // example, size 10 asks for 10 | 7 = 15.
            dest = AllocateCharsIncremented(null, &cap);
            *(char**)self->_Buf = dest;
            self->_Myres = cap;
        }
        MoveChars(dest, GetWstringText(right), size + 1);
        self->_Mysize = size;
    }
}
