/*
 * Dates a holiday on the last given weekday strictly before a fixed month and day.
 */
using System;

namespace ProjectHolidays
{
    public class WeekdayBeforeDate : FixedDate
    {
        private readonly DayOfWeek _weekday;

        public WeekdayBeforeDate(string date, string weekday) : base(date)
        {
            _weekday = (DayOfWeek)Enum.Parse(_weekday.GetType(), weekday);
        }

        public override DateTime GetDate(int year)
        {
            if (!IsAvailable(year)) { return DateTime.Now; }
            DateTime date = base.GetDate(year);
            // Equal weekdays step back a full week. For an anchor on Sunday (0) and a target of
            // Wednesday (3), the shift is 3-0-7 = -4 days; for an anchor on Wednesday and a target
            // of Sunday, it is 0-3 = -3.
            if (date.DayOfWeek <= _weekday) { date += new TimeSpan((int)_weekday - (int)date.DayOfWeek - 7, 0, 0, 0); }
            else { date += new TimeSpan((int)_weekday - (int)date.DayOfWeek, 0, 0, 0); }
            return date;
        }

		public override string ToString() { return "at " + _weekday.ToString() + " before " + base.ToString(); }
    }
}
