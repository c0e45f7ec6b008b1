/*
 * Abstract base for holiday date rules: subclasses supply per-year availability and the date, and
 * the base adds a year-range test and a type-based compatibility check.
 */
namespace ProjectHolidays
{
    public abstract class BaseDate : IDate
    {
        public abstract bool IsAvailable(int year);

        public abstract System.DateTime GetDate(int year);

		public bool IsAvailable(int fromYear, int toYear)
        {
			// The range is half-open, so toYear itself is never tested, and fromYear >= toYear
			// returns false.
			for (int i = fromYear; i < toYear; i++)
			{
				if (IsAvailable(i)) { return true; }
			}
			return false;
        }

		public virtual bool Contains(IDate date) { return false; }

		public virtual bool CompatibleWith(IDate date) { return this.GetType() == date.GetType(); }
    }
}
