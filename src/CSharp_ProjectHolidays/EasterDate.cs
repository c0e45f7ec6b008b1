/*
 * Computes a holiday date as a fixed number of days away from Easter Sunday. GetEasterSunday
 * derives Easter Sunday for any year by integer arithmetic, the constructor parses the offset
 * once, and GetDate adds that offset to Easter Sunday.
 */
using System;

namespace CSharp_ProjectHolidays
{
    public class EasterDate : BaseDate
    {
        private readonly TimeSpan _offset;

        /// <summary>
        /// The string must be a whole number of days, negative for days before Easter, so "-2"
        /// means two days earlier; int.Parse throws on anything else.
        /// </summary>
        public EasterDate(string date)
        {
            int days = int.Parse(date);
            _offset = new TimeSpan(days, 0, 0, 0);
        }

        public override bool IsAvailable(int year) { return true; }

        public override DateTime GetDate(int year)
        {
            DateTime easterSunday = GetEasterSunday(year);
            return easterSunday + _offset;
        }

        public override string ToString()
        {
            return _offset.TotalDays == 0 ? "exactly at Easter Sunday" : (_offset.TotalDays < 0 ? -_offset.TotalDays + " days before Easter Sunday" : _offset.TotalDays + " days after Easter Sunday");
        }


        /// <summary>
        /// Compute date for Easter Sunday for the given year.
        /// Using  in Computus (http://de.wikipedia.org/wiki/Computus) based on Tondering's work on Calendar FAQ
        /// </summary>
        public static DateTime GetEasterSunday(int year)
        {
            int y = year;
            int c = y / 100;
            int k = 15 + (3 * c + 3) / 4 - (8 * c + 13) / 25;
            int i = 2 - (3 * c + 3) / 4;
            int a = y % 19;
            int d = (19 * a + k) % 30;
            int r = d / 29 + (d / 28 - d / 29) * (a / 11);
            int om = 21 + d - r;
            int z = 7 - (y + y / 4 + i) % 7;
            int og = 7 - ((om - z) % 7);
            int n = om + og;

            // n counts days from March 1 as day 1, so n = 31 gives the last day of March and n =
            // 32 the first of April.
            return new DateTime(year, 3, 1) + new TimeSpan(n - 1, 0, 0, 0);
        }
    }
}
