/*
 * Marks a holiday as not held while keeping the rule it replaces in Original; IsAvailable is false
 * for every year, so BaseDate's range test is false too.
 */
using System;

namespace ProjectHolidays
{
    public class NotAvailableDate : BaseDate
    {
        private readonly IDate _original;

        public IDate Original { get { return _original; } }

        public NotAvailableDate(IDate originalDate)
        {
            _original = originalDate;
        }

        public override bool IsAvailable(int year) { return false; }
        
        public override DateTime GetDate(int year) { return DateTime.Now; }

		public override string ToString() { return "(not available, original=" + this.Original?.ToString() + ")"; }
    }
}
