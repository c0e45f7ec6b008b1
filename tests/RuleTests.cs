/*
 * Tests each add-in's model classes directly, with no form: Easter and weekday-based date rules,
 * fixed dates held to one weekday, and how holiday groups parsed from XML inherit, switch off and
 * switch back on their parents' holidays. Types are found by the add-in's assembly name plus the
 * class name and used late-bound, so one test body serves both add-ins.
 */
using System;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>The date and group rules of each add-in's own model classes.</summary>
    public class RuleTests
    {
        public static TheoryData<AddIn> Both { get { return StartTests.Both; } }

        /// <summary>
        /// AddIn's ToString gives the assembly name, which serves as the namespace here; a
        /// constructor that throws comes out wrapped by Activator in a TargetInvocationException.
        /// </summary>
        private static dynamic Make(AddIn addIn, string type, params object[] args)
        {
            return Activator.CreateInstance(addIn.Assembly.GetType(addIn + "." + type), args);
        }

        private static XmlElement Xml(string text)
        {
            var document = new XmlDocument();
            document.LoadXml(text);
            return document.DocumentElement;
        }

        /// <summary>
        /// A group built with no parent, from the XML element given.
        /// </summary>
        private static dynamic Group(AddIn addIn, string xml) { return Make(addIn, "HolidayGroup", null, Xml(xml)); }

        [Theory, MemberData(nameof(Both))]
        public void EasterSundayAndRelativeDates(AddIn addIn)
        {
            Type easter = addIn.Assembly.GetType(addIn + ".EasterDate");
            // GetEasterSunday is static, so it is invoked with a null target.
            Func<int, DateTime> sunday = year => (DateTime)easter.GetMethod("GetEasterSunday").Invoke(null, new object[] { year });
            Assert.Equal(new DateTime(1981, 4, 19), sunday(1981));
            Assert.Equal(new DateTime(2000, 4, 23), sunday(2000));
            Assert.Equal(new DateTime(2008, 3, 23), sunday(2008));
            Assert.Equal(new DateTime(2011, 4, 24), sunday(2011));
            Assert.Equal(new DateTime(2049, 4, 18), sunday(2049));
            // The offset is a signed day count from Easter Sunday: 2027's Easter is March 28, so
            // -2 gives Good Friday, March 26, and +60 gives May 27.
            Assert.Equal(new DateTime(2027, 3, 26), Make(addIn, "EasterDate", "-2").GetDate(2027));
            Assert.Equal(new DateTime(2027, 5, 27), Make(addIn, "EasterDate", "+60").GetDate(2027));
        }

        [Theory, MemberData(nameof(Both))]
        public void WeekdayBeforeIsStrictlyBefore(AddIn addIn)
        {
            dynamic repentance = Make(addIn, "WeekdayBeforeDate", "11-23", "Wednesday");
            // When November 23 is itself a Wednesday the rule goes back a full week, to the 16th.
            Assert.Equal(new DateTime(2022, 11, 16), repentance.GetDate(2022)); // 23rd a Wednesday
            Assert.Equal(new DateTime(2023, 11, 22), repentance.GetDate(2023)); // a Thursday
            Assert.Equal(new DateTime(2025, 11, 19), repentance.GetDate(2025)); // a Sunday
            Assert.Equal(new DateTime(2027, 11, 17), repentance.GetDate(2027)); // a Tuesday
        }

        [Theory, MemberData(nameof(Both))]
        public void FixedDatesOnlyOnTheirWeekday(AddIn addIn)
        {
            XmlElement fridays = Xml("<fixed-date at=\"12-24\" only-weekday=\"Friday\" />");
            // Built from XML attributes when a weekday condition applies, and from a plain string
            // for an unconditional date.
            dynamic friday = Make(addIn, "FixedDate", fridays.Attributes["at"], fridays.Attributes["only-weekday"]);
            Assert.True(friday.IsAvailable(2027));
            Assert.Equal(new DateTime(2027, 12, 24), friday.GetDate(2027));
            Assert.False(friday.IsAvailable(2026));
            // December 24 is a Thursday in 2026 and a Friday in 2027; the pair form finds the 2027
            // Friday when given 2026 and 2028 but not 2026 and 2027.
            Assert.True(friday.IsAvailable(2026, 2028));
            Assert.False(friday.IsAvailable(2026, 2027));

            dynamic always = Make(addIn, "FixedDate", "12-24");
            Assert.True(always.IsAvailable(2026));
            // Every day the Friday-only date falls on is a day of the unconditional one, not the
            // other way round.
            Assert.True(always.Contains(friday));
            Assert.False(friday.Contains(always));
            // Compatible means both can name the same day: Friday and unconditional December 24
            // can, Friday and Monday cannot, and neither can the weekday-before and Easter rules.
            Assert.True(friday.CompatibleWith(always));
            XmlElement mondays = Xml("<fixed-date at=\"12-24\" only-weekday=\"Monday\" />");
            Assert.False(friday.CompatibleWith(Make(addIn, "FixedDate", mondays.Attributes["at"], mondays.Attributes["only-weekday"])));
            Assert.False(always.CompatibleWith(Make(addIn, "WeekdayBeforeDate", "12-24", "Monday")));
            Assert.False(always.CompatibleWith(Make(addIn, "EasterDate", "0")));
        }

        [Theory, MemberData(nameof(Both))]
        public void NotAvailableAndAvailableInheritTheDate(AddIn addIn)
        {
            dynamic root = Group(addIn,
                "<holidays><holidays><holiday name=\"A\" statutory=\"true\"><fixed-date at=\"01-06\" /></holiday></holidays><groups>" +
                "<group name=\"Sibling\"><holidays><holiday name=\"B\"><easter-relative by=\"1\" /></holiday></holidays></group>" +
                "<group name=\"Off\"><holidays><holiday name=\"A\"><not-available /></holiday><holiday name=\"B\"><available /></holiday></holidays><groups>" +
                "<group name=\"Back\"><holidays><holiday name=\"A\"><available /></holiday></holidays></group>" +
                "<group name=\"StillOff\"><holidays><holiday name=\"A\"><not-available /></holiday></holidays></group></groups></group></groups></holidays>");
            dynamic a = root.Holidays["A"];
            dynamic off = null, back = null, stillOff = null;
            // Off is found by name; every other child of Off is taken as StillOff.
            foreach (dynamic g in root.Children) { if (g.Name == "Off") { off = g; } }
            foreach (dynamic g in off.Children) { if (g.Name == "Back") { back = g; } else { stillOff = g; } }

            Assert.True(a.Statutory);
            Assert.False(off.Holidays["A"].Date.IsAvailable(2027));
            // A not-available holiday wraps the date it inherits and keeps it as Original;
            // available hands back the inherited date object itself, not a copy.
            Assert.Same(a.Date, off.Holidays["A"].Date.Original);
            Assert.Same(a.Date, back.Holidays["A"].Date);
            Assert.Same(a.Date, stillOff.Holidays["A"].Date.Original);
            // B is first defined in Sibling, a group beside Off, as Easter plus one day; Off's
            // available B takes that date, Easter Monday, March 29, 2027.
            Assert.Equal(new DateTime(2027, 3, 29), off.Holidays["B"].Date.GetDate(2027));
            // Off loses A and gains B, so its change is 0; Back gets A again for +1, and StillOff
            // turns off an A that is already off, which changes nothing.
            Assert.Equal(new[] { 1, 0, 1, 0 }, new int[] { root.HolidayDelta, off.HolidayDelta, back.HolidayDelta, stillOff.HolidayDelta });
            Assert.Equal("+0", off.HolidayDeltaString);
        }

        [Theory, MemberData(nameof(Both))]
        public void DateFormsWithoutABaseFail(AddIn addIn)
        {
            // Available with nothing to inherit fails with ApplicationException, and an unknown
            // date element with NotSupportedException, each arriving wrapped by the constructor
            // call.
            var noParent = Assert.ThrowsAny<Exception>(() => Group(addIn, "<holidays><holidays><holiday name=\"A\"><available /></holiday></holidays></holidays>"));
            Assert.IsType<ApplicationException>(noParent.InnerException);
            var unknown = Assert.ThrowsAny<Exception>(() => Group(addIn, "<holidays><holidays><holiday name=\"A\"><sometimes /></holiday></holidays></holidays>"));
            Assert.IsType<NotSupportedException>(unknown.InnerException);
        }
    }
}
