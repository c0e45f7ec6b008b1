/*
 * Holds a group's holidays keyed by Name, built empty, from a sequence or from the child nodes of
 * an XML element, each XML child becoming a Holiday that points back to this collection.
 */
namespace CSharp_ProjectHolidays
{
using System.Xml;
using System.Collections;
using System.Collections.Generic;

public class Holidays: IEnumerable<Holiday> {
	private readonly HolidayGroup _parent;
	public HolidayGroup Parent { get { return _parent; } }

	public int Count { get { return _list.Count; } }

	/// <summary>
	/// Throws KeyNotFoundException for an unknown name; use Contains to check first.
	/// </summary>
	public Holiday this[string key] { get { return _list[key]; } }

	private readonly Dictionary<string, Holiday> _list = new Dictionary<string, Holiday>();

	public Holidays(HolidayGroup parentGroup) {
		_parent = parentGroup;
	}

	public Holidays(HolidayGroup parentGroup, IEnumerable<Holiday> holidays) {
		_parent = parentGroup;

		foreach (Holiday holiday in holidays) {
			// Dictionary.Add throws on a duplicate holiday name.
			_list.Add(holiday.Name, holiday);
		}
	}

	public Holidays(HolidayGroup parentGroup, XmlNode holidays) {
		_parent = parentGroup;

		foreach (XmlNode holiday in holidays.ChildNodes) {
			// XML comments are skipped so they are not parsed as holidays.
			if(holiday.NodeType == XmlNodeType.Comment)
				continue;

			Holiday h = new Holiday(this, holiday);
			_list.Add(h.Name, h);
		}
	}

	public bool Contains(string holidayName) {
		return _list.ContainsKey(holidayName);
	}

	public IEnumerator<Holiday> GetEnumerator() {
		return _list.Values.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator() {
		return _list.Values.GetEnumerator();
	}
}
}
