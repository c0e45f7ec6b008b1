/*
 * Contract for a date rule that yields a DateTime per year and can be compared with other rules.
 */
using System;

namespace ProjectHolidays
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
