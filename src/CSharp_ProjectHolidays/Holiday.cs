/*
 * Builds one holiday from an XML element: its names, its statutory flag and a date rule taken from
 * the first recognised child element. Elements that mark a holiday unavailable, or available
 * again, carry no date of their own. They borrow it from the same-named holiday that
 * FindParentHoliday finds in sibling groups and then in enclosing groups. Name, and so that
 * lookup, depends on the current UI culture.
 */
using System;
using System.Xml;
using System.Threading;

namespace CSharp_ProjectHolidays
{
    public class Holiday
    {
        private readonly IDate _date;
        private readonly Holidays _parent;
        private readonly bool _statutory;
        private readonly Names _names;

        public Holiday(Holidays parentHolidays, XmlNode holiday)
        {
            _parent = parentHolidays;

            // Name may be localized
            string defaultName = holiday.Attributes["name"].Value;
            // Names must be set before any date branch runs, because FindParentHoliday searches by
            // Name.
            _names = holiday["names"] != null ? new Names(holiday["names"]) : new Names();
            _names.Default = defaultName;

            // Optional: a national holiday (statutory holiday)
            if (holiday.Attributes["statutory"] != null)
                _statutory = Boolean.Parse(holiday.Attributes["statutory"].Value);

            // Date description

            if (holiday["fixed-date"] != null)
            {
                // Date children are checked in a fixed order and the first one present returns:
                // fixed-date, weekday-before, easter-relative, not-available, available. An
                // element with several of them uses only the earliest.
                _date = new FixedDate(holiday["fixed-date"].Attributes["at"],
                                               holiday["fixed-date"].Attributes["only-weekday"]);
                return;
            }

            if (holiday["weekday-before"] != null)
            {
                XmlAttributeCollection atts = holiday["weekday-before"].Attributes;
                _date = new WeekdayBeforeDate(atts["at"].Value, atts["weekday"].Value);
                return;
            }

            if (holiday["easter-relative"] != null)
            {
                _date = new EasterDate(holiday["easter-relative"].Attributes["by"].Value);
                return;
            }

            if (holiday["not-available"] != null)
            {
                // find parent
                Holiday parent = FindParentHoliday();
                if (parent == null)
                    throw new ApplicationException("No parent holiday with date specification found.");
                // If the found holiday is itself marked unavailable, its wrapped original is
                // reused, so a NotAvailableDate never wraps another NotAvailableDate.
                if (parent.Date is NotAvailableDate)
                {
                    NotAvailableDate parentOriginalNAD = parent.Date as NotAvailableDate;
                    _date = new NotAvailableDate(parentOriginalNAD.Original);
                }
                else
                {
                    _date = new NotAvailableDate(parent.Date);
                }
                return;
            }

            if (holiday["available"] != null)
            {
                // find parent
                Holiday parent = FindParentHoliday();
                if (parent == null)
                    throw new ApplicationException("No parent holiday with date specification found.");
                // Re-enabling unwraps the found holiday's original rule; if that holiday was never
                // disabled, its rule object is shared as it is.
                if (parent.Date is NotAvailableDate)
                {
                    NotAvailableDate parentNAD = parent.Date as NotAvailableDate;
                    _date = parentNAD.Original;
                }
                else
                {
                    _date = parent.Date;
                }
                return;
            }

            throw new NotSupportedException("Unknown holiday date type.");
        }

        public Holidays Parent
        {
            get
            {
                return _parent;
            }
        }

        public HolidayGroup ParentGroup
        {
            get
            {
                if (Parent == null)
                    return null;

                return Parent.Parent;
            }
        }
        public HolidayGroups ParentGroups
        {
            get
            {
                if (ParentGroup == null)
                    return null;

                return ParentGroup.Parent;
            }
        }

        public string Name
        {
            get
            {
                // Looks up the name for the current UI culture's LCID and falls back to the
                // default name when no translation exists.
                return _names[System.Threading.Thread.CurrentThread.CurrentUICulture.LCID];
            }
        }
        public bool Statutory
        {
            get
            {
                return _statutory;
            }
        }

        public IDate Date
        {
            get
            {
                return _date;
            }
        }

        /// <summary>
        /// Returns null unless this holiday's group sits inside another group's children. Otherwise
        /// it searches sibling groups, skipping this holiday's own group so its own entry isn't
        /// returned, and then climbs outward.
        /// </summary>
        public Holiday FindParentHoliday()
        {
            if (ParentGroups == null)
                return null;

            if (ParentGroup == null)
                return null;

            return ParentGroups.FindHolidayExcluding(ParentGroup, Name);
        }

        public override string ToString()
        {
            string kind = Statutory ? "S" : "Non-s";

            return kind + "tatuory " + _names.Default + " holiday " + _date;
        }
    }
}
