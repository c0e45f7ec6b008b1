using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace ProjectHolidays
{
	/// <summary>
	/// Represents a group of holidays.
	/// </summary>
	public class Holidays : IEnumerable<Holiday>
	{
		private readonly HolidayGroup _parent;

		/// <summary>
		/// Gets the parent holiday group.
		/// </summary>
		public HolidayGroup Parent { get { return _parent; } }

		/// <summary>
		/// Gets the number of holidays in this collection.
		/// </summary>
		public int Count { get { return _list.Count; } }

		/// <summary>
		/// Gets the holiday at the given key.
		/// </summary>
		public Holiday this[string key] { get { return _list[key]; } }

		private readonly Dictionary<string, Holiday> _list = new Dictionary<string, Holiday>();

		public Holidays(HolidayGroup parentGroup) { _parent = parentGroup; }

		public Holidays(HolidayGroup parentGroup, IEnumerable<Holiday> holidays)
		{
			_parent = parentGroup;
			// Duplicate names throw on Add.
			foreach (Holiday holiday in holidays) { _list.Add(holiday.Name, holiday); }
		}

        public Holidays(HolidayGroup parentGroup, XmlNode holidays)
        {
            _parent = parentGroup;
            foreach (XmlNode currentNode in holidays.ChildNodes)
            {
                // XML comments are skipped; any other non-element node is still treated as a
                // holiday and fails when attributes are read.
                if (currentNode.NodeType != XmlNodeType.Comment)
                {
                    Holiday holiday = new Holiday(this, currentNode);
                    // Keyed by the name for the current UI culture, so two holidays that share a
                    // localized name throw here.
                    _list.Add(holiday.Name, holiday);
                }
            }
        }

        public bool Contains(string holidayName) { return _list.ContainsKey(holidayName); }
		
		public IEnumerator<Holiday> GetEnumerator() { return _list.Values.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return _list.Values.GetEnumerator(); }
	}
}
