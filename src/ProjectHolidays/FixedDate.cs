/*
 * Dates a holiday on the same month and day each year, optionally only in years when that day
 * falls on one given weekday. IsAvailable and GetDate both rebuild the date for the year and apply
 * the same weekday test, while CompatibleWith and Contains compare two such rules.
 */
using System;
using System.Xml;

namespace ProjectHolidays
{
    public class FixedDate : BaseDate
    {
        private readonly int _month;
        private readonly int _day;
        private readonly DayOfWeek? _weekday;

		public bool HasWeekday { get { return _weekday != null; } }

		public FixedDate(string date)
        {
            // Expects "MM?DD": the month comes from characters 0-1 and the day from 3-4, so
            // "05/01" gives month 5 and day 1; the separator character is not checked.
            _month = int.Parse(date.Substring(0, 2));
            _day = int.Parse(date.Substring(3, 2));
        }

        public FixedDate(XmlNode date, XmlNode onlyWeekday)
        {
            string dateAttr = date.Value;
            _month = int.Parse(dateAttr.Substring(0, 2));
            _day = int.Parse(dateAttr.Substring(3, 2));

            // Enum.Parse needs a DayOfWeek name such as "Monday"; without the attribute _weekday
            // stays null and every year matches.
            if (onlyWeekday != null) { _weekday = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), onlyWeekday.Value); }
        }

        public override bool IsAvailable(int year)
        {
            // new DateTime throws for a day the year lacks, such as 02/29 in a non-leap year.
            DateTime theDate = new DateTime(year, _month, _day);
            return _weekday == null || _weekday == theDate.DayOfWeek;
        }

        public override DateTime GetDate(int year)
        {
            DateTime theDate = new DateTime(year, _month, _day);

			if (_weekday == null || _weekday == theDate.DayOfWeek) { return theDate; }
			return DateTime.Now;
        }

		public override string ToString() { return "at " + _month.ToString("00") + "/" + _day.ToString("00"); }

		public override bool CompatibleWith(IDate date)
		{
			if (!base.CompatibleWith(date)) { return false; }

			FixedDate fixedDate = date as FixedDate;
			if (fixedDate == null) { return false; }

			// The runtime types already match here, and a rule without a weekday is compatible
			// with any weekday.
			if (!this.HasWeekday || !fixedDate.HasWeekday) { return true; }

			return _weekday.Value == fixedDate._weekday.Value;
		}

		public override bool Contains(IDate date)
		{
			FixedDate fixedDate = date as FixedDate;
			if (fixedDate == null) { return false; }

			return !this.HasWeekday && fixedDate.HasWeekday;
		}
	}
}
