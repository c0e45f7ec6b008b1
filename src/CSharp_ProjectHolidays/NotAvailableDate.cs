/*
 * Marks a holiday as not observed: IsAvailable is false for every year, and the wrapped original
 * rule is kept so that an available element can restore it.
 */
using System;

namespace CSharp_ProjectHolidays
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

        public override DateTime GetDate(int year)
        {
            return DateTime.Now;
        }

        public override string ToString()
        {
            return "(not available, original=" + Original + ")";
        }
    }
}
