/*
 * Contract for holiday date rules: availability by year or range of years, the date in a given
 * year, and comparison with other rules.
 */
using System;

namespace CSharp_ProjectHolidays
{
    public interface IDate
    {
        bool IsAvailable(int year);
        bool IsAvailable(int fromYear, int toYear);

        DateTime GetDate(int year);

        bool Contains(IDate date);
        bool CompatibleWith(IDate date);
    }
}
