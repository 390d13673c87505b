/*
 * Prints sample results from Module1's leap-year, days-in-month, rounding and tolerant-equality
 * helpers, turning IsLeapYear's integer result into a boolean by comparing it with 1.
 */
using System;

internal static class Program
{
    private static unsafe void Main()
    {
        CFinancialDate date = default;
        Console.WriteLine("2024 is a leap year: " + (Module1.IsLeapYear(2024) == 1));
        Console.WriteLine("Days in February 2023: " + Module1.GetDaysInMonth(&date, CFinancialDate.eMonths.February, 2023));
        Console.WriteLine("Round(2.345, 2) = " + Module1.Round(2.345, 2));
        Console.WriteLine("IsEqual(0.1 + 0.2, 0.3) = " + Module1.IsEqual(0.1 + 0.2, 0.3));
    }
}
