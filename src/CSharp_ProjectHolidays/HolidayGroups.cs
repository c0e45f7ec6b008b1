/*
 * Holds the child groups of one owning group, built from an XML element's child nodes in document
 * order, and searches outward through the tree for a holiday by name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace CSharp_ProjectHolidays
{
    public class HolidayGroups : IEnumerable<HolidayGroup>
    {
        private readonly HolidayGroup _parent;
        public HolidayGroup Parent
        {
            get
            {
                return _parent;
            }
        }

        public HolidayGroups ParentGroups
        {
            get
            {
                if (Parent == null)
                    return null;
                return Parent.Parent;
            }
        }

        private readonly List<HolidayGroup> _list = new List<HolidayGroup>();

        public HolidayGroups(HolidayGroup parentGroup)
        {
            _parent = parentGroup;
        }

        public HolidayGroups(HolidayGroup parentGroup, XmlNode groups)
        {
            _parent = parentGroup;
            foreach (XmlNode group in groups.ChildNodes)
            {
                _list.Add(new HolidayGroup(this, group));
            }
        }

        /// <summary>
        /// Searches every sibling subtree except the given group, compared by reference. It then
        /// checks the owning group's own holidays without descending, which would revisit the
        /// excluded branch. Next it repeats one level up, excluding the owner, and returns null at
        /// the top.
        /// </summary>
        public Holiday FindHolidayExcluding(HolidayGroup group, string holidayName)
        {
            foreach (HolidayGroup g in _list)
            {
                if (g == group) continue;

                Holiday holiday = g.FindHoliday(holidayName);
                if (holiday != null)
                    return holiday;
            }

            if (Parent == null)
                return null;

            Holiday h = Parent.FindHoliday(holidayName, false);
            if (h != null)
                return h;

            if (ParentGroups == null)
                return null;
            return ParentGroups.FindHolidayExcluding(Parent, holidayName);
        }

        public IEnumerator<HolidayGroup> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        public override string ToString()
        {
            return (Parent != null) ? base.ToString() + " for " + Parent : base.ToString();
        }
    }
}
