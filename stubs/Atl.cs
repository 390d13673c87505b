// Stand-in for the ATL and MSXML types the module holds by pointer; no ATL or COM runs here.
namespace ATL
{
    internal struct CAtlReleaseManagedClassFactories { }
    internal struct CComBSTR { }
    internal struct CComCriticalSection { }
    internal struct CComTypeInfoHolder { internal struct stringdispid { } }
    internal struct CComVariant { }
    internal struct CHandle { }
    internal struct _ATL_SAFE_ALLOCA_IMPL { internal struct im { } }
    /// <summary>
    /// Unlike ATL's CComPtr, this stub takes no reference when copied and releases none when it
    /// goes away; it only stores the pointer.
    /// </summary>
    internal unsafe struct CComPtr { internal void* p; }   // holds one COM interface pointer
    internal struct TraceCategory1 { }
    internal struct TraceCategory2 { }
    internal struct TraceCategory3 { }
    internal struct TraceCategory4 { }
    internal struct TraceCategory5 { }
    internal struct TraceCategory6 { }
    internal struct TraceCategory7 { }
    internal struct TraceCategory8 { }
    internal struct TraceCategory9 { }
    internal struct TraceCategory10 { }
    internal struct TraceCategory11 { }
    internal struct TraceCategory12 { }
    internal struct TraceCategory13 { }
    internal struct TraceCategory14 { }
    internal struct TraceCategory15 { }
    internal struct TraceCategory16 { }
    internal struct TraceCategory17 { }
    internal struct TraceCategory18 { }
    internal struct TraceCategory19 { }
    internal struct TraceCategory20 { }
    internal struct TraceCategory21 { }
    internal struct TraceCategory22 { }
    internal struct TraceCategory23 { }
}
namespace MSXML2
{
    internal struct IXMLDOMDocument { }
    internal struct IXMLDOMElement { }
    internal struct IXMLDOMNode { }
    internal struct IXMLDOMText { }
}
