/*
 * Native-memory helpers, exception raisers and field readers for a CFinancialDate. @new,
 * AllocateLargeBlock and delete all go through NativeMemory, so delete frees a block from either
 * allocator. The Throw helpers raise managed exceptions for bad array lengths, over-long vectors
 * and regex errors.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe void* @new(ulong size)
    {
        return NativeMemory.Alloc((nuint)size);
    }

    // A large block (4096 bytes or more): the same heap, so that delete frees either kind.
    internal static unsafe void* AllocateLargeBlock(ulong size)
    {
        return NativeMemory.Alloc((nuint)size);
    }

    /// <summary>
    /// size is ignored, since NativeMemory.Free needs only the pointer.
    /// </summary>
    internal static unsafe void delete(void* ptr, ulong size)
    {
        NativeMemory.Free(ptr);
    }

    internal static void ThrowBadArrayNewLength()
    {
        throw new OutOfMemoryException("bad array new length");
    }

    internal static void ThrowVectorTooLong()
    {
        throw new InvalidOperationException("vector too long");
    }

    internal static void ThrowRegexError(std.regex_constants.error_type error)
    {
        throw new ArgumentException("regex error " + (int)error);
    }

    /// <summary>
    /// Destroys count elements of size bytes each, last first. For example, size 16 and count 3
    /// call destructor at offsets 32, 16 and 0, while count 0 calls nothing.
    /// </summary>
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
    {
        byte* p = (byte*)ptr + size * count;
        while (count-- > 0)
        {
            p -= size;
            destructor(p);
        }
    }

    internal static unsafe ushort GetDay(CFinancialDate* self)
    {
        return self->m_nDay;
    }

    internal static unsafe ushort GetMonth(CFinancialDate* self)
    {
        return self->m_nMonth;
    }

    internal static unsafe ushort GetYear(CFinancialDate* self)
    {
        return self->m_nYear;
    }

    internal static unsafe ushort GetMonthEnd(CFinancialDate* self)
    {
        return (ushort)GetDaysInMonth(self, (CFinancialDate.eMonths)self->m_nMonth, self->m_nYear);
    }
}
