using System;

internal partial class Module1
{
    // The text of a std::string: its buffer while small (capacity < 16), else the heap block.
    internal static unsafe sbyte* GetDnData(std.dn* d)
    {
        return d->_Myres < 16 ? d->_Buf : *(sbyte**)d->_Buf;
    }

    // Makes room for newSize characters, keeping the text, growing by half again at the least.
    internal static unsafe void ReserveDn(std.dn* d, ulong newSize)
    {
        if (newSize <= d->_Myres)
        {
            return;
        }
        ulong cap = newSize | 15;
        if (cap < d->_Myres + d->_Myres / 2)
        {
            cap = d->_Myres + d->_Myres / 2;
        }
        sbyte* block = (sbyte*)AllocateByteCount(null, cap + 1);
        sbyte* old = GetDnData(d);
        MoveBytes(block, old, d->_Mysize + 1);
        if (d->_Myres >= 16)
        {
            delete(old, d->_Myres + 1);
        }
        *(sbyte**)d->_Buf = block;
        d->_Myres = cap;
    }

    internal static unsafe void hzz(std.dn* d, sbyte ch)
    {
        ReserveDn(d, d->_Mysize + 1);
        sbyte* p = GetDnData(d);
        p[d->_Mysize] = ch;
        d->_Mysize++;
        p[d->_Mysize] = 0;
    }

    internal static unsafe std.dn* hyy(std.dn* d, std.dn* right)
    {
        ulong count = right->_Mysize;
        ReserveDn(d, d->_Mysize + count);
        sbyte* p = GetDnData(d);
        MoveBytes(p + d->_Mysize, GetDnData(right), count);
        d->_Mysize += count;
        p[d->_Mysize] = 0;
        return d;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ifk(std.dn* d, sbyte* right)
    {
        sbyte* p = GetDnData(d);
        ulong i = 0;
        for (; i < d->_Mysize; i++)
        {
            if (right[i] != p[i])
            {
                return false;
            }
        }
        return right[i] == 0;
    }

    internal static unsafe int lac(std.dn* d, std.dn* right)
    {
        ulong count = d->_Mysize < right->_Mysize ? d->_Mysize : right->_Mysize;
        byte* l = (byte*)GetDnData(d);
        byte* r = (byte*)GetDnData(right);
        for (ulong i = 0; i < count; i++)
        {
            if (l[i] != r[i])
            {
                return l[i] < r[i] ? -1 : 1;
            }
        }
        return d->_Mysize < right->_Mysize ? -1 : d->_Mysize > right->_Mysize ? 1 : 0;
    }

    internal static unsafe void hjo(std.dn* d)
    {
        if (d->_Myres >= 16)
        {
            delete(*(sbyte**)d->_Buf, d->_Myres + 1);
        }
        d->_Mysize = 0;
        d->_Myres = 15;
        d->_Buf[0] = 0;
    }

    internal static unsafe void iad(std.dn* d, std.dn* right)
    {
        d->_Mysize = 0;
        hyy(d, right);
    }

    internal static unsafe string hqc(std.dn* d)
    {
        return new string(GetDnData(d), 0, (int)d->_Mysize);
    }

    // An empty CSGString holds no block; its text is then this empty C string.
    private static readonly unsafe sbyte* s_emptyText = (sbyte*)@new(1);

    internal static unsafe sbyte* GetCSGStringText(CSGString* s)
    {
        if (s->m_pszText == null)
        {
            *s_emptyText = 0;
            return s_emptyText;
        }
        return s->m_pszText;
    }

    internal static unsafe sbyte* lgm(CSGString* s)
    {
        return GetCSGStringText(s);
    }

    internal static unsafe int lgv(CSGString* s)
    {
        return (int)strnlen(GetCSGStringText(s), ulong.MaxValue);
    }

    // Sets the text to a copy of a C string, in memory of the module.
    internal static unsafe void SetCSGStringText(CSGString* s, sbyte* text)
    {
        ulong size = strnlen(text, ulong.MaxValue) + 1;
        sbyte* block = (sbyte*)@new(size);
        MoveBytes(block, text, size);
        if (s->m_pszText != null)
        {
            delete(s->m_pszText, 0);
        }
        s->m_pszText = block;
    }

    internal static unsafe sbyte lhh(CSGString* s, int i)
    {
        return GetCSGStringText(s)[i];
    }

    internal static unsafe int lhr(CSGString* s)
    {
        return *GetCSGStringText(s) == 0 ? 1 : 0;
    }

    internal static unsafe void ljp(CSGString* s) => throw new NotImplementedException("ljp");
    internal static unsafe void lgy(CSGString* s) => throw new NotImplementedException("lgy");
    internal static unsafe CSGString* lgp(CSGString* s) => throw new NotImplementedException("lgp");
    internal static unsafe void FormatLongRightJustified(sbyte* lpszString, int nNo, ulong size, sbyte pad) => throw new NotImplementedException("FormatLongRightJustified");
    internal static unsafe sbyte* nbb(sbyte* s, int ch) => throw new NotImplementedException("nbb");
    internal static unsafe sbyte* nbc(sbyte* s, sbyte* sub) => throw new NotImplementedException("nbc");
    internal static unsafe sbyte* nbd(sbyte* s, int ch) => throw new NotImplementedException("nbd");
    internal static unsafe void hyr(std.dp* d) => throw new NotImplementedException("hyr");
    internal static unsafe void hyr(std.dp* d, std.dp* right) => throw new NotImplementedException("hyr");
    internal static unsafe void hzm(std.dp* d) => throw new NotImplementedException("hzm");
    internal static unsafe void hzp(std.dp* d, std.dp* right) => throw new NotImplementedException("hzp");
}
