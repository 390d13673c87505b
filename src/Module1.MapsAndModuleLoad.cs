/*
 * Provides the small unsafe helpers behind five tree-based maps, three modal message-window
 * helpers, and the module load and unload bookkeeping. For each of five node kinds there is a
 * count limit, a size guard, a fixed-size delete, pointer exchange and slot copy, and an allocate
 * path that reinterprets the tree header as its allocator. The node size used to compute
 * allocation bytes must match the size passed to @delete. Tuple and argument holders store one
 * pointer in their first slot so that the matching getters can read it back. The load half keeps
 * shared static flags and counters. Each startup step records an error message before it does its
 * work, and unload runs through an interlocked latch and a domain counter so that only the last
 * domain tears the runtime down.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;
using System.Threading;
using SBD.Line50.Utils;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns a fixed upper bound on how many node1 elements may be requested, without reading the
    /// allocator pointer. GetNodeAllocator1AllocationSize checks against the same constant, so the
    /// two must change together.
    /// </summary>
    internal static unsafe ulong GetNodeAllocator1MaxCount(std.node_allocator1* allocator)
    {
        return 192153584101141162UL;
    }

    /// <summary>
    /// Same kind of fixed limit for node2 and checked by GetNodeAllocator2AllocationSize. The
    /// pointer argument is not read.
    /// </summary>
    internal static unsafe ulong GetNodeAllocator2MaxCount(std.node_allocator2* allocator)
    {
        return 256204778801521550UL;
    }

    /// <summary>
    /// Fixed limit for node3, matching the constant in GetNodeAllocator3AllocationSize.
    /// </summary>
    internal static unsafe ulong GetNodeAllocator3MaxCount(std.node_allocator3* allocator)
    {
        return 329406144173384850UL;
    }

    /// <summary>
    /// Node4 reports the same constant as node2, and both kinds are deleted with 72 bytes per node.
    /// </summary>
    internal static unsafe ulong GetNodeAllocator4MaxCount(std.node_allocator4* allocator)
    {
        return 256204778801521550UL;
    }

    /// <summary>
    /// Fixed limit for node5, matching the constant in GetNodeAllocator5AllocationSize.
    /// </summary>
    internal static unsafe ulong GetNodeAllocator5MaxCount(std.node_allocator5* allocator)
    {
        return 230584300921369395UL;
    }

    /// <summary>
    /// Reads the LEDGERBARMAP pointer stored in the slot that _It points to. _It must be non-null
    /// and point at a live slot.
    /// </summary>
    internal static unsafe LEDGERBARMAP* DereferenceLedgerBarMap(LEDGERBARMAP** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Identity pass-through that hands back its argument unchanged, with no copy and no null
    /// check. The many Return... helpers below behave the same way.
    /// </summary>
    internal static unsafe std.@string* ReturnStringPointer(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value4* ReturnTreeValue4Pointer(std.tree_value4* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value2* ReturnTreeValue2Pointer(std.tree_value2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value1* ReturnTreeValue1Pointer(std.tree_value1* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.@string* ReturnStringPointerCopy(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** ReturnSBytePointerPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Loads the byte _Val points to and searches the range from _First up to _Last for it through
    /// FindByteTrivial. The result is whatever pointer that scan returns.
    /// </summary>
    internal static unsafe sbyte* FindSByteValue(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        sbyte value = *_Val;
        if (sbyte.MinValue > value || value > sbyte.MaxValue)
        {
            return _Last;
        }

        return FindByteTrivial(_First, _Last, value);
    }

    /// <summary>
    /// Writes the raw character pointer held in *_UIt into the first pointer-sized field of the
    /// iterator, so the iterator then refers to the same character. No bounds are checked.
    /// </summary>
    internal static unsafe void CopyPointerValue(std.string_const_iterator* _It, sbyte** _UIt)
    {
        *(sbyte**)_It = *_UIt;
    }

    internal static unsafe std.@string* ForwardStringPointer(std.@string* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores _This_arg as the tuple's first and only slot. GetStringFromTuple reads that slot
    /// back, so the tuple refers to the caller's string rather than holding its own copy.
    /// </summary>
    internal static unsafe std.tuple_string* InitTupleFromString(std.tuple_string* self, std.@string* _This_arg)
    {
        *(std.@string**)self = _This_arg;
        return self;
    }

    internal static unsafe std.dm* ReturnDmPointer(std.dm* self)
    {
        return self;
    }

    internal static unsafe std.node_allocator1* ReturnNodeAllocator1Pointer(std.node_allocator1* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Puts the new node pointer in place and returns the old one. For example, if *_Val holds A
    /// and *_New_val holds B, afterwards *_Val holds B, A is returned, and *_New_val still holds B.
    /// </summary>
    internal static unsafe std.tree_node1* ExchangeTreeNode1Pointer(std.tree_node1** _Val, std.tree_node1** _New_val)
    {
        std.tree_node1* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    /// <summary>
    /// Frees one node with the 96-byte size that GetNodeAllocator1AllocationSize charges per node.
    /// The allocator argument is not read, and the two sizes must stay equal.
    /// </summary>
    internal static unsafe void DeallocateTreeNode1(std.node_allocator1* _Al, std.tree_node1* _Ptr)
    {
        @delete(_Ptr, 96UL);
    }

    /// <summary>
    /// Stores the int pointer in the tuple's first slot, which GetIntFromTuple reads back. The int
    /// itself is not copied.
    /// </summary>
    internal static unsafe std.tuple_int* InitTupleFromInt(std.tuple_int* self, int* _Val)
    {
        *(int**)self = _Val;
        return self;
    }

    internal static unsafe std.node_allocator2* ReturnNodeAllocator2Pointer(std.node_allocator2* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as ExchangeTreeNode1Pointer, for node2 pointers.
    /// </summary>
    internal static unsafe std.tree_node2* ExchangeTreeNode2Pointer(std.tree_node2** _Val, std.tree_node2** _New_val)
    {
        std.tree_node2* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    /// <summary>
    /// Frees one node2 with 72 bytes, the per-node size used by GetNodeAllocator2AllocationSize.
    /// </summary>
    internal static unsafe void DeallocateTreeNode2(std.node_allocator2* _Al, std.tree_node2* _Ptr)
    {
        @delete(_Ptr, 72UL);
    }

    internal static unsafe std.node_allocator3* ReturnNodeAllocator3Pointer(std.node_allocator3* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_node3* ExchangeTreeNode3Pointer(std.tree_node3** _Val, std.tree_node3** _New_val)
    {
        std.tree_node3* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    /// <summary>
    /// Frees one node3 with 56 bytes, the per-node size used by GetNodeAllocator3AllocationSize.
    /// </summary>
    internal static unsafe void DeallocateTreeNode3(std.node_allocator3* _Al, std.tree_node3* _Ptr)
    {
        @delete(_Ptr, 56UL);
    }

    internal static unsafe std.node_allocator4* ReturnNodeAllocator4Pointer(std.node_allocator4* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_node4* ExchangeTreeNode4Pointer(std.tree_node4** _Val, std.tree_node4** _New_val)
    {
        std.tree_node4* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    /// <summary>
    /// Frees one node4 with 72 bytes, the same size used for node2.
    /// </summary>
    internal static unsafe void DeallocateTreeNode4(std.node_allocator4* _Al, std.tree_node4* _Ptr)
    {
        @delete(_Ptr, 72UL);
    }

    internal static unsafe std.node_allocator5* ReturnNodeAllocator5Pointer(std.node_allocator5* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_node5* ExchangeTreeNode5Pointer(std.tree_node5** _Val, std.tree_node5** _New_val)
    {
        std.tree_node5* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    internal static unsafe void DeallocateTreeNode5(std.node_allocator5* _Al, std.tree_node5* _Ptr)
    {
        // Frees one node5 with 80 bytes, the per-node size used by
        // GetNodeAllocator5AllocationSize.
        @delete(_Ptr, 80UL);
    }

    internal static unsafe std.less_string* ReturnLessStringPointer(std.less_string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Zero_then_variadic_args_t* ReturnZeroThenVariadicArgs(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.key_compare2* ReturnKeyCompare2Pointer(std.key_compare2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.key_compare3* ReturnKeyCompare3Pointer(std.key_compare3* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the node pointer from source into _Obj while source keeps its value. Both slots then
    /// refer to the same node, so only one of them may be used to free it.
    /// </summary>
    internal static unsafe void AssignTreeNode1PointerSlot(std.tree_node1** _Obj, std.tree_node1** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignTreeNode2PointerSlot(std.tree_node2** _Obj, std.tree_node2** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignTreeNode3PointerSlot(std.tree_node3** _Obj, std.tree_node3** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignTreeNode4PointerSlot(std.tree_node4** _Obj, std.tree_node4** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignTreeNode5PointerSlot(std.tree_node5** _Obj, std.tree_node5** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void DestroyTreeNode5Slot(std.tree_node5** _Obj)
    {
    }

    internal static unsafe std.tree_value5* ReturnTreeValue5Pointer(std.tree_value5* _Val) => _Val;

    /// <summary>
    /// Builds an empty value at _Ptr by calling ConstructEmptyValue with a zero second argument.
    /// The allocator argument is ignored.
    /// </summary>
    internal static unsafe void ConstructTreeValue5(std.node_allocator5* unused, std.tree_value5* _Ptr) => ConstructEmptyValue(_Ptr, 0U);

    /// <summary>
    /// Works like ExchangeTreeNode5Pointer, but takes the replacement as an untyped pointer and
    /// casts it to a node5 pointer without any check.
    /// </summary>
    internal static unsafe std.tree_node5* ExchangeTreeNode5FromVoid(std.tree_node5** _Val, void** _New_val)
    {
        std.tree_node5* _Result = *_Val;
        *_Val = (std.tree_node5*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyTreeNode4Slot(std.tree_node4** _Obj)
    {
    }

    internal static unsafe std.tree_value4* ReturnTreeValue4PointerCopy(std.tree_value4* _Val) => _Val;

    internal static unsafe std.tree_node4* ExchangeTreeNode4FromVoid(std.tree_node4** _Val, void** _New_val)
    {
        std.tree_node4* _Result = *_Val;
        *_Val = (std.tree_node4*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyTreeNode3Slot(std.tree_node3** _Obj)
    {
    }

    internal static unsafe std.tree_value3* ReturnTreeValue3Pointer(std.tree_value3* _Val) => _Val;

    internal static unsafe std.tree_node3* ExchangeTreeNode3FromVoid(std.tree_node3** _Val, void** _New_val)
    {
        std.tree_node3* _Result = *_Val;
        *_Val = (std.tree_node3*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyTreeNode2Slot(std.tree_node2** _Obj)
    {
    }

    internal static unsafe std.tree_value2* ReturnTreeValue2PointerCopy(std.tree_value2* _Val) => _Val;

    internal static unsafe std.tree_node2* ExchangeTreeNode2FromVoid(std.tree_node2** _Val, void** _New_val)
    {
        std.tree_node2* _Result = *_Val;
        *_Val = (std.tree_node2*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyTreeNode1Slot(std.tree_node1** _Obj)
    {
    }

    internal static unsafe std.tree_value1* ReturnTreeValue1PointerCopy(std.tree_value1* _Val) => _Val;

    internal static unsafe std.tree_node1* ExchangeTreeNode1FromVoid(std.tree_node1** _Val, void** _New_val)
    {
        std.tree_node1* _Result = *_Val;
        *_Val = (std.tree_node1*)*_New_val;
        return _Result;
    }

    internal static unsafe std.tree_val1* ReturnTreeVal1Pointer(std.tree_val1* _Val) => _Val;

    /// <summary>
    /// Converts a node count into bytes at 96 per node. Counts above the limit reported by
    /// GetNodeAllocator1MaxCount go to ThrowBadArrayNewLength before the multiply. For example, 3
    /// nodes give 288 bytes, and 0 gives 0.
    /// </summary>
    internal static ulong GetNodeAllocator1AllocationSize(ulong _Count)
    {
        if (_Count > 192153584101141162UL) ThrowBadArrayNewLength();

        return _Count * 96UL;
    }

    internal static unsafe std.tree_val2* ReturnTreeVal2Pointer(std.tree_val2* _Val) => _Val;

    /// <summary>
    /// Same guard and multiply for node2 at 72 bytes per node. For example, 10 nodes give 720
    /// bytes.
    /// </summary>
    internal static ulong GetNodeAllocator2AllocationSize(ulong _Count)
    {
        if (_Count > 256204778801521550UL) ThrowBadArrayNewLength();

        return _Count * 72UL;
    }

    internal static unsafe std.tree_val3* ReturnTreeVal3Pointer(std.tree_val3* _Val) => _Val;

    /// <summary>
    /// Same guard and multiply for node3 at 56 bytes per node. For example, 4 nodes give 224 bytes.
    /// </summary>
    internal static ulong GetNodeAllocator3AllocationSize(ulong _Count)
    {
        if (_Count > 329406144173384850UL) ThrowBadArrayNewLength();

        return _Count * 56UL;
    }

    internal static unsafe std.tree_val4* ReturnTreeVal4Pointer(std.tree_val4* _Val) => _Val;

    internal static unsafe std.tree_val5* ReturnTreeVal5Pointer(std.tree_val5* _Val) => _Val;

    /// <summary>
    /// Same guard and multiply for node5 at 80 bytes per node. For example, 5 nodes give 400 bytes.
    /// </summary>
    internal static ulong GetNodeAllocator5AllocationSize(ulong _Count)
    {
        if (_Count > 230584300921369395UL) ThrowBadArrayNewLength();

        return _Count * 80UL;
    }

    /// <summary>
    /// Treats the start of a value1 as a string, so the value's key string must sit at offset zero.
    /// The value4 cast below relies on the same layout.
    /// </summary>
    internal static unsafe std.@string* CastTreeValue1ToString(std.tree_value1* _Val) => (std.@string*)_Val;

    /// <summary>
    /// Treats the start of a value2 as an int, so the int key must sit at offset zero.
    /// </summary>
    internal static unsafe int* CastTreeValue2ToIntPointer(std.tree_value2* _Val) => (int*)_Val;

    internal static unsafe std.@string* CastTreeValue4ToString(std.tree_value4* _Val) => (std.@string*)_Val;

    internal static unsafe std.node_allocator1* ReturnNodeAllocator1PointerCopy(std.node_allocator1* self) => self;

    /// <summary>
    /// Orders int keys with a strict less-than, without reading the comparator object. For 3 and 3
    /// it returns false in both orders, which is how two equal keys are recognised as the same key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIntLessThanKeyCompare2(std.key_compare2* self, int* _Left, int* _Right) => *_Left < *_Right;

    internal static unsafe std.node_allocator2* ReturnNodeAllocator2PointerCopy(std.node_allocator2* self) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIntLessThanKeyCompare3(std.key_compare3* self, int* _Left, int* _Right) => *_Left < *_Right;

    internal static unsafe std.node_allocator3* ReturnNodeAllocator3PointerCopy(std.node_allocator3* self) => self;

    internal static unsafe std.node_allocator4* ReturnNodeAllocator4PointerCopy(std.node_allocator4* self) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareLessString(std.less_string* self, std.@string* _Left, std.@string* _Right) => IsStringLessThan(_Left, _Right);

    internal static unsafe std.node_allocator5* ReturnNodeAllocator5PointerCopy(std.node_allocator5* self) => self;

    internal static unsafe void ClearLedgerBarMapRange(LEDGERBARMAP** _First, LEDGERBARMAP** _Last)
    {
    }

    internal static unsafe std.tree_value4* ReturnTreeValue4PointerAgain(std.tree_value4* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_iterator4* ReturnTreeIterator4Pointer(std.tree_iterator4* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* ReturnBoolPointer(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value2* ReturnTreeValue2PointerAgain(std.tree_value2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_iterator2* ReturnTreeIterator2Pointer(std.tree_iterator2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value1* ReturnTreeValue1PointerAgain(std.tree_value1* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_iterator1* ReturnTreeIterator1Pointer(std.tree_iterator1* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSByteValueValid(sbyte* _Val)
    {
        return sbyte.MinValue <= *_Val && *_Val <= sbyte.MaxValue;
    }

    /// <summary>
    /// Reinterprets the sbyte as a byte so that the native scan compares raw bit patterns. For
    /// example, -1 becomes 255, so a search for -1 finds bytes holding 0xFF.
    /// </summary>
    internal static unsafe sbyte* FindByteTrivial(sbyte* _First, sbyte* _Last, sbyte _Val)
    {
        return (sbyte*)__std_find_trivial_1(_First, _Last, (byte)_Val);
    }

    internal static unsafe std.@string* CastTreeValue1ToStringPointer(std.tree_value1* _Val) => (std.@string*)_Val;

    /// <summary>
    /// Returns true only when Compare returns a negative value, so two equal strings are not less
    /// than each other in either order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringLessThan(std.@string* _Left, std.@string* _Right) => Compare(_Left, _Right) < 0;

    internal static unsafe std.tree_node1** ReturnTreeNode1PointerPointer(std.tree_node1** _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* ReturnBoolPointerAgain(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tuple_string* InitTupleFromStringArg(std.tuple_string* self, std.@string* _This_arg)
    {
        *(std.@string**)self = _This_arg;
        return self;
    }

    internal static unsafe std.piecewise_construct_t* ReturnPiecewiseConstructTag(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tuple_string* ReturnStringTuplePointer(std.tuple_string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dm* ReturnDmPointerAgain(std.dm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyTreeNode1PointerSlot(std.tree_node1** _Obj, std.tree_node1** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.tree_node1** ReturnTreeNode1PointerPointerAgain(std.tree_node1** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.less_string* ReturnLessStringPointerAgain(std.less_string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._One_then_variadic_args_t* ReturnOneThenVariadicArgs(std._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same offset-zero int view as CastTreeValue2ToIntPointer.
    /// </summary>
    internal static unsafe int* ReinterpretTreeValue2AsInt(std.tree_value2* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.tree_node2** ReturnTreeNode2PointerPointer(std.tree_node2** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tuple_int* InitTupleFromIntArg(std.tuple_int* self, int* _This_arg)
    {
        *(int**)self = _This_arg;
        return self;
    }

    internal static unsafe std.tuple_int* ReturnIntTuplePointer(std.tuple_int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyTreeNode2PointerSlot(std.tree_node2** _Obj, std.tree_node2** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.tree_node2** ReturnTreeNode2PointerPointerAgain(std.tree_node2** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.key_compare2* ReturnKeyCompare2PointerAgain(std.key_compare2* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Treats the start of a value3 as an int key at offset zero.
    /// </summary>
    internal static unsafe int* CastTreeValue3ToIntPointer(std.tree_value3* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.tree_node3** ReturnTreeNode3PointerPointer(std.tree_node3** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyTreeNode3PointerSlot(std.tree_node3** _Obj, std.tree_node3** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.tree_node3** ReturnTreeNode3PointerPointerAgain(std.tree_node3** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.key_compare3* ReturnKeyCompare3PointerAgain(std.key_compare3* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.@string* CastTreeValue4ToStringPointer(std.tree_value4* _Val)
    {
        return (std.@string*)_Val;
    }

    internal static unsafe std.tree_node4** ReturnTreeNode4PointerPointer(std.tree_node4** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyTreeNode4PointerSlot(std.tree_node4** _Obj, std.tree_node4** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.tree_node4** ReturnTreeNode4PointerPointerAgain(std.tree_node4** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Treats the start of a value5 as a string at offset zero.
    /// </summary>
    internal static unsafe std.@string* CastTreeValue5ToStringPointer(std.tree_value5* _Val)
    {
        return (std.@string*)_Val;
    }

    internal static unsafe std.tree_node5** ReturnTreeNode5PointerPointer(std.tree_node5** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyTreeNode5PointerSlot(std.tree_node5** _Obj, std.tree_node5** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.tree_node5** ReturnTreeNode5PointerPointerAgain(std.tree_node5** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the first 8 bytes of the tree as a proxy value and passes the tree pointer itself as
    /// the node allocator. The tree's layout must therefore begin with that 8-byte field and be
    /// usable as node_allocator1. AllocateNode receives _Val for the new node's contents.
    /// </summary>
    internal static unsafe std.tree_node1* AllocateTreeNode1(std.tree1* self, std.tree_value1* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator1*)self, _Proxy, _Val);
    }

    /// <summary>
    /// Same header read and allocator reinterpretation for node2.
    /// </summary>
    internal static unsafe std.tree_node2* AllocateTreeNode2(std.tree2* self, std.tree_value2* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator2*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node3* AllocateTreeNode3(std.tree3* self, std.tree_value3* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator3*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node4* AllocateTreeNode4(std.tree4* self, std.tree_value4* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator4*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node5* AllocateTreeNode5(std.tree5* self, std.tree_value5* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator5*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node1** ReturnTreeNode1PointerPointerThird(std.tree_node1** _Val)
    {
        return _Val;
    }

    internal static unsafe std.tree_node2** ReturnTreeNode2PointerPointerThird(std.tree_node2** _Val)
    {
        return _Val;
    }

    internal static unsafe std.tree_node3** ReturnTreeNode3PointerPointerThird(std.tree_node3** _Val)
    {
        return _Val;
    }

    internal static unsafe std.tree_node4** ReturnTreeNode4PointerPointerThird(std.tree_node4** _Val)
    {
        return _Val;
    }

    internal static unsafe std.tree_node5** ReturnTreeNode5PointerPointerThird(std.tree_node5** _Val)
    {
        return _Val;
    }

    internal static unsafe std.tree_node4** ReturnTreeNode4PointerPointerFourth(std.tree_node4** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_node2** ReturnTreeNode2PointerPointerFourth(std.tree_node2** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Constructs the pair at _Ptr from source through ConstructPair. The allocator argument is
    /// unused.
    /// </summary>
    internal static unsafe void ConstructTreeValue2(std.node_allocator2* unused, std.tree_value2* _Ptr, std.tree_value2* source)
    {
        ConstructPair(_Ptr, source);
    }

    internal static unsafe std.tree_node1** ReturnTreeNode1PointerPointerFourth(std.tree_node1** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructTreeValue1(std.node_allocator1* unused, std.tree_value1* _Ptr, std.tree_value1* source)
    {
        ConstructPair(_Ptr, source);
    }

    /// <summary>
    /// Same single-slot store as InitTupleFromString. The _Exact_args_t tag only selects this
    /// overload.
    /// </summary>
    internal static unsafe std.tuple_string* InitTupleFromStringExact(std.tuple_string* self, std._Exact_args_t unused, std.@string* _This_arg)
    {
        *(std.@string**)self = _This_arg;
        return self;
    }

    internal static unsafe std.tuple_int* InitTupleFromIntExact(std.tuple_int* self, std._Exact_args_t unused, int* _This_arg)
    {
        *(int**)self = _This_arg;
        return self;
    }

    internal static unsafe std.tree_node3** ReturnTreeNode3PointerPointerFourth(std.tree_node3** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_node5** ReturnTreeNode5PointerPointerFourth(std.tree_node5** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Has the same body as AllocateTreeNode1 and makes the identical AllocateNode call, so the two
    /// are interchangeable.
    /// </summary>
    internal static unsafe std.tree_node1* AllocateTreeNode1Alt(std.tree1* self, std.tree_value1* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator1*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node2* AllocateTreeNode2Alt(std.tree2* self, std.tree_value2* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator2*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node3* AllocateTreeNode3Alt(std.tree3* self, std.tree_value3* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator3*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node4* AllocateTreeNode4Alt(std.tree4* self, std.tree_value4* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator4*)self, _Proxy, _Val);
    }

    internal static unsafe std.tree_node5* AllocateTreeNode5Alt(std.tree5* self, std.tree_value5* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.node_allocator5*)self, _Proxy, _Val);
    }

    /// <summary>
    /// Returns self unchanged. The tag only serves to choose this overload.
    /// </summary>
    internal static unsafe std.dm* ReturnDmPointerExact(std.dm* self, std._Exact_args_t unused)
    {
        return self;
    }

    /// <summary>
    /// Stores the string pointer in the holder's first slot, the same layout that
    /// GetStringFromTuple reads for string tuples.
    /// </summary>
    internal static unsafe std.apo* InitApoFromString(std.apo* self, std.@string* _Arg)
    {
        *(std.@string**)self = _Arg;
        return self;
    }

    /// <summary>
    /// Reads back the pointer stored by the string tuple initializers. It returns the caller's
    /// original string, not a copy.
    /// </summary>
    internal static unsafe std.@string* GetStringFromTuple(std.tuple_string* _Tuple)
    {
        return *(std.@string**)_Tuple;
    }

    /// <summary>
    /// Stores the int pointer in the holder's first slot.
    /// </summary>
    internal static unsafe std.app* InitAppFromInt(std.app* self, int* _Arg)
    {
        *(int**)self = _Arg;
        return self;
    }

    /// <summary>
    /// Reads back the int pointer stored by the int tuple initializers.
    /// </summary>
    internal static unsafe int* GetIntFromTuple(std.tuple_int* _Tuple)
    {
        return *(int**)_Tuple;
    }

    internal static unsafe std.tree_value1* ReturnTreeValue1PointerThird(std.tree_value1* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value2* ReturnTreeValue2PointerThird(std.tree_value2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value3* ReturnTreeValue3PointerThird(std.tree_value3* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value4* ReturnTreeValue4PointerThird(std.tree_value4* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tree_value5* ReturnTreeValue5PointerThird(std.tree_value5* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tuple_string* ReturnStringTuplePointerThird(std.tuple_string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tuple_int* ReturnIntTuplePointerThird(std.tuple_int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Placement form that returns _Where without allocating, so the caller constructs in memory it
    /// already owns. The size and tag are ignored.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, al.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Builds a LocalAssemblyResolver in place at the wrapper's own address, so the wrapper must be
    /// laid out as that resolver. Pair each call with ReleaseStringCipherWrapper, which destroys
    /// the same object.
    /// </summary>
    internal static unsafe Sage.Security.StringCipherWrapper* InitializeStringCipherWrapper(Sage.Security.StringCipherWrapper* self)
    {
        ConstructLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
        return self;
    }

    /// <summary>
    /// Destroys the resolver built by InitializeStringCipherWrapper. It must run once per
    /// initialization, after it.
    /// </summary>
    internal static unsafe void ReleaseStringCipherWrapper(Sage.Security.StringCipherWrapper* self)
    {
        DestroyLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
    }

    /// <summary>
    /// Matching placement delete, which does nothing because placement new allocated nothing.
    /// </summary>
    internal static unsafe void @delete(void* ptr, void* size, y.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, y.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same in-place resolver construction, for the wait-dialog wrapper. It is paired with
    /// ReleaseWaitDialogWrapper.
    /// </summary>
    internal static unsafe Sage.SBD.Utils.WaitDialogWrapper* InitializeWaitDialogWrapper(Sage.SBD.Utils.WaitDialogWrapper* self)
    {
        ConstructLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
        return self;
    }

    internal static unsafe void ReleaseWaitDialogWrapper(Sage.SBD.Utils.WaitDialogWrapper* self)
    {
        DestroyLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
    }

    internal static unsafe void @delete(void* ptr, void* size, am.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, am.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same in-place resolver construction, for the company-path settings. It is paired with
    /// ReleaseCompanyPathSettings.
    /// </summary>
    internal static unsafe SBD.Line50.Utils.CBCompanyPathSettings* InitializeCompanyPathSettings(SBD.Line50.Utils.CBCompanyPathSettings* self)
    {
        ConstructLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
        return self;
    }

    internal static unsafe void ReleaseCompanyPathSettings(SBD.Line50.Utils.CBCompanyPathSettings* self)
    {
        DestroyLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
    }

    /// <summary>
    /// Forwards to the five-argument BuildCompanyPath with 34 as the extra last argument and
    /// returns that call's result. sPath receives whatever the overload writes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BuildCompanyPath(SBD.Line50.Utils.CBCompanyPathSettings* self, CSGString* sPath, int pathType, [MarshalAs(UnmanagedType.U1)] bool wantSlash)
    {
        return BuildCompanyPath(self, sPath, pathType, wantSlash, 34);
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ae.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same in-place resolver construction, for the browser wrapper. It is paired with
    /// ReleaseSagePayBrowser.
    /// </summary>
    internal static unsafe Sage.SBD.Utils.SagePayBrowserWrapper* InitializeSagePayBrowser(Sage.SBD.Utils.SagePayBrowserWrapper* self)
    {
        ConstructLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
        return self;
    }

    internal static unsafe void ReleaseSagePayBrowser(Sage.SBD.Utils.SagePayBrowserWrapper* self)
    {
        DestroyLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
    }

    internal static unsafe void @delete(void* ptr, void* size, af.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, af.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ak.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns self and never reads source, so nothing is copied from source.
    /// </summary>
    internal static unsafe WPFMessageBox* ReturnWpfMessageBox(WPFMessageBox* self, WPFMessageBox* source)
    {
        return self;
    }

    internal static unsafe WPFMessageBox* ReturnWpfMessageBoxCopy(WPFMessageBox* self, WPFMessageBox* source)
    {
        return self;
    }

    /// <summary>
    /// Converts the four native strings to managed ones and builds an OK-only window with an
    /// information icon and hyperlink text and number. It shows the window modally with hWnd as
    /// owner, and the call blocks until the window is closed.
    /// </summary>
    internal static unsafe void ShowMessageWindowWithLink(HWND__* hWnd, std.@string* caption, std.@string* content, std.@string* linkLabel, std.@string* linkNumber)
    {
        var configuration = new Sage.WPF.Controls.MessageWindowConfiguration();
        configuration.Caption = ToManagedString(caption);
        configuration.Content = ToManagedString(content);
        configuration.Icon = Sage.WPF.Controls.MessageWindowIcon.Type.Information;
        configuration.MessageWindowType = Sage.WPF.Controls.MessageWindowType.OK;
        configuration.HyperLinkText = ToManagedString(linkLabel);
        configuration.HyperLinkNumber = ToManagedString(linkNumber);
        var owner = new System.IntPtr(hWnd);
        var window = new Sage.WPF.Controls.MessageWindow(configuration, owner);
        window.ShowDialog(owner);
    }

    /// <summary>
    /// Works like ShowMessageWindowWithLink, but uses a warning icon and gives the OK button the
    /// buttonLabel text in the primary style.
    /// </summary>
    internal static unsafe void ShowMessageWindowWithButton(HWND__* hWnd, std.@string* caption, std.@string* content, std.@string* linkLabel, std.@string* linkNumber, std.@string* buttonLabel)
    {
        var configuration = new Sage.WPF.Controls.MessageWindowConfiguration();
        var buttonStyle = new Sage.WPF.Controls.ButtonStyle();
        buttonStyle.Content = ToManagedString(buttonLabel);
        buttonStyle.ButtonStyleType = Sage.WPF.Controls.ButtonStyleType.Primary;
        configuration.Caption = ToManagedString(caption);
        configuration.Content = ToManagedString(content);
        configuration.Icon = Sage.WPF.Controls.MessageWindowIcon.Type.Warning;
        configuration.MessageWindowType = Sage.WPF.Controls.MessageWindowType.OK;
        configuration.OkButtonStyle = buttonStyle;
        configuration.HyperLinkNumber = ToManagedString(linkNumber);
        configuration.HyperLinkText = ToManagedString(linkLabel);
        var owner = new System.IntPtr(hWnd);
        var window = new Sage.WPF.Controls.MessageWindow(configuration, owner);
        window.ShowDialog(owner);
    }

    /// <summary>
    /// Plain variant with a warning icon, OK only, and no hyperlink. It also blocks until the user
    /// closes the window.
    /// </summary>
    internal static unsafe void ShowMessageWindow(HWND__* hWnd, std.@string* caption, std.@string* content)
    {
        var configuration = new Sage.WPF.Controls.MessageWindowConfiguration();
        configuration.Caption = ToManagedString(caption);
        configuration.Content = ToManagedString(content);
        configuration.Icon = Sage.WPF.Controls.MessageWindowIcon.Type.Warning;
        configuration.MessageWindowType = Sage.WPF.Controls.MessageWindowType.OK;
        var owner = new System.IntPtr(hWnd);
        var window = new Sage.WPF.Controls.MessageWindow(configuration, owner);
        window.ShowDialog(owner);
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, an.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Widens count to ulong and forwards to the ulong overload with the same pointer, element size
    /// and destructor.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor) => __ehvec_dtor(ptr, size, (ulong)count, destructor);

    /// <summary>
    /// Throws with both failures attached: innerException is the one that stopped the load, and
    /// nestedException is the one raised while cleaning up after it.
    /// </summary>
    internal static void ThrowModuleLoadHandlerException(Exception innerException, Exception nestedException) => throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load." + '\n', innerException, nestedException);

    /// <summary>
    /// Raises a load failure that carries only the stage message.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage) => throw new CrtImplementationDetails.ModuleLoadException(errorMessage);

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) => throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);

    /// <summary>
    /// Adds handler to the module uninitializer's list. RegisterUnloadHandler uses this to hook
    /// OnUninitializeEvent.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads __scrt_native_dllmain_reason and returns false for the values 0 and 1 and true for
    /// anything larger. For example, 2 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint _Reason = __scrt_native_dllmain_reason;
        if (_Reason <= 1U)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Ignores cookie and always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int ReturnZeroAfterKeepAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Returns true while the default domain has not finished starting, or while native startup is
    /// needed, has not run, and the native state is still uninitialized. For example, with
    /// IsDefaultDomain true and defaultDomainStarted false, the result is true whatever the native
    /// flags are.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupIncomplete() => ((IsDefaultDomain() && !defaultDomainStarted) || (NeedsNativeStartup() && (!nativeStarted && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)));

    /// <summary>
    /// Reports the shared isModuleInitialized flag as it stands.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllInitialized() => isModuleInitialized;

    /// <summary>
    /// OnUninitializeEvent acts only while pendingUnloadHandlers is nonzero, so zeroing it stops
    /// later events from running the unload path.
    /// </summary>
    internal static void ResetPendingCounter()
    {
        pendingUnloadHandlers = 0;
    }

    /// <summary>
    /// Zeroing the latch lets the next OnUninitializeEvent win the exchange and run the unload body
    /// again.
    /// </summary>
    internal static void ResetUninitializeLatch()
    {
        uninitializeLatch = 0;
    }

    internal static void ClearStartupFlag()
    {
        isLoading = false;
    }

    /// <summary>
    /// These progress resets return each load stage to NotStarted, so the shared state looks as it
    /// did before any load was attempted.
    /// </summary>
    internal static void ResetNativeProgress()
    {
        nativeProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetLoadProgress()
    {
        loadProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetUnloadRegistrationProgress()
    {
        unloadRegistrationProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetDefaultDomainProgress()
    {
        defaultDomainProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    /// <summary>
    /// Records the stage message before calling InitializeNative, so a throw from native
    /// initialization is reported against the default-appdomain stage. Swapping the two calls would
    /// leave the previous stage's message in place.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* self)
    {
        SetErrorMessage((gcroot_String*)self, "The C++ module failed to load while attempting to initialize the default appdomain." + '\n');
        InitializeNative();
    }

    /// <summary>
    /// Records the stage message first, then hooks OnUninitializeEvent into the module
    /// uninitializer so that it runs when the module is torn down.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadHandler(CrtImplementationDetails.LanguageSupport* self)
    {
        SetErrorMessage((gcroot_String*)self, "The C++ module failed to load during registration for the unload events." + '\n');
        RegisterModuleUninitializer(new System.EventHandler(OnUninitializeEvent));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback() => _app_exit_callback();

    /// <summary>
    /// Runs the exit callback, then clears defaultDomainStarted and nativeStarted. _cexit runs only
    /// if this module started the C runtime, and the native state goes back to uninitialized so
    /// that IsNativeStartupIncomplete reports true again. The cookie is ignored and 0 is returned.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int RunExitCleanup(void* cookie)
    {
        _exit_callback();
        defaultDomainStarted = false;
        if (startedCRuntime)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            startedCRuntime = false;
        }

        nativeStarted = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void OnUninitializeEvent(object sender, EventArgs e)
    {
        // Runs the body only when handlers are pending and this call is the first to swap
        // uninitializeLatch from 0 to 1. Concurrent or repeated events therefore run it at most
        // once until the latch is reset.
        if (pendingUnloadHandlers != 0 && Interlocked.Exchange(ref uninitializeLatch, 1) == 0)
        {
            // Only the caller that takes appDomainCount to zero uninitializes. With two domains
            // the count goes from 2 to 1 and only the app exit callback runs; the last domain
            // takes it from 1 to 0 and also calls Uninitialize.
            bool _Success = Interlocked.Decrement(ref appDomainCount) == 0;
            // The app exit callback runs for every domain, and before Uninitialize.
            RunAppExitCallback();
            if (_Success) Uninitialize();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void HandleUninitializeFailure(CrtImplementationDetails.LanguageSupport* self, Exception innerException)
    {
        // Repeats the decrement, callback and uninitialize sequence of OnUninitializeEvent without
        // the latch, on the path taken after a failure.
        try
        {
            bool _Success = Interlocked.Decrement(ref appDomainCount) == 0;
            RunAppExitCallback();
            if (_Success) Uninitialize();
        }
        catch (Exception nestedException)
        {
            // Any Exception raised during this cleanup is thrown again together with
            // innerException, so neither failure is lost.
            ThrowModuleLoadHandlerException(innerException, nestedException);
        }
        catch
        {
            // Thrown objects that are not Exception are reported with a null nested exception.
            ThrowModuleLoadHandlerException(innerException, null);
        }
    }
}
