/*
 * Exercises Module1's COM and runtime helpers on memory the tests lay out by hand: BSTRs and
 * VARIANTs, HRESULT checks, interface-pointer and handle wrappers modeled as single machine words,
 * an ATL critical section, 64-bit local-time conversion, and the module's start and unload path.
 * The statics ran and releases record what the callbacks did. The two module tests change global
 * startup state and put it back before they return, so the other tests still see a started module.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

// One class: the module start and exit tests change the module's statics.
public unsafe class ComTests
{
    /// <summary>
    /// Order in which the exit callbacks First (1) and Second (2) ran; each test that checks it
    /// clears it first.
    /// </summary>
    private static readonly List<int> ran = new();
    /// <summary>
    /// How many times the fake object's Release was called through its vtable.
    /// </summary>
    private static int releases;

    private static void First() => ran.Add(1);
    private static void Second() => ran.Add(2);

    /// <summary>
    /// Called from native code through slot 2 of the fake vtable, the Release position in
    /// IUnknown's layout; it returns 0 as the remaining reference count.
    /// </summary>
    [UnmanagedCallersOnly]
    private static uint Release(void* self)
    {
        releases++;
        return 0;
    }

    [Fact]
    public void BstrsAndVariants()
    {
        string text = "abc";
        char* bstr;
        // A byte length of 6 is three UTF-16 chars, so the BSTR holds "abc".
        fixed (char* chars = text) bstr = Module1.SysAllocStringByteLen((long)chars, 6);
        // holder plays the CComBSTR, whose one field is the BSTR pointer, so its address can be
        // passed as the wrapper's address.
        long holder = (long)bstr;
        var ccom = (ATL.CComBSTR*)&holder;
        char* copy = Module1.CopyBstr(ccom);
        Assert.Equal("abc", new string(copy));
        Assert.False(Module1.IsBstrNull(ccom));

        tagVARIANT src = default, dst = default;
        src.vt = 8;
        src.bstrVal = copy;
        // Copying a VT_BSTR (8) variant gives dst its own string buffer, which the NotEqual check
        // confirms, so clearing dst leaves src's string for the ClearVariant that follows.
        Module1.InitVariant((_variant_t*)&dst, (_variant_t*)&src);
        Assert.Equal(8, dst.vt);
        Assert.Equal("abc", new string(dst.bstrVal));
        Assert.NotEqual((long)copy, (long)dst.bstrVal);
        Module1.ClearVariantChecked((_variant_t*)&dst);
        Assert.Equal(0, dst.vt);
        Module1.ClearVariant((_variant_t*)&src);
        Module1.FreeBstr(ccom);

        // A hand-built _bstr_t data block: 24 bytes cover the wide and narrow string pointers and
        // the count, and a count of 2 stands for the two values a and b that share it.
        var data = (_bstr_t.Data_t*)Module1.@new(24);
        data->m_wstr = Module1.SysAllocStringByteLen(0, 4);
        data->m_str = (sbyte*)Module1.@new(3);
        data->m_RefCount = 2;
        _bstr_t a = new _bstr_t { m_Data = data }, b = a;
        // Dropping one reference only lowers the count to 1 and keeps the strings; b's release
        // then drops the last one, and afterward both holders' m_Data are null.
        Module1.ReleaseBstr(&a);
        Assert.Equal(1, data->m_RefCount);
        Assert.True(data->m_wstr != null);
        Module1.ReleaseBstrValue(&b);
        Assert.True(a.m_Data == null && b.m_Data == null);
    }

    [Fact]
    public void VariantIntegerToTextAndBack()
    {
        tagVARIANT v = default;
        Module1.InitVariant((_variant_t*)&v);
        // vt 3 is VT_I4. Converting it to VT_BSTR formats -1234 as text, and converting back
        // parses the same value.
        v.vt = 3;
        v.lVal = -1234;
        Module1.ChangeVariantType((_variant_t*)&v, 8, null);
        Assert.Equal(8, v.vt);
        Assert.Equal("-1234", new string(v.bstrVal));
        Module1.ChangeVariantType((_variant_t*)&v, 3, null);
        Assert.Equal(3, v.vt);
        Assert.Equal(-1234, v.lVal);
        // To VT_BOOL (11), a nonzero integer becomes -1, which is VARIANT_TRUE.
        Module1.ChangeVariantType((_variant_t*)&v, 11, null);
        Assert.Equal(-1, v.boolVal);

        tagVARIANT text = default;
        // Eight bytes make the four-char BSTR "many", which doesn't parse as a number.
        fixed (char* chars = "many") text.bstrVal = Module1.SysAllocStringByteLen((long)chars, 8);
        text.vt = 8;
        _variant_t* pv = (_variant_t*)&v, pt = (_variant_t*)&text;
        // With a source given, the conversion reads from text. It fails with DISP_E_TYPEMISMATCH
        // (0x80020005), and v keeps its VT_BOOL type.
        var e = Assert.Throws<COMException>(() => Module1.ChangeVariantType(pv, 3, pt));
        Assert.Equal(unchecked((int)0x80020005), e.HResult);
        Assert.Equal(11, v.vt);
        Module1.ClearVariant((_variant_t*)&text);
    }

    [Fact]
    public void FailedHresultThrowsAndSuccessDoesNot()
    {
        // Only negative HRESULTs are failures, so S_OK (0) and S_FALSE (1) pass without a throw.
        Module1.ThrowIfFailed(0);
        Module1.ThrowIfFailed(1);
        // The thrown COMException carries the failing HRESULT unchanged; here that is
        // E_INVALIDARG.
        Assert.Equal(unchecked((int)0x80070057), Assert.Throws<COMException>(() => Module1.ThrowIfFailed(unchecked((int)0x80070057))).HResult);
        tagVARIANT bad = default;
        // vt 200 is not a type the checked clear accepts, so it throws DISP_E_BADVARTYPE
        // (0x80020008).
        bad.vt = 200;
        _variant_t* pb = (_variant_t*)&bad;
        Assert.Equal(unchecked((int)0x80020008), Assert.Throws<COMException>(() => Module1.ClearVariantChecked(pb)).HResult);
    }

    [Fact]
    public void PointersHandlesAndLocks()
    {
        // Each smart pointer is modeled as one word holding the interface pointer: obj is non-null
        // and empty is null.
        long obj = 0x1000, empty = 0;
        Assert.Equal(0x1000, (long)Module1.CheckedElementPointer((IXMLDOMElementPtr*)&obj));
        Assert.True(Module1.HasNodePointer((IXMLDOMNodePtr*)&obj));
        Assert.False(Module1.HasDocumentPointer((IXMLDOMDocumentPtr*)&empty));
        Module1.MoveDocumentPointer((IXMLDOMDocumentPtr*)&empty, (IXMLDOMDocumentPtr*)&obj);
        Assert.Equal(0x1000, empty);
        Assert.Equal(0, obj);
        long* p = &obj;
        // After the move obj is null, so each checked accessor throws E_POINTER (0x80004003)
        // rather than return it.
        foreach (Action check in new Action[] { () => Module1.CheckedElementPointer((IXMLDOMElementPtr*)p), () => Module1.CheckedDocumentPointer((IXMLDOMDocumentPtr*)p), () => Module1.CheckedNodePointer((IXMLDOMNodePtr*)p) })
        {
            Assert.Equal(unchecked((int)0x80004003), Assert.Throws<COMException>(check).HResult);
        }

        long h1 = 0, h2 = 0;
        // 7 is only a non-null handle value. Moving it leaves h1 at 0, and Detach hands back 7
        // while clearing h2.
        Module1.AttachHandle((ATL.CHandle*)&h1, (void*)7);
        Module1.MoveHandle((ATL.CHandle*)&h2, (ATL.CHandle*)&h1);
        Assert.Equal(0, h1);
        Assert.Equal(7, (long)Module1.DetachHandle((ATL.CHandle*)&h2));
        Assert.Equal(0, h2);

        // Five longs give 40 bytes, the size of the CRITICAL_SECTION inside the ATL wrapper on
        // 64-bit Windows; both init and term report 0.
        long* section = stackalloc long[5];
        Assert.Equal(0, Module1.InitCriticalSection((ATL.CComCriticalSection*)section));
        Assert.Equal(0, Module1.TermCriticalSection((ATL.CComCriticalSection*)section));

        // The fake COM object's first word points at a vtable whose slot 2 is the counting
        // Release. The second ReleaseAtlObject finds p null and releases nothing, so the count
        // stays at 1.
        void** vtable = stackalloc void*[3];
        vtable[2] = (delegate* unmanaged<void*, uint>)&Release;
        void* unknown = vtable;
        ATL.CComPtr holder = new ATL.CComPtr { p = &unknown };
        Module1.ReleaseAtlObject(&holder);
        Module1.ReleaseAtlObject(&holder);
        Assert.Equal(1, releases);
        Assert.True(holder.p == null);
    }

    [Fact]
    public void LocalTimeRoundTripAcrossMonthEnd()
    {
        // Both calls read the current Unix time in seconds; the slack of two seconds allows for
        // the clock to tick between reads.
        long now = Module1.Time64(null), got;
        Assert.InRange(Module1.GetTime64(&got) - now, 0, 2);
        Assert.Equal(DateTimeOffset.UtcNow.ToUnixTimeSeconds(), got, 2.0);
        // Day 32 of January 2024 (tm_year counts from 1900) is out of range. MakeTime64 normalizes
        // it in place to February 1, which is day of year 31 and weekday 4, a Thursday.
        tm t = new tm { tm_year = 124, tm_mon = 0, tm_mday = 32, tm_hour = 12, tm_isdst = -1 };
        long when = Module1.MakeTime64(&t);
        Assert.Equal((1, 1, 124, 31, 4), (t.tm_mon, t.tm_mday, t.tm_year, t.tm_yday, t.tm_wday));
        tm back = default;
        // Converting the instant back to local time gives the same normalized fields, tm_isdst
        // included, and making a time from them gives the same instant.
        Assert.Equal(0, Module1.LocalTime64(&back, &when));
        Assert.Equal(t, back);
        Assert.Equal(when, Module1.MakeTime64(&back));
        long bad = -5;
        // A negative time is rejected with 22 (EINVAL), and the output's tm_year is set to -1.
        Assert.Equal(22, Module1.LocalTimeFromTime64(&back, &bad));
        Assert.Equal(-1, back.tm_year);
        // tm_year 2000 is the year 3900, beyond what MakeTime64 accepts, so it returns -1.
        t.tm_year = 2000;
        Assert.Equal(-1, Module1.MakeTime64(&t));
    }

    [Fact]
    public void ModuleStartsAndUnloadsRunningExitCallbacksOnceLastFirst()
    {
        Assert.True(Module1.IsDllInitialized());
        Assert.False(Module1.IsNativeStartupIncomplete());
        ran.Clear();
        Module1._atexit_m(&First);
        Module1._atexit_m(&Second);
        // Unload is signalled twice, and then the exit cleanup runs, yet each callback runs once,
        // in reverse order of registration. Startup then counts as incomplete until StartModule
        // runs again.
        Module1.OnUninitializeEvent(null, EventArgs.Empty);
        Module1.OnUninitializeEvent(null, EventArgs.Empty);
        Module1.RunExitCleanup(null);
        Assert.Equal(new[] { 2, 1 }, ran);
        Assert.True(Module1.IsNativeStartupIncomplete());
        Module1.StartModule();
        Assert.False(Module1.IsNativeStartupIncomplete());
    }

    [Fact]
    public void FailingLoadStepSurfacesAsModuleLoadException()
    {
        ran.Clear();
        Module1._atexit_m(&First);
        int domains = Module1.appDomainCount;
        // Forcing the native state to initializing makes StartModule fail. The failure comes out
        // as ModuleLoadException wrapping an InvalidOperationException, the registered exit
        // callback runs, and appDomainCount is unchanged.
        Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
        try
        {
            var e = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(Module1.StartModule);
            Assert.Contains("initialize the default appdomain", e.Message);
            Assert.IsType<InvalidOperationException>(e.InnerException);
            Assert.Equal(new[] { 1 }, ran);
            Assert.Equal(domains, Module1.appDomainCount);
        }
        finally
        {
            // Restore the state so the other tests see a started module.
            Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
        }
    }
}
