/*
 * Drives each add-in's setup form the way a user would: fields are reached through AddIn.Get,
 * protected event methods through AddIn.Raise, and the results are read from the form's status
 * label and from the calendars of Project's active project. Most tests check German holidays for
 * 2027 only, where Germany has 11 holidays and the project has three base calendars, so a full run
 * touches 33 calendar days. All tests share one AppData folder; WithHolidaysFile removes the
 * holidays file it edits so a later start writes a fresh one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using Xunit;
using static Tests.AddIn;

namespace Tests
{
    /// <summary>The jobs of each add-in's setup form, opened from its ribbon button.</summary>
    public class FormTests
    {
        public static TheoryData<AddIn> Both { get { return StartTests.Both; } }

        /// <summary>
        /// Takes every run of digits in the status text, in order; the tests read the pair as what
        /// a button changed in the calendars and what it left as it was, so a setup run of 2027 on
        /// a fresh project gives 33 and 0.
        /// </summary>
        private static int[] Counts(AddIn addIn, Form form)
        {
            return Regex.Matches(addIn.Status(form), @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).ToArray();
        }

        /// <summary>Checks the given holiday groups and the year 2027 only.</summary>
        private static void Choose(Form form, params TreeNode[] nodes)
        {
            Get<NumericUpDown>(form, "fromYear").Value = 2027;
            Get<NumericUpDown>(form, "toYear").Value = 2027;
            foreach (TreeNode node in nodes) { node.Checked = true; }
        }

        /// <summary>
        /// Turns each exception into "name yyyy-MM-dd" so whole calendars compare as plain strings.
        /// </summary>
        private static string[] Exceptions(Calendar calendar)
        {
            return calendar.Exceptions.Select(e => e.Name + " " + e.Start.ToString("yyyy-MM-dd")).ToArray();
        }

        [Theory, MemberData(nameof(Both))]
        public void CalendarsAreListedChecked(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                ListView list = Get<ListView>(form, "calendarList");
                // The form lists the project's base calendars in their order under one group and
                // checks them all, so by default a run goes to every calendar.
                Assert.Equal(new[] { "Standard", "24 Hours", "Night Shift" }, list.Groups["ProjectCalendars"].Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void YearRange(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                NumericUpDown from = Get<NumericUpDown>(form, "fromYear"), to = Get<NumericUpDown>(form, "toYear");
                // The range starts at the current year and ends three years later.
                Assert.Equal(new decimal[] { DateTime.Now.Year, DateTime.Now.Year + 3 }, new[] { from.Value, to.Value });
                to.Value = 2050;
                // 2049 is the highest year the boxes take; a larger value is cut down to it.
                Assert.Equal(2049, to.Value);
                from.Value = 2040;
                to.Value = 2040;
                to.DownButton();
                from.UpButton();
                // With both years at 2040, neither button can move one box past the other: from
                // stays at or below to.
                Assert.Equal(new decimal[] { 2040, 2040 }, new[] { from.Value, to.Value });

                // Presses the from box, moves the mouse to height y and lets go once the year moved.
                Action<int> dragTo = y =>
                {
                    decimal before = from.Value;
                    Raise(from, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Cursor.Position = new Point(300, y);
                    // Waits at most 20 rounds of 20 ms, pumping messages so the form's drag
                    // handling can run, and stops as soon as the year moves.
                    for (int i = 0; i < 20 && from.Value == before; i++) { Thread.Sleep(20); System.Windows.Forms.Application.DoEvents(); }
                    Raise(from, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                };
                // Dragging the mouse up by 30 pixels from a box adds ten years to it.
                to.Value = 2049;
                // to goes to its top first so it cannot hold from back during the drags.
                from.Value = 2020;
                // The cursor starts at height 300, so dragTo(270) is a 30-pixel move up; the next
                // drag starts where this one ended, so dragTo(280) is 10 pixels down.
                Cursor.Position = new Point(300, 300);
                dragTo(270);
                Assert.Equal(2030, from.Value);
                // Ten pixels down take three whole years off.
                dragTo(280);
                Assert.Equal(2027, from.Value);
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void SetupAddsExceptionsOnceThenCountsThemUnchanged(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                Choose(form, Node(form, "Germany"));
                Get<Button>(form, "setupButton").PerformClick();
                // 11 holidays in each of 3 calendars make 33 new exceptions.
                Assert.Equal(new[] { 33, 0 }, Counts(addIn, form));
                foreach (Calendar calendar in addIn.Application.ActiveProject.BaseCalendars)
                {
                    Assert.Equal(11, calendar.Exceptions.Count());
                    Assert.Contains("Good Friday '27 2027-03-26", Exceptions(calendar));
                    // Each exception is a one-day yearly rule whose month and day match its start
                    // date.
                    Assert.All(calendar.Exceptions, e => Assert.True(e.Type == PjExceptionType.pjYearlyMonthDay && e.Month == e.Start.Month && e.MonthDay == e.Start.Day && e.Finish == e.Start));
                }
                // A second run finds all 33 in place and adds no duplicate, as the total below
                // shows.
                Get<Button>(form, "setupButton").PerformClick();
                Assert.Equal(new[] { 0, 33 }, Counts(addIn, form));
                Assert.Equal(33, addIn.Application.ActiveProject.BaseCalendars.Sum(c => c.Exceptions.Count()));
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void EraseRemovesOnlyWhatSetupMade(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                Calendar standard = addIn.Application.ActiveProject.BaseCalendars[0];
                // Standard's New Year's Day is taken before setup runs, so Project turns down the
                // add-in's exception for that day.
                standard.Exceptions.Add(PjExceptionType.pjYearlyMonthDay, new DateTime(2027, 1, 1), new DateTime(2027, 1, 1), 1, "Company day", null, null, null, null, 1, 1);
                // This exception carries the name the add-in gives its own May 1 holiday but sits
                // on May 2, so a matching name alone does not mark it as the add-in's.
                standard.Exceptions.Add(PjExceptionType.pjYearlyMonthDay, new DateTime(2027, 5, 2), new DateTime(2027, 5, 2), 1, "Labour Day '27", null, null, null, null, 5, 2);
                Choose(form, Node(form, "Germany"));
                Get<Button>(form, "setupButton").PerformClick();
                Get<Button>(form, "eraseButton").PerformClick();
                // Project refused New Year's Day '27 on the company's day, so nothing is erased there.
                Assert.Equal(new[] { 32, 1 }, Counts(addIn, form));
                // Both exceptions made by hand survive the erase, and every other calendar is left
                // empty.
                Assert.Equal(new[] { "Company day 2027-01-01", "Labour Day '27 2027-05-02" }, Exceptions(standard));
                Assert.Empty(addIn.Application.ActiveProject.BaseCalendars[1].Exceptions);
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void TwoHolidaysOnOneDayKeepOneException(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                // In 2008 Ascension Day falls on Labour Day; Project refuses the second exception.
                Choose(form, Node(form, "Germany"));
                Get<NumericUpDown>(form, "fromYear").Value = 2008;
                Get<NumericUpDown>(form, "toYear").Value = 2008;
                Get<Button>(form, "setupButton").PerformClick();
                // Easter 2008 is March 23 and Ascension Day falls 39 days later, on May 1: each
                // calendar takes 10 of the 11 holidays, 30 in all, and 3 are counted as not added.
                Assert.Equal(new[] { 30, 3 }, Counts(addIn, form));
                Calendar standard = addIn.Application.ActiveProject.BaseCalendars[0];
                Assert.Equal(10, standard.Exceptions.Count());
                Assert.Equal(new[] { "Labour Day '08" }, standard.Exceptions.Where(e => e.Start == new DateTime(2008, 5, 1)).Select(e => e.Name));
                Get<Button>(form, "setupButton").PerformClick();
                // The second run reports all 33 as unchanged, the refused ones included, and erase
                // then reports 33 and leaves every calendar empty.
                Assert.Equal(new[] { 0, 33 }, Counts(addIn, form));
                Get<Button>(form, "eraseButton").PerformClick();
                Assert.Equal(new[] { 33, 0 }, Counts(addIn, form));
                Assert.All(addIn.Application.ActiveProject.BaseCalendars, c => Assert.Empty(c.Exceptions));
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void WithoutExceptionsTheDaysAreSetNonWorking(AddIn addIn)
        {
            // Started as version 11.0, the project's calendars have no exception list, so setup
            // must mark the holiday dates as non-working days instead.
            addIn.Start("11.0").WithForm(form =>
            {
                Choose(form, Node(form, "Germany"));
                Get<Button>(form, "setupButton").PerformClick();
                Assert.Equal(new[] { 33, 0 }, Counts(addIn, form));
                Calendar standard = addIn.Application.ActiveProject.BaseCalendars[0];
                Assert.Null(standard.Exceptions);
                Assert.Equal(11, standard.NonWorkingDays.Count());
                Assert.Contains(new DateTime(2027, 3, 26), standard.NonWorkingDays);
                // 2027 has four of these holidays on a weekend; a second run changes only those,
                // which the code reports as all unchanged.
                Get<Button>(form, "setupButton").PerformClick();
                Assert.Equal(new[] { 0, 33 }, Counts(addIn, form));
                Get<Button>(form, "eraseButton").PerformClick();
                Assert.Equal(new[] { 33, 0 }, Counts(addIn, form));
                Assert.Empty(standard.NonWorkingDays);
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void ConflictingSelectionsChangeNoCalendar(AddIn addIn)
        {
            // The edit gives Berlin an Epiphany dated relative to Easter, which the test expects
            // to clash with Baden-Württemberg's when both are chosen. The search text holds the
            // file's exact layout; if it no longer matches, WithHolidaysFile fails on its NotEqual
            // check instead of running an unedited file.
            WithHolidaysFile(addIn, xml => xml.Replace("<group name=\"Berlin\" kind=\"land\">\n            <names>\n              <name language=\"1031\">Berlin</name>\n            </names>\n            <holidays>",
                "<group name=\"Berlin\" kind=\"land\">\n            <names>\n              <name language=\"1031\">Berlin</name>\n            </names>\n            <holidays>\n<holiday name=\"Epiphany\"><easter-relative by=\"5\" /></holiday>"), () =>
            addIn.Start().WithForm(form =>
            {
                Choose(form, Node(form, "Germany", "Baden-Württemberg"), Node(form, "Germany", "Berlin"));
                // Setup throws before it touches any calendar, so no calendar gets even part of a
                // run.
                Assert.Throws<ApplicationException>(() => Get<Button>(form, "setupButton").PerformClick());
                Assert.All(addIn.Application.ActiveProject.BaseCalendars, c => Assert.Empty(c.Exceptions));
            }));
        }

        [Theory, MemberData(nameof(Both))]
        public void OrganizeAndChangeWorkingTimeReachProject(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                // The calls the add-in makes on Project appear as console lines; output is
                // captured here and the console restored in finally so a failing click does not
                // leave later tests writing into the StringWriter.
                TextWriter console = Console.Out;
                var output = new StringWriter();
                Console.SetOut(output);
                try
                {
                    Get<Button>(form, "organizeButton").PerformClick();
                    ListView list = Get<ListView>(form, "calendarList");
                    list.Items[0].Checked = false;
                    Get<Button>(form, "workingTimeButton").PerformClick();
                    list.Items[1].Checked = false;
                    list.Items[2].Checked = false;
                    Get<Button>(form, "workingTimeButton").PerformClick();
                }
                finally { Console.SetOut(console); }
                // With Standard unchecked, working time opens the first checked calendar, 24
                // Hours; with nothing checked it falls back to calendar 0, Standard.
                Assert.Equal(new[] { "Project: Organizer(pjCalendars)", "Project: BaseCalendars(1) opens 24 Hours", "Project: BaseCalendars(0) opens Standard" },
                    output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void LinkAndLogoOpenTheWebsite(AddIn addIn)
        {
            string log = Path.Combine(AppData, "browser.log");
            File.Delete(log);
            // The browser the host registered appends each address it is asked to open to the file
            // this variable names.
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            // One browser at a time, as a user clicks, so each writes its line alone.
            Action<int> waitForLines = count => { for (int i = 0; i < 200 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++) { Thread.Sleep(50); } };
            addIn.Start().WithForm(form =>
            {
                LinkLabel link = Get<LinkLabel>(form, "companyLink");
                Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                waitForLines(1);
                Raise(Get<Control>(form, addIn.Logo), "OnClick", EventArgs.Empty);
            });
            // The logo's browser may still be writing after the form closes, so the wait comes
            // after WithForm.
            waitForLines(2);
            // The addresses must match character for character, trailing slash included.
            Assert.Equal(new[] { addIn.Website, addIn.Website }, File.ReadAllLines(log));
        }

        [Theory, MemberData(nameof(Both))]
        public void HolidaysFileIsWrittenAndRead(AddIn addIn)
        {
            Directory.CreateDirectory(AppData);
            // Removing the folder makes the first start write the holidays file and its schema
            // afresh.
            if (Directory.Exists(addIn.HolidaysFolder)) { Directory.Delete(addIn.HolidaysFolder, true); }
            string xml = Path.Combine(addIn.HolidaysFolder, "ProjectHolidays.xml");
            // Berlin is the third state under Germany; each call starts the add-in again so the
            // file is read anew.
            Func<string> berlin = () => { string text = null; addIn.Start().WithForm(form => text = Node(form, "Germany").Nodes[2].Text); return text; };

            Assert.Equal("Berlin [+1]", berlin());
            Assert.True(File.Exists(Path.Combine(addIn.HolidaysFolder, "ProjectHolidays.xsd")));
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("\"Berlin\"", "\"Berlin edited\""));
            Assert.Equal("Berlin edited [+1]", berlin());
            // A file of an older version is passed over for the embedded data.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("version=\"1\"", "version=\"0.5\""));
            Assert.Equal("Berlin [+1]", berlin());
            File.WriteAllText(xml, "broken");
            Assert.Equal("Berlin [+1]", berlin());
            // After finding the file unreadable the add-in wrote a new one of version 1.
            Assert.Contains("version=\"1\"", File.ReadAllText(xml));
            // An edit may also leave comments among the names.
            WithHolidaysFile(addIn, text => text.Replace("\"Berlin\"", "\"Berlin edited\"").Replace("<names>", "<names><!-- edited -->"), () => Assert.Equal("Berlin edited [+1]", berlin()));
        }

        /// <summary>Runs a test with the add-in's holidays file changed by edit, then removes the file.</summary>
        private static void WithHolidaysFile(AddIn addIn, Func<string, string> edit, Action test)
        {
            // Starting once with an empty body makes the add-in write its holidays file, which is
            // then edited.
            addIn.Start().WithForm(form => { });
            string xml = Path.Combine(addIn.HolidaysFolder, "ProjectHolidays.xml");
            string edited = edit(File.ReadAllText(xml));
            // An edit that changes nothing fails here, so a test cannot pass on the embedded data
            // by accident.
            Assert.NotEqual(File.ReadAllText(xml), edited);
            File.WriteAllText(xml, edited);
            // The file is deleted even when the test fails, so the next start does not read the
            // edited version.
            try { test(); }
            finally { File.Delete(xml); }
        }
    }
}
