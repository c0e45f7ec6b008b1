/*
 * Builds a tree of holiday groups from XML. Each group owns its holidays and a container of child
 * groups, and owner links lead back up the tree. Collect merges the holidays of all ancestor
 * groups with this group's own, keyed by localized name, so a nearer group's entry replaces an
 * inherited one. HolidayDelta compares that merged set with the parent group's to count what a
 * group adds or removes, and FindHoliday searches a group and its descendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Globalization;
using System.Threading;

namespace CSharp_ProjectHolidays
{
    /// <summary>
    /// A HolidayGroup is a collection of common holidays. It can be derived from a parent HolidayGroup,
    /// which allows graceful overwriting of holiday details.
    /// This can be used to organize holidays by country and state.
    /// </summary>
    public class HolidayGroup
    {
        /// <summary>
        /// Per convention, a holiday group can represent a state, land or district.
        /// When regarding historical calendars, even more levels might be added.
        /// At the moment, this is no extra functionality.
        /// It is anticipated to use a generic structure for tree view nodes.
        /// </summary>
        public enum GroupKind
        {
            State,
            Land,
            District,
            None
        }

        private readonly GroupKind _kind = GroupKind.None;
        public GroupKind Kind { get { return _kind; } }

        private readonly HolidayGroups _parent;
        public HolidayGroups Parent { get { return _parent; } }

        public HolidayGroup ParentGroup
        {
            get
            {
                if (Parent == null)
                    return null;
                // Parent is the container this group sits in; that container's owner is the
                // enclosing group, or null at the top.
                return Parent.Parent;
            }
        }

        private readonly Holidays _holidays;
        private readonly HolidayGroups _groups;
        private readonly Names _names;

        public HolidayGroups Children { get { return _groups; } }

        public Holidays Holidays { get { return _holidays; } }

        public string Name
        {
            get
            {
                return _names[System.Threading.Thread.CurrentThread.CurrentUICulture.LCID];
            }
        }

        public int HolidayDelta
        {
            get
            {
                int res = 0;
                if (ParentGroup == null)
                {
                    // For a root group every collected holiday counts +1, or -1 when marked
                    // unavailable; for example 5 available and 1 unavailable give 4.
                    foreach (var h in Collect())
                    {
                        res += (h.Date is NotAvailableDate) ? -1 : +1;
                    }

                    return res;
                }

                // Against a parent, only changes count. A name the parent lacks adds 1, switching
                // off an inherited holiday subtracts 1, switching one back on adds 1, and
                // unchanged entries add nothing. Example: the parent has A and an unavailable B,
                // and the child adds C, re-enables B and disables A, giving +1 +1 -1 = +1.
                var parentHolidays = ParentGroup.Collect();
                foreach (var h in Collect())
                {
                    if (!parentHolidays.Contains(h.Name))
                    {
                        res++;
                        continue;
                    }

                    if (h.Date is NotAvailableDate && !(parentHolidays[h.Name].Date is NotAvailableDate))
                    {
                        res--;
                        continue;
                    }

                    if (!(h.Date is NotAvailableDate) && parentHolidays[h.Name].Date is NotAvailableDate)
                    {
                        res++;
                        continue;
                    }
                }

                return res;
            }
        }

        public string HolidayDeltaString
        {
            get
            {
                int hd = HolidayDelta;
                // Zero and positive values get a plus sign, so 0 becomes "+0" and -2 stays "-2".
                return hd < 0 ? hd.ToString() : "+" + hd;
            }
        }

        public HolidayGroup(HolidayGroups parentGroups, XmlNode group)
        {
            _parent = parentGroups;

            const string defaultGroupName = "Holidays";

            string theName;
            if (group.Attributes["name"] == null)
            {
                theName = defaultGroupName;
            }
            else
            {
                theName = group.Attributes["name"].Value;
                if (group.Attributes["kind"] != null)
                {
                    string kind = group.Attributes["kind"].Value;
                    // ToTitleCase turns a value like "state" into "State" to match the enum
                    // member, and Enum.Parse throws for a value that isn't a member. The kind is
                    // read only when a name attribute is present.
                    kind = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(kind);
                    _kind = (GroupKind)Enum.Parse(typeof(GroupKind), kind);
                }
            }
            // _parent is already assigned, so holidays and child groups created here can walk up
            // through this group during their own construction.
            _holidays = group["holidays"] != null ? new Holidays(this, group["holidays"]) : new Holidays(this);

            _groups = group["groups"] != null ? new HolidayGroups(this, group["groups"]) : new HolidayGroups(this);
            _names = group["names"] != null ? new Names(group["names"]) : new Names();

            _names.Default = theName;
        }

        // Collect the holidays of this group, taking into account holidays
        // defined by parent groups or this group itself.
        public Holidays Collect()
        {
            Dictionary<string, Holiday> collected = new Dictionary<string, Holiday>();
            Collect(ref collected);
            return new Holidays(this, collected.Values);
        }

        private void Collect(ref Dictionary<string, Holiday> collected)
        {
            // Ancestors are merged first and this group's holidays afterwards, so the nearest
            // definition of a name overwrites the inherited one. Two same-named holidays in one
            // group leave the later one.
            if (ParentGroup != null)
                ParentGroup.Collect(ref collected);

            foreach (Holiday h in _holidays)
            {
                collected[h.Name] = h;
            }
        }

        // Find in this group or in child groups
        public Holiday FindHoliday(string holidayName)
        {
            return FindHoliday(holidayName, true);
        }

        public Holiday FindHoliday(string holidayName, bool recursive)
        {
            // Matching is by exact localized name. The search is depth-first, this group's own
            // holidays before each child group in order, and the first hit wins.
            if (_holidays != null)
                foreach (Holiday h in _holidays)
                    if (h.Name.Equals(holidayName))
                        return h;

            if (_groups != null)
                if (recursive)
                    foreach (HolidayGroup g in _groups)
                    {
                        Holiday h = g.FindHoliday(holidayName);
                        if (h != null)
                            return h;
                    }

            return null;
        }

        public override string ToString()
        {
            // Includes HolidayDeltaString, so every call collects the holidays of this group and
            // of its parent group.
            return base.ToString() + " " + Name + "(" + HolidayDeltaString + ")";
        }

    }
}
