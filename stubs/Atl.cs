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
    internal unsafe struct aej { internal void* p; }   // holds one COM interface pointer
    internal struct aes { }
    internal struct aeu { }
    internal struct aew { }
    internal struct aey { }
    internal struct afa { }
    internal struct afc { }
    internal struct afe { }
    internal struct afg { }
    internal struct afi { }
    internal struct afk { }
    internal struct afm { }
    internal struct afo { }
    internal struct afq { }
    internal struct afs { }
    internal struct afu { }
    internal struct afw { }
    internal struct afy { }
    internal struct aga { }
    internal struct agc { }
    internal struct age { }
    internal struct agg { }
    internal struct agi { }
    internal struct agk { }
}
namespace MSXML2
{
    internal struct IXMLDOMDocument { }
    internal struct IXMLDOMElement { }
    internal struct IXMLDOMNode { }
    internal struct IXMLDOMText { }
}
