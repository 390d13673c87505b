// The std library layouts (x64) that the module's code works on. A struct has fields only where
// the module's own code reads or writes them; every other one is only ever held by pointer.
namespace std
{
    // std::string: a 16-byte buffer or a pointer to the heap, the size, the capacity (small when < 16).
    internal unsafe struct @string { internal fixed sbyte _Buf[16]; internal ulong _Mysize; internal ulong _Myres; }
    // std::wstring, the storage of a path: 8 wide chars or a pointer, small when capacity < 8.
    internal unsafe struct wstring { internal fixed char _Buf[8]; internal ulong _Mysize; internal ulong _Myres; }
    // vectors: first, last, end of storage.
    internal unsafe struct vector_byte { internal void* _Myfirst; internal void* _Mylast; internal void* _Myend; }
    /// <summary>
    /// This has the same first, last, end layout as vector_byte, 24 bytes on x64. The element count
    /// is (_Mylast - _Myfirst) divided by the element size, so 12 bytes of ints hold 3.
    /// </summary>
    internal unsafe struct vector_int { internal void* _Myfirst; internal void* _Mylast; internal void* _Myend; }
    /// <summary>
    /// This layout is shared down through vector_uint. Capacity in elements is (_Myend - _Myfirst)
    /// divided by the element size.
    /// </summary>
    internal unsafe struct vector_sub_match { internal void* _Myfirst; internal void* _Mylast; internal void* _Myend; }
    internal unsafe struct vector_char { internal void* _Myfirst; internal void* _Mylast; internal void* _Myend; }
    internal unsafe struct vector_grp { internal void* _Myfirst; internal void* _Mylast; internal void* _Myend; }
    internal unsafe struct vector_loop_vals { internal void* _Myfirst; internal void* _Mylast; internal void* _Myend; }
    internal unsafe struct vector_uint { internal void* _Myfirst; internal void* _Mylast; internal void* _Myend; }
    // ordered maps: the head node and the size.
    internal unsafe struct tree1 { internal void* _Myhead; internal ulong _Mysize; }
    /// <summary>
    /// This has the same head-and-size layout as tree1: 16 bytes, with the pointer at +0 and the
    /// element count at +8.
    /// </summary>
    internal unsafe struct tree2 { internal void* _Myhead; internal ulong _Mysize; }
    internal unsafe struct tree3 { internal void* _Myhead; internal ulong _Mysize; }
    internal unsafe struct tree4 { internal void* _Myhead; internal ulong _Mysize; }
    internal unsafe struct tree5 { internal void* _Myhead; internal ulong _Mysize; }
    // tree nodes: left, parent, right, color, isnil, then the value at +32.
    internal unsafe struct tree_node1 { internal void* _Left; internal void* _Parent; internal void* _Right; internal sbyte _Color; internal sbyte _Isnil; }
    /// <summary>
    /// The three links take 24 bytes, so _Color is at +24 and _Isnil at +25. Padding to 8 bytes
    /// brings the value to +32.
    /// </summary>
    internal unsafe struct tree_node2 { internal void* _Left; internal void* _Parent; internal void* _Right; internal sbyte _Color; internal sbyte _Isnil; }
    internal unsafe struct tree_node3 { internal void* _Left; internal void* _Parent; internal void* _Right; internal sbyte _Color; internal sbyte _Isnil; }
    internal unsafe struct tree_node4 { internal void* _Left; internal void* _Parent; internal void* _Right; internal sbyte _Color; internal sbyte _Isnil; }
    internal unsafe struct tree_node5 { internal void* _Left; internal void* _Parent; internal void* _Right; internal sbyte _Color; internal sbyte _Isnil; }
    /// <summary>
    /// An empty C# struct still has sizeof 1, so none of these empty types may size an allocation
    /// or step a pointer; only their addresses are passed.
    /// </summary>
    internal struct _Container_base0 { }
    internal struct _Facet_base { }
    internal struct _Generic_error_category { }
    internal struct _Iterator_base0 { }
    internal struct _Loop_vals_t { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Ref_count_base { }
    internal struct _Root_node { }
    internal struct _System_error_category { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct _Exact_args_t { }
    internal struct piecewise_construct_t { }
    internal struct map5 { }
    internal struct map4 { }
    internal struct map3 { }
    internal struct map2 { }
    internal struct map1 { }
    internal struct tree_const_iterator1 { }
    internal struct tree_const_iterator3 { }
    internal struct tree_const_iterator2 { }
    internal struct tree_const_iterator5 { }
    internal struct tree_const_iterator4 { }
    internal struct tree_iterator1 { }
    internal struct tree_iterator2 { }
    internal struct tree_iterator3 { }
    internal struct tree_iterator4 { }
    internal struct tree_iterator5 { }
    internal struct tree_val1 { }
    internal struct tree_val2 { }
    internal struct tree_val3 { }
    internal struct tree_val4 { }
    internal struct tree_val5 { }
    internal struct tree_unchecked_iterator1 { }
    internal struct tree_unchecked_iterator3 { }
    internal struct tree_unchecked_iterator2 { }
    internal struct tree_unchecked_iterator5 { }
    internal struct tree_unchecked_iterator4 { }
    internal struct node_allocator1 { }
    internal struct less_string { }
    internal struct node_allocator2 { }
    internal struct key_compare2 { }
    internal struct node_allocator3 { }
    internal struct key_compare3 { }
    internal struct node_allocator4 { }
    internal struct node_allocator5 { }
    internal struct key_compare_pair1 { }
    internal struct key_compare_pair2 { }
    internal struct key_compare_pair3 { }
    internal struct key_compare_pair4 { }
    internal struct key_compare_pair5 { }
    internal struct aos { }
    internal struct aot { }
    internal struct aou { }
    internal struct aov { }
    internal struct aow { }
    internal struct tree_value4 { }
    internal struct tree_value2 { }
    internal struct tree_value1 { }
    internal struct tuple_string { }
    internal struct tuple_int { }
    internal struct tree_value5 { }
    internal struct tree_value3 { }
    internal struct apo { }
    internal struct app { }
    internal struct dm { }
    internal struct dz { }
    internal struct ef { }
    internal struct allocator_wchar { }
    internal struct allocator_char { }
    internal struct ej { }
    internal struct ek { }
    internal struct string_const_iterator { }
    internal struct string_iterator { }
    internal struct kr { }
    internal struct shared_ptr_dir_enum_impl { }
    internal struct ptr_base_dir_enum_impl { }
    internal struct lk { }
    internal struct facet_holder { }
    internal struct ok { }
    internal struct ol { }
    internal struct rf { }
    internal struct rg { }
    internal struct rh { }
    internal struct ri { }
    internal struct allocator_byte { }
    internal struct ro { }
    internal struct rp { }
    internal struct rs { }
    internal struct vector_int_iterator { }
    internal struct bit_iterator_base { }
    internal struct tf { }
    internal struct bit_iterator { }
    internal struct regex_traits { }
    internal struct tu { }
    internal struct tw { }
    internal struct sub_match { }
    internal struct root_node_holder { }
    internal struct ub { }
    internal struct uj { }
    internal struct allocator_int { }
    internal struct allocator_sub_match { }
    internal struct vj { }
    internal struct vr { }
    internal struct vw { }
    internal struct vector_sub_match_holder { }
    internal struct wf { }
    internal struct wh { }
    internal struct allocator_grp { }
    internal struct allocator_loop_vals { }
    internal struct wl { }
    internal struct allocator_uint { }
    internal struct wp { }
    internal struct xd { }
    internal struct xg { }
    internal struct xh { }
    internal struct xi { }
    internal struct vector_int_holder { }
    internal struct xy { }
    /// <summary>
    /// The nested types give the names string_val._Bxty and regex_matcher._Grp_t, and both are
    /// empty.
    /// </summary>
    internal struct string_val { internal struct _Bxty { } }
    internal struct regex_matcher { internal struct _Grp_t { } }
    /// <summary>
    /// With no named members, any _Node_flags value is a cast number.
    /// </summary>
    internal enum _Node_flags { }
}
namespace std.filesystem
{
    internal struct path { }
    internal struct file_status { }
    internal struct directory_entry { }
    internal struct directory_iterator { }
    internal struct _Find_file_handle { }
    /// <summary>
    /// _Path is a full wstring value of 32 bytes, so _Dir sits at +32. _Creator holds only a
    /// pointer to a path, beside its find data.
    /// </summary>
    internal unsafe struct _Dir_enum_impl { internal std.wstring _Path; internal long _Dir; internal struct _Creator { internal std.wstring* _Path; internal __std_fs_find_data _Find_data; } }
    /// <summary>
    /// file_type and directory_options name no members either, so their values only pass through as
    /// numbers.
    /// </summary>
    internal enum file_type { }
    internal enum directory_options { }
}
namespace std.regex_constants
{
    /// <summary>
    /// A value of syntax_option_type or match_flag_type is a number cast in, with no named flag to
    /// test against.
    /// </summary>
    internal enum syntax_option_type { }
    internal enum match_flag_type { }
    /// <summary>
    /// With no named members, ThrowRegexError reports the value as a bare int.
    /// </summary>
    internal enum error_type { }
}
namespace ad { internal struct __clr_placement_new_t { } }
namespace ae { internal struct __clr_placement_new_t { } }
namespace af { internal struct __clr_placement_new_t { } }
namespace ah { internal struct __clr_placement_new_t { } }
namespace ai { internal struct __clr_placement_new_t { } }
namespace aj { internal struct __clr_placement_new_t { } }
namespace ak { internal struct __clr_placement_new_t { } }
namespace al { internal struct __clr_placement_new_t { } }
namespace am { internal struct __clr_placement_new_t { } }
namespace an { internal struct __clr_placement_new_t { } }
namespace ap { internal struct __clr_placement_new_t { } }
namespace g { internal struct __clr_placement_new_t { } }
namespace k { internal struct __clr_placement_new_t { } }
namespace o { internal struct __clr_placement_new_t { } }
namespace r { internal struct __clr_placement_new_t { } }
namespace u { internal struct __clr_placement_new_t { } }
namespace y { internal struct __clr_placement_new_t { } }

// The module's own types.
// CSGString, the module's string: its text, in memory of the module, or null when empty.
internal unsafe struct CSGString { internal sbyte* m_pszText; }
/// <summary>
/// Three ushorts make 6 bytes: day, month and year as plain numbers, read by GetDay, GetMonth and
/// GetYear.
/// </summary>
internal struct CFinancialDate
{
    internal ushort m_nDay;
    internal ushort m_nMonth;
    internal ushort m_nYear;
    /// <summary>
    /// January is 1, so m_nMonth casts straight to eMonths, as GetMonthEnd does. A month of 0 or
    /// above 12 names no member.
    /// </summary>
    internal enum eMonths { January = 1, February, March, April, May, June, July, August, September, October, November, December }
}
/// <summary>
/// Its one member, Windows10, has the value 0.
/// </summary>
internal enum CLOSType { Windows10 }
// fixed char arrays: a path of MAX_PATH (260) and a short field of 20.
internal struct char_array_260 { }
internal struct char_array_20 { }
internal struct LEDGERBARMAP { }
// the std compressed pairs: a vector's or a tree's allocator beside its storage.
internal struct CharVectorPair { }
internal struct IntVectorPair { }
internal struct GrpVectorPair { }
internal struct LoopValsVectorPair { }
internal struct TreePair1 { }
internal struct TreePair5 { }
internal struct TreePair4 { }
internal struct TreePair3 { }
internal struct TreePair2 { }
internal struct ByteSpan { }
internal struct ArenaSlot { }
internal struct AlignmentInfo { }
internal struct AllocationInfo { }
internal struct ChunkInfo { }
internal struct HandleRef { }
internal struct WPFMessageBox { }
/// <summary>
/// SetErrorMessage reads the first 8 bytes behind a gcroot_String* as a GCHandle value, so the real
/// object is at least pointer-sized although this struct is empty.
/// </summary>
internal struct gcroot_String { }
// _com_ptr_t holders of the XML document, element, text and node.
internal struct IXMLDOMDocumentPtr { }
internal struct IXMLDOMElementPtr { }
internal struct IXMLDOMTextPtr { }
internal struct IXMLDOMNodePtr { }
namespace Sage.Security
{
    internal struct MD5Hash { }
    internal struct StringCipherWrapper { }
}
namespace Sage.SBD.Utils
{
    internal struct WaitDialogWrapper { }
    internal struct SagePayBrowserWrapper { }
}
namespace Sage.SBD.GridExport
{
    /// <summary>
    /// DestroyGridExportSink takes its address and does nothing with it.
    /// </summary>
    internal struct CGridExportSink { }
    internal struct CGridExporter { }
    internal struct tagPRINTITEM { }
    internal enum CellAlignment { }
}
namespace Sage.ManagedCpp.Utils
{
    /// <summary>
    /// ConstructLocalAssemblyResolver and DestroyLocalAssemblyResolver never read through self. The
    /// shared state is resolverCount, so each construction must be matched by exactly one
    /// destruction.
    /// </summary>
    internal struct LocalAssemblyResolver { }
}
namespace SBD.Line50.Utils
{
    internal struct CBCompanyPathSettings { }
    internal struct INIToRegistryUtils { }
    internal struct MSXMLUtils { }
}
