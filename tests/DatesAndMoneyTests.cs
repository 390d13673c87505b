/*
 * Checks the date, rounding, money, comparison, open-mode, digit, allocation and
 * directory-iterator helpers of Module1 against known values. Each test calls the module directly
 * with raw pointers to structs or stack values, so the class is unsafe. No test shares state with
 * another.
 */
using System;
using Xunit;

public unsafe class DatesAndMoneyTests
{
    [Fact]
    public void LeapYearsAndMonths()
    {
        // 2024 is divisible by 4, 1900 is a century not divisible by 400, and 2000 is divisible by
        // 400. The helper returns 1 or 0, not a bool.
        Assert.Equal(1, Module1.IsLeapYear(2024));
        Assert.Equal(0, Module1.IsLeapYear(1900));
        Assert.Equal(1, Module1.IsLeapYear(2000));
        // Only the (1, 12) pair is accepted here. Both (2, 1) and (0, 13) give 0.
        Assert.Equal(1, Module1.IsValidMonth(1, 12));
        Assert.Equal(0, Module1.IsValidMonth(2, 1));
        Assert.Equal(0, Module1.IsValidMonth(0, 13));
        // Dates are plain day counts in a ushort, so adding 10 days to 45000 gives 45010 with no
        // calendar step.
        Assert.Equal((ushort)45010, Module1.AddDaysToDate(45000, 10));
    }

    [Fact]
    public void DaysInMonthFollowLeapYears()
    {
        CFinancialDate date = default;
        // The date struct passed in is default and unused by these cases. The month and year
        // arguments decide the result.
        Assert.Equal(29, Module1.GetDaysInMonth(&date, CFinancialDate.eMonths.February, 2024));
        Assert.Equal(28, Module1.GetDaysInMonth(&date, CFinancialDate.eMonths.February, 2023));
        Assert.Equal(31, Module1.GetDaysInMonth(&date, CFinancialDate.eMonths.January, 2023));
        Assert.Equal(30, Module1.GetDaysInMonth(&date, CFinancialDate.eMonths.November, 2023));
        // A month value outside the enum's range gives 0 days rather than throwing.
        Assert.Equal(0, Module1.GetDaysInMonth(&date, (CFinancialDate.eMonths)13, 2023));
        Assert.False(Module1.IsLeapYear(&date, 1900));
        Assert.True(Module1.IsLeapYear(&date, 2000));
    }

    [Fact]
    public void FinancialDateParts()
    {
        CFinancialDate date = new CFinancialDate { m_nDay = 14, m_nMonth = 2, m_nYear = 2024 };
        Assert.Equal(14, Module1.GetFinancialDay(&date));
        Assert.Equal(2, Module1.GetFinancialMonthValue(&date));
        Assert.Equal(2024, Module1.GetFinancialYearValue(&date));
        // The month end is taken from the struct's own month and year, so February 2024 gives 29.
        Assert.Equal(29, Module1.GetFinancialMonthEnd(&date));
    }

    [Fact]
    public void RoundsHalfUpAwayFromZero()
    {
        // Halves round away from zero for both signs. The 2.344 case checks that anything below
        // the half rounds down. The third argument is xUnit's precision for the comparison.
        Assert.Equal(2.35, Module1.Round(2.345, 2), 9);
        Assert.Equal(-2.35, Module1.Round(-2.345, 2), 9);
        Assert.Equal(2.34, Module1.Round(2.344, 2), 9);
        // A tiny negative value collapses to 0.0, but a real amount such as -0.01 is kept.
        Assert.Equal(0.0, Module1.NormaliseZero(-1e-10));
        Assert.Equal(-0.01, Module1.NormaliseZero(-0.01));
    }

    [Fact]
    public void MoneyConversions()
    {
        Assert.Equal(1234, Module1.ConvertMoneyToPennies(12.34));
        Assert.Equal(-150, Module1.ConvertMoneyToPennies(-1.50));
        // Pennies are rounded half up, so 12.345 becomes 1235 rather than being truncated to 1234.
        Assert.Equal(1235, Module1.ConvertMoneyToPennies(12.345));
        Assert.Equal(0.0, Module1.CalculateEuroFromSterling(100, 0));
        // 100 / 0.85 = 117.647..., which is rounded to two places as 117.65. A rate of 0 returns 0
        // instead of dividing by zero.
        Assert.Equal(117.65, Module1.CalculateEuroFromSterling(100, 0.85), 9);
        // The flag maps 1 to 'R' and anything tested as 0 to 'N', as a single signed byte.
        Assert.Equal((sbyte)'R', Module1.GetVATReconciled(1));
        Assert.Equal((sbyte)'N', Module1.GetVATReconciled(0));
    }

    [Fact]
    public void ComparesAtTheTolerance()
    {
        // The default tolerance lies between 4e-9 and 1e-8. The first difference counts as equal
        // and the second does not.
        Assert.True(Module1.IsEqual(1.0, 1.0 + 4e-9));
        Assert.False(Module1.IsEqual(1.0, 1.0 + 1e-8));
        // With the third argument set to 2, a difference of 0.004 is treated as equal.
        Assert.True(Module1.IsEqual(1.004, 1.0, 2));
        Assert.False(Module1.IsGreater(1.0 + 4e-9, 1.0));
        Assert.True(Module1.IsGreater(1.1, 1.0));
        // A value 4e-9 below the other still counts as greater-or-equal under a 5e-9 tolerance.
        // 0.9 against 1.0 does not.
        Assert.Equal(1, Module1.IsGreaterOrEqual(1.0, 1.0 + 4e-9, 5e-9));
        Assert.Equal(0, Module1.IsGreaterOrEqual(0.9, 1.0, 5e-9));
    }

    [Fact]
    public void OpenModeAndDigits()
    {
        // Fixed mappings for the flag combinations: 0 gives 6, 3 gives 0, and 1|8|4 gives 8|16|2
        // (26).
        Assert.Equal(6, Module1.BuildOpenMode(0));
        Assert.Equal(0, Module1.BuildOpenMode(3));
        Assert.Equal(8 | 16 | 2, Module1.BuildOpenMode(1 | 8 | 4));
        // Returns the digit's value when it is valid in the base and -1 otherwise. Lower-case 'a'
        // is not a digit in base 10.
        Assert.Equal(7, Module1.DigitValueForBase(null, (sbyte)'7', 8));
        Assert.Equal(-1, Module1.DigitValueForBase(null, (sbyte)'8', 8));
        Assert.Equal(15, Module1.DigitValueForBase(null, (sbyte)'F', 16));
        Assert.Equal(-1, Module1.DigitValueForBase(null, (sbyte)'a', 10));
    }

    [Fact]
    public void AllocationsPastTheMaximumThrow()
    {
        char* chars = Module1.AllocateChars(null, 10);
        Assert.True(chars != null);
        Module1.delete(chars, 20);
        Assert.True(Module1.AllocateChars(null, 0) == null);
        // Each char is 2 bytes, so 2^63 chars would need 2^64 bytes. That overflows the size, and
        // the allocator throws instead of wrapping. The delete above passes 20 bytes, which is 10
        // chars × 2.
        Assert.Throws<OutOfMemoryException>(() => Module1.AllocateChars(null, 9223372036854775808UL));
        std.tree_node1* nodes = Module1.AllocateNodes1(null, 50);
        Module1.delete(nodes, 4800);
        // Each node is 96 bytes (4800 / 50). 192153584101141163 is the smallest count whose byte
        // size passes ulong.MaxValue, so it must throw.
        Assert.Throws<OutOfMemoryException>(() => Module1.AllocateNodes1(null, 192153584101141163UL));
    }

    [Fact]
    public void DirectoryIteratorsAreEqualWhenTheyShareTheirState()
    {
        long a = 42, b = 42, c = 7;
        // Equality compares the 8-byte state each iterator holds, not the iterators' addresses. a
        // and b are different locals that both hold 42, and they compare equal.
        Assert.True(Module1.IteratorEquals((std.filesystem.directory_iterator*)&a, (std.filesystem.directory_iterator*)&b));
        Assert.False(Module1.IteratorEquals((std.filesystem.directory_iterator*)&a, (std.filesystem.directory_iterator*)&c));
    }
}
