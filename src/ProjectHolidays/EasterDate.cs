/*
 * Dates a holiday a fixed number of days from Easter Sunday. The constructor parses the day offset
 * once, and GetDate adds it to the Easter Sunday that the static formula computes for the
 * requested year.
 */
using System;

namespace ProjectHolidays
{
    public class EasterDate : BaseDate
    {
        private readonly TimeSpan _offset;

        public EasterDate(string date)
        {
            // The text is a signed whole number of days, e.g. "-2" or "49"; int.Parse throws on
            // anything else.
            int offset = int.Parse(date);
            _offset = new TimeSpan(offset, 0, 0, 0);
        }

        public override bool IsAvailable(int year) { return true; }

        public override DateTime GetDate(int year)
        {
            // Source: http://de.wikipedia.org/wiki/Gaussʼsche_Osterformel#Julianische_Osterdatumsberechnung

            DateTime easterSunday = GetEasterSunday(year);

            return easterSunday + _offset;
        }

		public override string ToString()
        {
			if (_offset.TotalDays == 0) { return "exactly at Easter Sunday"; }
			if (_offset.TotalDays < 0) { return ((int)(-_offset.TotalDays)).ToString() + " days before Easter Sunday"; }
			return ((int)_offset.TotalDays).ToString() + " days after Easter Sunday";
        }

		public static DateTime GetEasterSunday(int year)
        {
			// Source: http://de.wikipedia.org/wiki/Gaussʼsche_Osterformel#Julianische_Osterdatumsberechnung

			int j = year;
			int o = j / 100;
			int p = 15 + (3 * o + 3) / 4 - (8 * o + 13) / 25;
			int q = 2 - (3 * o + 3) / 4;
			int n = j % 19;
			int d = (19 * n + p) % 30;
			int r = d / 29 + (d / 28 - d / 29) * (n / 11);
			int z = 21 + d - r;
			int otmp = 7 - (j + j / 4 + q) % 7;
			int x = 7 - (z - otmp) % 7;
			int dom = z + x;

			// dom counts days from the end of February, so values above 31 run into April through
			// the TimeSpan. For example, year 2024 gives d 4, r 0, z 25, x 6 and dom 31, which is
			// 1 March plus 30 days.
			return new DateTime(year, 3, 1) + new TimeSpan(dom - 1, 0, 0, 0);
		}
    }
}
