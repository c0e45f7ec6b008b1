/*
 * Builds one holiday from its XML element: a default name plus localized names, an optional
 * statutory flag, and a date rule chosen from the child element. The not-available and available
 * forms have no date of their own. They borrow the date of the same-named holiday that
 * FindParentHoliday locates, so the parent and the names must be set before the date is chosen.
 */
using System;
using System.Xml;

namespace ProjectHolidays
{
    public class Holiday
    {
        private readonly IDate _date;
        private readonly Holidays _parent;
        private readonly bool _statutory;
		private readonly Names _names;

        public Holiday(Holidays parentHolidays, XmlNode holiday)
        {
			XmlAttributeCollection attr;

			_parent = parentHolidays;

            // The name attribute becomes the fallback for every locale that has no entry in names.
            string name = holiday.Attributes["name"].Value;

			_names = holiday["names"] != null ? new Names(holiday["names"]) : new Names();
			_names.Default = name;

            // Without the attribute the holiday stays non-statutory; bool.Parse accepts only
            // "true" or "false", in any letter case.
            if (holiday.Attributes["statutory"] != null)
            {
                _statutory = bool.Parse(holiday.Attributes["statutory"].Value);
            }

            // Child elements are tested in this order, so the first one present decides the date
            // type; if none is present, NotSupportedException is thrown.
            if (holiday["fixed-date"] != null)
            {
                _date = new FixedDate(holiday["fixed-date"].Attributes["at"], holiday["fixed-date"].Attributes["only-weekday"]);
            }
            else if (holiday["weekday-before"] != null)
            {
                attr = holiday["weekday-before"].Attributes;
                _date = new WeekdayBeforeDate(attr["at"].Value, attr["weekday"].Value);
            }
            else if (holiday["easter-relative"] != null)
            {
                _date = new EasterDate(holiday["easter-relative"].Attributes["by"].Value);
            }
            else if (holiday["not-available"] != null)
            {
                Holiday parentHoliday = FindParentHoliday();
                if (parentHoliday == null) { throw new ApplicationException("No parent holiday with date specification found."); }
				// Unwrapping keeps the wrapper one level deep: a holiday whose parent is itself
				// not available still wraps the underlying rule.
				NotAvailableDate na = parentHoliday.Date as NotAvailableDate;
				if(na != null) {
					_date = new NotAvailableDate(na.Original);
				}
				else {
					_date = new NotAvailableDate(parentHoliday.Date);
				}
			}
            else if (holiday["available"] != null)
            {
                Holiday parentHoliday = FindParentHoliday();
                if (parentHoliday == null) { throw new ApplicationException("No parent holiday with date specification found."); }
				// Under a not-available parent this restores the original rule; the same IDate
				// instance is shared with the parent.
				NotAvailableDate na = parentHoliday.Date as NotAvailableDate;
				if(na != null) {
					_date = na.Original;
				}
				else {
					_date = parentHoliday.Date;
				}
			}
			else { throw new NotSupportedException("Unknown holiday date type."); }
        }

		/// <summary>
		/// Gets the parent holidays.
		/// </summary>
		public Holidays Parent { get { return _parent; } }

		/// <summary>
		/// Gets the parent holiday group.
		/// </summary>
		public HolidayGroup ParentGroup { get { return Parent == null ? null : Parent.Parent; } }

		/// <summary>
		/// Gets the parent holiday groups.
		/// </summary>
		public HolidayGroups ParentGroups { get { return ParentGroup == null ? null : ParentGroup.Parent; } }

		/// <summary>
		/// Gets the name of the holiday.
		/// </summary>
		public string Name { get { return _names[System.Threading.Thread.CurrentThread.CurrentUICulture.LCID]; } }

		/// <summary>
		/// Gets a value that indicates whether the holiday is statutory.
		/// </summary>
		public bool Statutory { get { return _statutory; } }

		/// <summary>
		/// Gets the date of the holiday.
		/// </summary>
		public IDate Date { get { return _date; } }

		/// <summary>
		/// Finds the parent holiday of this holiday.
		/// </summary>
		/// <returns>The parent holiday or null, if none found.</returns>
		public Holiday FindParentHoliday()
		{
			// A holiday whose group sits in no group list has nowhere to search.
			if (this.ParentGroups == null) { return null; }
			if (this.ParentGroup == null) { return null; }
			// Searches the sibling groups and their subgroups while skipping this holiday's own
			// group, then the containing group's own holidays, then higher levels. The match is by
			// Name, which depends on the current UI culture.
			return this.ParentGroups.FindHolidayExcluding(this.ParentGroup, this.Name);
		}

		public override string ToString()
        {
            return (_statutory ? "S" : "Non-s") + "tatuory " + _names.Default + " holiday " + _date?.ToString();
        }
    }
}
