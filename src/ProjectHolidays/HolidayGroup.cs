using System;
using System.Collections.Generic;
using System.Xml;

namespace ProjectHolidays
{
	/// <summary>
	/// Represents a group of holidays.
	/// </summary>
	public class HolidayGroup
	{
		public enum GroupKind { State, Land, District, None }

		private readonly HolidayGroup.GroupKind _kind = HolidayGroup.GroupKind.None;

		public HolidayGroup.GroupKind Kind { get { return _kind; } }

		private readonly HolidayGroups _parent;
		private readonly Holidays _holidays;
		private readonly HolidayGroups _groups;
		private readonly Names _names;

		/// <summary>
		/// Gets the parent holiday groups.
		/// </summary>
		public HolidayGroups Parent { get { return _parent; } }

		/// <summary>
		/// Gets the parent holiday group.
		/// </summary>
		public HolidayGroup ParentGroup { get { return Parent == null ? null : Parent.Parent; } }

		/// <summary>
		/// Gets the child holiday groups.
		/// </summary>
		public HolidayGroups Children { get { return _groups; } }

		/// <summary>
		/// Gets the holidays.
		/// </summary>
		public Holidays Holidays { get { return _holidays; } }

		/// <summary>
		/// Gets the name of the holiday group.
		/// </summary>
		public string Name { get { return _names[System.Threading.Thread.CurrentThread.CurrentUICulture.LCID]; } }

		/// <summary>
		/// Gets the number of holidays by which the current holiday group differs from its parent.
		/// </summary>
		public int HolidayDelta
		{
			get
			{
				// Calculate the delta by which the holiday group differs from its parent.
				int delta = 0;

				// If this group has no parent, simply calculate the total delta.
				if (this.ParentGroup == null)
				{
					// At the root, each available holiday counts as plus one and each switched-off
					// one as minus one.
					foreach (Holiday holiday in this.Collect())
						delta += holiday.Date is NotAvailableDate ? -1 : 1;
					return delta;
				}

				// Get a list of collected holidays from the parent group.
				Holidays parentHolidays = this.ParentGroup.Collect();

				// A holiday counts plus one when it is new or re-enabled here, and minus one when
				// it is switched off here but available in the parent.
				foreach (Holiday holiday in this.Collect())
				{
					// Holidays with the same name but different dates are not counted as a change.
					if (!parentHolidays.Contains(holiday.Name))
						delta++;
					else if (holiday.Date is NotAvailableDate)
					{
						if (!(parentHolidays[holiday.Name].Date is NotAvailableDate))
							delta--;
					}
					else if (parentHolidays[holiday.Name].Date is NotAvailableDate)
						delta++;
				}

				return delta;
			}
		}

		/// <summary>
		/// Gets the number of holidays by which the current holiday group differs from its parent as a string, containing the leading sign.
		/// </summary>
		public string HolidayDeltaString
		{
			get
			{
				int delta = this.HolidayDelta;
				// Zero is shown as "+0".
				return delta >= 0 ? "+" + delta.ToString() : delta.ToString();
			}
		}



		public HolidayGroup(HolidayGroups parentGroups, XmlNode group)
		{
			string name;

			_parent = parentGroups;

			// Without a name attribute the group is the root "Holidays", and any kind attribute is
			// ignored, leaving None.
			if (group.Attributes["name"] != null)
			{
				name = group.Attributes["name"].Value;
				if (group.Attributes["kind"] != null)
				{
					string groupKind = group.Attributes["kind"].Value;
					// Title casing lets the XML use lower case such as "state"; an unknown value
					// throws in Enum.Parse.
					groupKind = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(groupKind);
					_kind = (GroupKind)Enum.Parse(typeof(GroupKind), groupKind);
				}
			}
			else
			{
				name = "Holidays";
			}

			// Holidays are built before child groups, so children can find this group's holidays
			// when resolving available and not-available entries.
			_holidays = group["holidays"] != null ? new Holidays(this, group["holidays"]) : new Holidays(this);
			_groups = group["groups"] != null ? new HolidayGroups(this, group["groups"]) : new HolidayGroups(this);
			_names = group["names"] != null ? new Names(group["names"]) : new Names();
			_names.Default = name;
		}

		/// <summary>
		/// Collects the holidays of this group and its parent group.
		/// </summary>
		/// <returns>A new holidays list.</returns>
		public Holidays Collect()
		{
			// The merge is keyed by localized name, so a child entry replaces an ancestor entry
			// with the same name.
			Dictionary<string, Holiday> collected = new Dictionary<string, Holiday>();
			Collect(ref collected);
			return new Holidays(this, collected.Values);
		}

		/// <summary>
		/// Collects the holidays of this group and its parent group.
		/// </summary>
		/// <param name="collected">The collection with the result.</param>
		private void Collect(ref Dictionary<string, Holiday> collected)
		{
			// Ancestors are added first so that nearer groups override them.
			if (this.ParentGroup != null) { this.ParentGroup.Collect(ref collected); }
			foreach (Holiday holiday in _holidays) { collected[holiday.Name] = holiday; }
		}

        /// <summary>
        /// Finds a holiday with the given name.
        /// </summary>
        /// <param name="holidayName">The name of the holiday.</param>
        /// <returns>The holiday or null, if none found</returns>
		public Holiday FindHoliday(string holidayName)
		{
			return FindHoliday(holidayName, true);
		}

        /// <summary>
        /// Finds a holiday with the given name.
        /// </summary>
        /// <param name="holidayName">The name of the holiday.</param>
        /// <param name="recursive">Specifies whether to check also the child groups.</param>
        /// <returns>The holiday or null, if none found</returns>
		public Holiday FindHoliday(string holidayName, bool recursive)
		{
			if (_holidays != null)
			{
				foreach (Holiday holiday in _holidays)
				{
					if (holiday.Name.Equals(holidayName)) { return holiday; }
				}
			}
			if (_groups != null && recursive)
			{
				foreach (HolidayGroup group in _groups)
				{
					// Recurses through all descendants depth first and returns the first match.
					Holiday testHoliday = group.FindHoliday(holidayName);
					if (testHoliday != null) { return testHoliday; }
				}
			}
			return null;
		}

		public override string ToString()
		{
			return base.ToString() + " " + this.Name + "(" + this.HolidayDeltaString + ")";
		}
	}
}
