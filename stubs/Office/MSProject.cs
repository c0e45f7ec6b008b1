// Stand-in for Microsoft Project's object model (Microsoft.Office.Interop.MSProject): only the
// members the add-ins call, keeping calendars in memory so a run shows what the add-ins did.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.MSProject
{
    public enum PjExceptionType { pjYearlyMonthDay }

    public enum PjOrganizer { pjCalendars }

    public class Application
    {
        public Application(string version)
        {
            Version = version;
            bool hasExceptions = int.Parse(version.Split('.')[0]) >= 12;
            ActiveProject = new Project(new[] { "Standard", "24 Hours", "Night Shift" }.Select(n => new Calendar(n, hasExceptions)));
        }

        public string Version { get; private set; }

        public Project ActiveProject { get; private set; }

        public void Organizer(PjOrganizer organizer, object second = null)
        {
            // Only prints, unlike Project, whose Organizer opens the Organizer dialog box.
            Console.WriteLine("Project: Organizer(" + organizer + ")");
        }

        public void BaseCalendars(int index, object second = null)
        {
            // Only prints the calendar's name, unlike Project, whose BaseCalendars opens the
            // Change Working Time dialog box.
            Console.WriteLine("Project: BaseCalendars(" + index + ") opens " + ActiveProject.BaseCalendars[index].Name);
        }
    }

    public class Project
    {
        public Project(IEnumerable<Calendar> calendars)
        {
            BaseCalendars = calendars.ToList();
            CommandBars = new Microsoft.Office.Core.CommandBars();
        }

        public List<Calendar> BaseCalendars { get; private set; }

        public Microsoft.Office.Core.CommandBars CommandBars { get; private set; }
    }

    public class Calendar
    {
        private readonly Dictionary<DateTime, bool> _working = new Dictionary<DateTime, bool>();

        public Calendar(string name, bool hasExceptions)
        {
            Name = name;
            if (hasExceptions) { Exceptions = new Exceptions(); }
        }

        public string Name { get; private set; }

        /// <summary>Null before Project 2007 (version 12), which had no exceptions.</summary>
        public Exceptions Exceptions { get; private set; }

        public Indexed<Year> Years { get { return new Indexed<Year>(y => new Year(this, Convert.ToInt32(y))); } }

        /// <summary>The days set to a working state other than their default, for the host's report.</summary>
        public IEnumerable<DateTime> NonWorkingDays { get { return _working.Where(d => !d.Value).Select(d => d.Key).OrderBy(d => d); } }

        internal bool IsWorking(DateTime date)
        {
            bool working;
            // In this stub, a day with no entry counts as working only on Monday to Friday, in
            // every calendar, unlike Project, whose 24 Hours calendar works all seven days.
            return _working.TryGetValue(date, out working) ? working : date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }

        internal void SetWorking(DateTime date, bool? working)
        {
            if (working.HasValue) { _working[date] = working.Value; } else { _working.Remove(date); }
        }
    }

    /// <summary>An indexed collection such as Years, Months or Days, made on demand.</summary>
    public class Indexed<T>
    {
        private readonly Func<object, T> _item;
        internal Indexed(Func<object, T> item) { _item = item; }
        public T this[object index] { get { return _item(index); } }
    }

    public class Year
    {
        internal Year(Calendar calendar, int year)
        {
            Months = new Indexed<Month>(m => new Month(calendar, new DateTime(year, Convert.ToInt32(m), 1)));
        }

        public Indexed<Month> Months { get; private set; }
    }

    public class Month
    {
        internal Month(Calendar calendar, DateTime first)
        {
            Days = new Indexed<Day>(d => new Day(calendar, first.AddDays(Convert.ToInt32(d) - 1)));
        }

        public Indexed<Day> Days { get; private set; }
    }

    public class Day
    {
        private readonly Calendar _calendar;
        private readonly DateTime _date;
        internal Day(Calendar calendar, DateTime date) { _calendar = calendar; _date = date; }

        public bool Working
        {
            get { return _calendar.IsWorking(_date); }
            set { _calendar.SetWorking(_date, value); }
        }

        public void Default() { _calendar.SetWorking(_date, null); }
    }

    public class Exceptions : IEnumerable<Exception>
    {
        private readonly List<Exception> _list = new List<Exception>();

        public Exception Add(PjExceptionType type, DateTime start, DateTime finish, int occurrences, string name,
            object unused1, object unused2, object unused3, object unused4, int month, int monthDay)
        {
            // Project keeps at most one exception on a day and refuses one that overlaps another.
            if (_list.Any(e => e.Start <= finish && start <= e.Finish))
            {
                throw new System.Runtime.InteropServices.COMException("The exception overlaps an exception already in the calendar.");
            }
            // Occurrences and the four unused arguments are not kept here, unlike Project, where
            // occurrences sets how many times the exception recurs.
            var exception = new Exception(this, type, start, finish, name, month, monthDay);
            _list.Add(exception);
            return exception;
        }

        internal void Remove(Exception exception) { _list.Remove(exception); }

        public IEnumerator<Exception> GetEnumerator() { return _list.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Exception
    {
        private readonly Exceptions _owner;

        internal Exception(Exceptions owner, PjExceptionType type, DateTime start, DateTime finish, string name, int month, int monthDay)
        {
            _owner = owner;
            Type = type;
            Start = start;
            Finish = finish;
            Name = name;
            Month = month;
            MonthDay = monthDay;
        }

        public string Name { get; private set; }
        public DateTime Start { get; private set; }
        public DateTime Finish { get; private set; }
        public PjExceptionType Type { get; private set; }
        public int Month { get; private set; }
        public int MonthDay { get; private set; }

        public void Delete() { _owner.Remove(this); }
    }
}
