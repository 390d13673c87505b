using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;
using System.Security.Permissions;
using System.Threading;
using Sage.Security;
using Sage.SBD.Utils;
using Sage.WPF.Controls;
using Sage.WPF.Controls.Controls.Windows;
using SBD.Line50.Utils;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    internal static unsafe ulong GetAmwMaxCount(std.amw* allocator)
    {
        return 192153584101141162UL;
    }

    internal static unsafe ulong GetAmzMaxCount(std.amz* allocator)
    {
        return 256204778801521550UL;
    }

    internal static unsafe ulong GetAncMaxCount(std.anc* allocator)
    {
        return 329406144173384850UL;
    }

    internal static unsafe ulong GetAngMaxCount(std.ang* allocator)
    {
        return 256204778801521550UL;
    }

    internal static unsafe ulong GetAniMaxCount(std.ani* allocator)
    {
        return 230584300921369395UL;
    }

    internal static unsafe LEDGERBARMAP* DereferenceLedgerBarMap(LEDGERBARMAP** _It)
    {
        return *_It;
    }

    internal static unsafe std.@string* ReturnStringPointer(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.alp* ReturnAlpPointer(std.alp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.alq* ReturnAlqPointer(std.alq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.alr* ReturnAlrPointer(std.alr* _Arg)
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

    internal static unsafe sbyte* FindSByteValue(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        sbyte value = *_Val;
        if (-128 > value || value > 127)
        {
            return _Last;
        }

        return FindByteTrivial(_First, _Last, value);
    }

    internal static unsafe void CopyPointerValue(std.jf* _It, sbyte** _UIt)
    {
        *(sbyte**)_It = *_UIt;
    }

    internal static unsafe std.@string* ForwardStringPointer(std.@string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.tuple_string* InitTupleFromString(std.tuple_string* self, std.@string* _This_arg)
    {
        *(std.@string**)self = _This_arg;
        return self;
    }

    internal static unsafe std.dm* ReturnDmPointer(std.dm* self)
    {
        return self;
    }

    internal static unsafe std.amw* ReturnAmwPointer(std.amw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amh* ExchangeAmhPointer(std.amh** _Val, std.amh** _New_val)
    {
        std.amh* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    internal static unsafe void DeallocateAmhBlock96(std.amw* _Al, std.amh* _Ptr)
    {
        @delete(_Ptr, 96UL);
    }

    internal static unsafe std.tuple_int* InitTupleFromInt(std.tuple_int* self, int* _Val)
    {
        *(int**)self = _Val;
        return self;
    }

    internal static unsafe std.amz* ReturnAmzPointer(std.amz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amj* ExchangeAmjPointer(std.amj** _Val, std.amj** _New_val)
    {
        std.amj* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    internal static unsafe void DeallocateAmjBlock72(std.amz* _Al, std.amj* _Ptr)
    {
        @delete(_Ptr, 72UL);
    }

    internal static unsafe std.anc* ReturnAncPointer(std.anc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aml* ExchangeAmlPointer(std.aml** _Val, std.aml** _New_val)
    {
        std.aml* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    internal static unsafe void DeallocateAmlBlock56(std.anc* _Al, std.aml* _Ptr)
    {
        @delete(_Ptr, 56UL);
    }

    internal static unsafe std.ang* ReturnAngPointer(std.ang* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amn* ExchangeAmnPointer(std.amn** _Val, std.amn** _New_val)
    {
        std.amn* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    internal static unsafe void DeallocateAmnBlock72(std.ang* _Al, std.amn* _Ptr)
    {
        @delete(_Ptr, 72UL);
    }

    internal static unsafe std.ani* ReturnAniPointer(std.ani* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amp* ExchangeAmpPointer(std.amp** _Val, std.amp** _New_val)
    {
        std.amp* _Result = *_Val;
        *_Val = *_New_val;
        return _Result;
    }

    internal static unsafe void DeallocateAmpBlock80(std.ani* _Al, std.amp* _Ptr)
    {
        @delete(_Ptr, 80UL);
    }

    internal static unsafe std.amx* ReturnAmxPointer(std.amx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Zero_then_variadic_args_t* ReturnZeroThenVariadicArgs(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ana* ReturnAnaPointer(std.ana* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ane* ReturnAnePointer(std.ane* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignAmhPointerSlot(std.amh** _Obj, std.amh** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignAmjPointerSlot(std.amj** _Obj, std.amj** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignAmlPointerSlot(std.aml** _Obj, std.aml** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignAmnPointerSlot(std.amn** _Obj, std.amn** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void AssignAmpPointerSlot(std.amp** _Obj, std.amp** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void DestroyAmpSlot(std.amp** _Obj)
    {
    }

    internal static unsafe std.ape* ReturnApePointer(std.ape* _Val) => _Val;

    internal static unsafe void InitApeWithZero(std.ani* unused, std.ape* _Ptr) => ConstructEmptyValue(_Ptr, 0U);

    internal static unsafe std.amp* ExchangeAmpFromVoid(std.amp** _Val, void** _New_val)
    {
        std.amp* _Result = *_Val;
        *_Val = (std.amp*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyAmnSlot(std.amn** _Obj)
    {
    }

    internal static unsafe std.alp* ReturnAlpPointerCopy(std.alp* _Val) => _Val;

    internal static unsafe std.amn* ExchangeAmnFromVoid(std.amn** _Val, void** _New_val)
    {
        std.amn* _Result = *_Val;
        *_Val = (std.amn*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyAmlSlot(std.aml** _Obj)
    {
    }

    internal static unsafe std.apf* ReturnApfPointer(std.apf* _Val) => _Val;

    internal static unsafe std.aml* ExchangeAmlFromVoid(std.aml** _Val, void** _New_val)
    {
        std.aml* _Result = *_Val;
        *_Val = (std.aml*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyAmjSlot(std.amj** _Obj)
    {
    }

    internal static unsafe std.alq* ReturnAlqPointerCopy(std.alq* _Val) => _Val;

    internal static unsafe std.amj* ExchangeAmjFromVoid(std.amj** _Val, void** _New_val)
    {
        std.amj* _Result = *_Val;
        *_Val = (std.amj*)*_New_val;
        return _Result;
    }

    internal static unsafe void DestroyAmhSlot(std.amh** _Obj)
    {
    }

    internal static unsafe std.alr* ReturnAlrPointerCopy(std.alr* _Val) => _Val;

    internal static unsafe std.amh* ExchangeAmhFromVoid(std.amh** _Val, void** _New_val)
    {
        std.amh* _Result = *_Val;
        *_Val = (std.amh*)*_New_val;
        return _Result;
    }

    internal static unsafe std.ami* ReturnAmiPointer(std.ami* _Val) => _Val;

    internal static ulong GetAmwAllocationSize(ulong _Count)
    {
        if (_Count > 192153584101141162UL) ThrowBadArrayNewLength();

        return _Count * 96UL;
    }

    internal static unsafe std.amk* ReturnAmkPointer(std.amk* _Val) => _Val;

    internal static ulong GetAmzAllocationSize(ulong _Count)
    {
        if (_Count > 256204778801521550UL) ThrowBadArrayNewLength();

        return _Count * 72UL;
    }

    internal static unsafe std.amm* ReturnAmmPointer(std.amm* _Val) => _Val;

    internal static ulong GetAncAllocationSize(ulong _Count)
    {
        if (_Count > 329406144173384850UL) ThrowBadArrayNewLength();

        return _Count * 56UL;
    }

    internal static unsafe std.amo* ReturnAmoPointer(std.amo* _Val) => _Val;

    internal static unsafe std.amq* ReturnAmqPointer(std.amq* _Val) => _Val;

    internal static ulong GetAniAllocationSize(ulong _Count)
    {
        if (_Count > 230584300921369395UL) ThrowBadArrayNewLength();

        return _Count * 80UL;
    }

    internal static unsafe std.@string* CastAlrToDn(std.alr* _Val) => (std.@string*)_Val;

    internal static unsafe int* CastAlqToIntPointer(std.alq* _Val) => (int*)_Val;

    internal static unsafe std.@string* CastAlpToDn(std.alp* _Val) => (std.@string*)_Val;

    internal static unsafe std.amw* ReturnAmwPointerCopy(std.amw* self) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIntLessThanAna(std.ana* self, int* _Left, int* _Right) => *_Left < *_Right;

    internal static unsafe std.amz* ReturnAmzPointerCopy(std.amz* self) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIntLessThanAne(std.ane* self, int* _Left, int* _Right) => *_Left < *_Right;

    internal static unsafe std.anc* ReturnAncPointerCopy(std.anc* self) => self;

    internal static unsafe std.ang* ReturnAngPointerCopy(std.ang* self) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareLessString(std.amx* self, std.@string* _Left, std.@string* _Right) => IsStringLessThan(_Left, _Right);

    internal static unsafe std.ani* ReturnAniPointerCopy(std.ani* self) => self;

    internal static unsafe void ClearLedgerBarMapRange(LEDGERBARMAP** _First, LEDGERBARMAP** _Last)
    {
    }

    internal static unsafe std.alp* ReturnAlpPointerAgain(std.alp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ame* ReturnAmePointer(std.ame* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* ReturnBoolPointer(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.alq* ReturnAlqPointerAgain(std.alq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ama* ReturnAmaPointer(std.ama* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.alr* ReturnAlrPointerAgain(std.alr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aly* ReturnAlyPointer(std.aly* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSByteValueValid(sbyte* _Val)
    {
        return -128 <= *_Val && *_Val <= 127;
    }

    internal static unsafe sbyte* FindByteTrivial(sbyte* _First, sbyte* _Last, sbyte _Val)
    {
        return (sbyte*)__std_find_trivial_1((void*)_First, (void*)_Last, (byte)_Val);
    }

    internal static unsafe std.@string* CastAlrToDnPointer(std.alr* _Val) => (std.@string*)_Val;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringLessThan(std.@string* _Left, std.@string* _Right) => Compare(_Left, _Right) < 0;

    internal static unsafe std.amh** ReturnAmhPointerPointer(std.amh** _Arg)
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

    internal static unsafe void CopyAmhPointerSlot(std.amh** _Obj, std.amh** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.amh** ReturnAmhPointerPointerAgain(std.amh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amx* ReturnAmxPointerAgain(std.amx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._One_then_variadic_args_t* ReturnOneThenVariadicArgs(std._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* ReinterpretAlqAsInt(std.alq* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.amj** ReturnAmjPointerPointer(std.amj** _Arg)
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

    internal static unsafe void CopyAmjPointerSlot(std.amj** _Obj, std.amj** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.amj** ReturnAmjPointerPointerAgain(std.amj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ana* ReturnAnaPointerAgain(std.ana* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* CastApfToIntPointer(std.apf* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.aml** ReturnAmlPointerPointer(std.aml** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyAmlPointerSlot(std.aml** _Obj, std.aml** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.aml** ReturnAmlPointerPointerAgain(std.aml** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ane* ReturnAnePointerAgain(std.ane* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.@string* CastAlpToDnPointer(std.alp* _Val)
    {
        return (std.@string*)_Val;
    }

    internal static unsafe std.amn** ReturnAmnPointerPointer(std.amn** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyAmnPointerSlot(std.amn** _Obj, std.amn** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.amn** ReturnAmnPointerPointerAgain(std.amn** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.@string* CastApeToDnPointer(std.ape* _Val)
    {
        return (std.@string*)_Val;
    }

    internal static unsafe std.amp** ReturnAmpPointerPointer(std.amp** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyAmpPointerSlot(std.amp** _Obj, std.amp** source)
    {
        *_Obj = *source;
    }

    internal static unsafe std.amp** ReturnAmpPointerPointerAgain(std.amp** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amh* AllocateAmhFromAlx(std.alx* self, std.alr* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.amw*)self, _Proxy, _Val);
    }

    internal static unsafe std.amj* AllocateAmjFromAlz(std.alz* self, std.alq* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.amz*)self, _Proxy, _Val);
    }

    internal static unsafe std.aml* AllocateAmlFromAmb(std.amb* self, std.apf* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.anc*)self, _Proxy, _Val);
    }

    internal static unsafe std.amn* AllocateAmnFromAmd(std.amd* self, std.alp* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.ang*)self, _Proxy, _Val);
    }

    internal static unsafe std.amp* AllocateAmpFromAmf(std.amf* self, std.ape* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.ani*)self, _Proxy, _Val);
    }

    internal static unsafe std.amh** ReturnAmhPointerPointerThird(std.amh** _Val)
    {
        return _Val;
    }

    internal static unsafe std.amj** ReturnAmjPointerPointerThird(std.amj** _Val)
    {
        return _Val;
    }

    internal static unsafe std.aml** ReturnAmlPointerPointerThird(std.aml** _Val)
    {
        return _Val;
    }

    internal static unsafe std.amn** ReturnAmnPointerPointerThird(std.amn** _Val)
    {
        return _Val;
    }

    internal static unsafe std.amp** ReturnAmpPointerPointerThird(std.amp** _Val)
    {
        return _Val;
    }

    internal static unsafe std.amn** ReturnAmnPointerPointerFourth(std.amn** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amj** ReturnAmjPointerPointerFourth(std.amj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructAlqInAmz(std.amz* unused, std.alq* _Ptr, std.alq* source)
    {
        ConstructPair(_Ptr, source);
    }

    internal static unsafe std.amh** ReturnAmhPointerPointerFourth(std.amh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructAlrInAmw(std.amw* unused, std.alr* _Ptr, std.alr* source)
    {
        ConstructPair(_Ptr, source);
    }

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

    internal static unsafe std.aml** ReturnAmlPointerPointerFourth(std.aml** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amp** ReturnAmpPointerPointerFourth(std.amp** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.amh* AllocateAmhFromAlr(std.alx* self, std.alr* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.amw*)self, _Proxy, _Val);
    }

    internal static unsafe std.amj* AllocateAmjFromAlzAlt(std.alz* self, std.alq* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.amz*)self, _Proxy, _Val);
    }

    internal static unsafe std.aml* AllocateAmlFromAmbAlt(std.amb* self, std.apf* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.anc*)self, _Proxy, _Val);
    }

    internal static unsafe std.amn* AllocateAmnFromAmdAlt(std.amd* self, std.alp* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.ang*)self, _Proxy, _Val);
    }

    internal static unsafe std.amp* AllocateAmpFromAmfAlt(std.amf* self, std.ape* _Val)
    {
        long _Proxy = *(long*)self;
        return AllocateNode((std.ani*)self, _Proxy, _Val);
    }

    internal static unsafe std.dm* ReturnDmPointerExact(std.dm* self, std._Exact_args_t unused)
    {
        return self;
    }

    internal static unsafe std.apo* InitApoFromString(std.apo* self, std.@string* _Arg)
    {
        *(std.@string**)self = _Arg;
        return self;
    }

    internal static unsafe std.@string* GetStringFromTuple(std.tuple_string* _Tuple)
    {
        return *(std.@string**)_Tuple;
    }

    internal static unsafe std.app* InitAppFromInt(std.app* self, int* _Arg)
    {
        *(int**)self = _Arg;
        return self;
    }

    internal static unsafe int* GetIntFromTuple(std.tuple_int* _Tuple)
    {
        return *(int**)_Tuple;
    }

    internal static unsafe std.alr* ReturnAlrPointerThird(std.alr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.alq* ReturnAlqPointerThird(std.alq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.apf* ReturnApfPointerThird(std.apf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.alp* ReturnAlpPointerThird(std.alp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ape* ReturnApePointerThird(std.ape* _Arg)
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

    internal static unsafe void* PlacementNew(ulong size, void* _Where, al.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe Sage.Security.StringCipherWrapper* InitializeStringCipherWrapper(Sage.Security.StringCipherWrapper* self)
    {
        ConstructLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
        return self;
    }

    internal static unsafe void ReleaseStringCipherWrapper(Sage.Security.StringCipherWrapper* self)
    {
        DestroyLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
    }

    internal static unsafe void @delete(void* ptr, void* size, y.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, y.__clr_placement_new_t tag)
    {
        return _Where;
    }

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

    internal static unsafe SBD.Line50.Utils.CBCompanyPathSettings* InitializeCompanyPathSettings(SBD.Line50.Utils.CBCompanyPathSettings* self)
    {
        ConstructLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
        return self;
    }

    internal static unsafe void ReleaseCompanyPathSettings(SBD.Line50.Utils.CBCompanyPathSettings* self)
    {
        DestroyLocalAssemblyResolver((Sage.ManagedCpp.Utils.LocalAssemblyResolver*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BuildCompanyPath(SBD.Line50.Utils.CBCompanyPathSettings* self, CSGString* sPath, int pathType, [MarshalAs(UnmanagedType.U1)] bool wantSlash)
    {
        return BuildCompanyPath(self, sPath, pathType, wantSlash, 34);
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ae.__clr_placement_new_t tag)
    {
        return _Where;
    }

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

    internal static unsafe WPFMessageBox* ReturnWpfMessageBox(WPFMessageBox* self, WPFMessageBox* source)
    {
        return self;
    }

    internal static unsafe WPFMessageBox* ReturnWpfMessageBoxCopy(WPFMessageBox* self, WPFMessageBox* source)
    {
        return self;
    }

    internal static unsafe void ShowMessageWindowWithLink(HWND__* hWnd, std.@string* caption, std.@string* content, std.@string* linkLabel, std.@string* linkNumber)
    {
        var _wpfArg0 = new Sage.WPF.Controls.MessageWindowConfiguration();
        _wpfArg0.Caption = ToManagedString(caption);
        _wpfArg0.Content = ToManagedString(content);
        _wpfArg0.Icon = Sage.WPF.Controls.MessageWindowIcon.Type.Information;
        _wpfArg0.MessageWindowType = Sage.WPF.Controls.MessageWindowType.OK;
        _wpfArg0.HyperLinkText = ToManagedString(linkLabel);
        _wpfArg0.HyperLinkNumber = ToManagedString(linkNumber);
        var _owner = new System.IntPtr(hWnd);
        var _wpfArg1 = new Sage.WPF.Controls.MessageWindow(_wpfArg0, _owner);
        ((BaseWindow)_wpfArg1).ShowDialog(_owner);
    }

    internal static unsafe void ShowMessageWindowWithButton(HWND__* hWnd, std.@string* caption, std.@string* content, std.@string* linkLabel, std.@string* linkNumber, std.@string* buttonLabel)
    {
        var _wpfArg0 = new Sage.WPF.Controls.MessageWindowConfiguration();
        var _buttonStyle = new Sage.WPF.Controls.ButtonStyle();
        _buttonStyle.Content = ToManagedString(buttonLabel);
        _buttonStyle.ButtonStyleType = Sage.WPF.Controls.ButtonStyleType.Primary;
        _wpfArg0.Caption = ToManagedString(caption);
        _wpfArg0.Content = ToManagedString(content);
        _wpfArg0.Icon = Sage.WPF.Controls.MessageWindowIcon.Type.Warning;
        _wpfArg0.MessageWindowType = Sage.WPF.Controls.MessageWindowType.OK;
        _wpfArg0.OkButtonStyle = _buttonStyle;
        _wpfArg0.HyperLinkNumber = ToManagedString(linkNumber);
        _wpfArg0.HyperLinkText = ToManagedString(linkLabel);
        var _owner = new System.IntPtr(hWnd);
        var _wpfArg1 = new Sage.WPF.Controls.MessageWindow(_wpfArg0, _owner);
        ((BaseWindow)_wpfArg1).ShowDialog(_owner);
    }

    internal static unsafe void ShowMessageWindow(HWND__* hWnd, std.@string* caption, std.@string* content)
    {
        var _wpfArg0 = new Sage.WPF.Controls.MessageWindowConfiguration();
        _wpfArg0.Caption = ToManagedString(caption);
        _wpfArg0.Content = ToManagedString(content);
        _wpfArg0.Icon = Sage.WPF.Controls.MessageWindowIcon.Type.Warning;
        _wpfArg0.MessageWindowType = Sage.WPF.Controls.MessageWindowType.OK;
        var _owner = new System.IntPtr(hWnd);
        var _wpfArg1 = new Sage.WPF.Controls.MessageWindow(_wpfArg0, _owner);
        ((BaseWindow)_wpfArg1).ShowDialog(_owner);
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, an.__clr_placement_new_t tag)
    {
        return _Where;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor) => __ehvec_dtor(ptr, size, (ulong)count, destructor);

    internal static void ThrowModuleLoadHandlerException(Exception innerException, Exception nestedException) => throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load." + '\n', innerException, nestedException);

    internal static void ThrowModuleLoadException(string errorMessage) => throw new b.ModuleLoadException(errorMessage);

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) => throw new b.ModuleLoadException(errorMessage, innerException);

    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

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

    [SecuritySafeCritical]
    internal static unsafe int ReturnZeroAfterKeepAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupIncomplete() => ((IsDefaultDomain() && !defaultDomainStarted) || (NeedsNativeStartup() && (!nativeStarted && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)));

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllInitialized() => isModuleInitialized;

    internal static void ResetPendingCounter()
    {
        pendingUnloadHandlers = 0;
    }

    internal static void ResetUninitializeLatch()
    {
        uninitializeLatch = 0;
    }

    internal static void ClearStartupFlag()
    {
        isLoading = false;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = b.Progress.NotStarted;
    }

    internal static void ResetLoadProgress()
    {
        loadProgress = b.Progress.NotStarted;
    }

    internal static void ResetUnloadRegistrationProgress()
    {
        unloadRegistrationProgress = b.Progress.NotStarted;
    }

    internal static void ResetDefaultDomainProgress()
    {
        defaultDomainProgress = b.Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* self)
    {
        SetErrorMessage((arn*)self, "The C++ module failed to load while attempting to initialize the default appdomain." + '\n');
        InitializeNative();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadHandler(b.LanguageSupport* self)
    {
        SetErrorMessage((arn*)self, "The C++ module failed to load during registration for the unload events." + '\n');
        RegisterModuleUninitializer(new System.EventHandler(OnUninitializeEvent));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback() => _app_exit_callback();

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
        if (pendingUnloadHandlers != 0 && Interlocked.Exchange(ref uninitializeLatch, 1) == 0)
        {
            bool _Success = Interlocked.Decrement(ref appDomainCount) == 0;
            RunAppExitCallback();
            if (_Success) Uninitialize();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void HandleUninitializeFailure(b.LanguageSupport* self, Exception innerException)
    {
        try
        {
            bool _Success = Interlocked.Decrement(ref appDomainCount) == 0;
            RunAppExitCallback();
            if (_Success) Uninitialize();
        }
        catch (Exception nestedException)
        {
            ThrowModuleLoadHandlerException(innerException, nestedException);
        }
        catch
        {
            ThrowModuleLoadHandlerException(innerException, null);
        }
    }
}
