using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace ProjectHolidays
{
	/// <summary>
	/// Represents a group of holiday groups.
	/// </summary>
	public class HolidayGroups : IEnumerable<HolidayGroup>
	{
		private readonly HolidayGroup _parent;

		/// <summary>
		/// Gets the parent holiday group.
		/// </summary>
		public HolidayGroup Parent { get { return _parent; } }

		/// <summary>
		/// Gets the parent groups.
		/// </summary>
		public HolidayGroups ParentGroups { get { return Parent == null ? null : Parent.Parent; } }

		private readonly List<HolidayGroup> _list = new List<HolidayGroup>();

		public HolidayGroups(HolidayGroup parentGroup) { _parent = parentGroup; }

        public HolidayGroups(HolidayGroup parentGroup, XmlNode groups)
        {
            _parent = parentGroup;
            foreach (XmlNode currentNode in groups.ChildNodes) { _list.Add(new HolidayGroup(this, currentNode)); }
        }

        /// <summary>
        /// Searches sibling subtrees first, then the owning group itself, then further up, never
        /// looking back into the excluded group.
        /// </summary>
        public Holiday FindHolidayExcluding(HolidayGroup group, string holidayName)
		{
			Holiday holiday;

			// Search in the groups for a holiday with the name holidayName.
			foreach (HolidayGroup g in _list)
			{
				// Reference comparison skips the excluded group and its whole subtree.
				if (g != group && (holiday = g.FindHoliday(holidayName)) != null) { return holiday; }
			}

			// No parent, no holiday.
			if (this.Parent == null) { return null; }

			// Search in the parent.
			if ((holiday = this.Parent.FindHoliday(holidayName, false)) != null) { return holiday; }

			// No parent groups, no holiday.
			if (this.ParentGroups == null) { return null; }

			// Search in the parent groups.
			return this.ParentGroups.FindHolidayExcluding(this.Parent, holidayName);
		}

		/// <summary>
		/// Gets the enumerator.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<HolidayGroup> GetEnumerator() { return _list.GetEnumerator(); }

		/// <summary>
		/// Gets the enumerator as an object.
		/// </summary>
		/// <returns></returns>
		IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }

		public override string ToString()
		{
			if (Parent != null) { return base.ToString() + " for " + this.Parent.ToString(); }
			else							{ return base.ToString(); }
		}
	}
}
