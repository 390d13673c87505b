using System;

internal partial class Module1
{
    internal static int hdy;
    internal static int heg;
    internal static int heh;
    internal static b.Progress hea;
    internal static b.Progress hec;
    internal static b.Progress hek;
    internal static b.Progress hem;
    internal static bool hed;
    internal static bool hef;
    internal static bool hei;
    internal static bool hej;
    internal static bool hel;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason;

    internal static unsafe void ioo(_bstr_t.Data_t* data) => throw new NotImplementedException("ioo");
    internal static unsafe void ior(_bstr_t.Data_t* data) => throw new NotImplementedException("ior");
    internal static void _com_issue_error(int hr) => throw new NotImplementedException("_com_issue_error");
    internal static unsafe void kdw(ATL.aej* self) => throw new NotImplementedException("kdw");
    internal static void kdk() => throw new NotImplementedException("kdk");
    internal static bool lec() => throw new NotImplementedException("lec");
    internal static bool led() => throw new NotImplementedException("led");
    internal static void leg() => throw new NotImplementedException("leg");
    internal static void lez() => throw new NotImplementedException("lez");
    internal static unsafe void lfg(arn* self, string message) => throw new NotImplementedException("lfg");
}
