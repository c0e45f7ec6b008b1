/*
 * Resolves yearly holiday dates: FixedDate is a month/day, optionally valid only on one weekday,
 * and WeekdayBeforeDate steps back to the last given weekday before it. GetDate returns the
 * current time when a year does not apply, so callers check IsAvailable first.
 */
namespace CSharp_ProjectHolidays
{
using System;
using System.Xml;

public abstract class BaseDate: IDate {

	public abstract bool IsAvailable(int year);

	/// <summary>
	/// Checks fromYear inclusive up to toYear exclusive; an empty range (fromYear &gt;= toYear)
	/// returns false.
	/// </summary>
	public bool IsAvailable(int fromYear, int toYear) {
		for (int i = fromYear; i < toYear; i++)
			if (IsAvailable(i))
				return true;
		return false;
	}

	public abstract DateTime GetDate(int year);

	public virtual bool Contains(IDate date) {
		return false;
	}

	public virtual bool CompatibleWith(IDate date) {
		return GetType() == date.GetType();
	}
}

public class FixedDate: BaseDate {
	private readonly int _month;
	private readonly int _day;
	private readonly DayOfWeek? _weekday;
	public bool HasWeekday { get { return _weekday != null; } }

	public FixedDate(string date) {
		// Fixed positions: "12/25" gives month 12, day 25.
		_month = Int32.Parse(date.Substring(0, 2));
		_day = Int32.Parse(date.Substring(3, 2));
	}

	public FixedDate(XmlNode date, XmlNode onlyWeekday) {
		string value = date.Value;
		_month = Int32.Parse(value.Substring(0, 2));
		_day = Int32.Parse(value.Substring(3, 2));
		if (onlyWeekday != null) {
			_weekday = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), onlyWeekday.Value);
		}
	}

	public override bool IsAvailable(int year) {
		// Throws for a day missing in that year, such as 02/29 in a non-leap year.
		DateTime date = new DateTime(year, _month, _day);

		if (HasWeekday)
			return _weekday == date.DayOfWeek;
		
		return true;
	}

	public override DateTime GetDate(int year) {
		DateTime date = new DateTime(year, _month, _day);

		if (HasWeekday && _weekday != date.DayOfWeek)
			return DateTime.Now;

		return date;
	}

	public override string ToString() {
		return "at " + _month.ToString("00") + "/" + _day.ToString("00");
	}

	public override bool CompatibleWith(IDate date) {
		if (!base.CompatibleWith(date))
			return false;

		FixedDate d = date as FixedDate;
		if (d == null)
			return false;

		if (!HasWeekday || !d.HasWeekday)
			return true;

		return _weekday.Value == d._weekday.Value;
	}

	public override bool Contains(IDate date) {
		FixedDate d = date as FixedDate;
		if (d == null)
			return false;

		// True only when this is the unrestricted form of a weekday-restricted date.
		return !HasWeekday && d.HasWeekday;
	}
}

public class WeekdayBeforeDate: FixedDate {
	private readonly DayOfWeek _weekday;

	public WeekdayBeforeDate(string date, string weekday): base(date) {
		_weekday = (DayOfWeek)Enum.Parse(_weekday.GetType(), weekday);
	}

	public override DateTime GetDate(int year) {
		if (!IsAvailable(year))
			return DateTime.Now;
	
		DateTime date = base.GetDate(year);
		
		// Takes the latest target weekday strictly before the date: a Wednesday with target Friday
		// adds 5-3-7 = -5 days; a matching weekday goes back 7.
		if (date.DayOfWeek <= _weekday)
			date += new TimeSpan((int)_weekday - (int)date.DayOfWeek - 7, 0, 0, 0);
		else
			date -= new TimeSpan((int)date.DayOfWeek - (int)_weekday, 0, 0, 0);

		return date;
	}

	public override string ToString() {
		return "at " + _weekday + " before " + base.ToString();
	}
}
}
