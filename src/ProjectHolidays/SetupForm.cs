using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Microsoft.Office.Interop.MSProject;
using Microsoft.Win32;
using Calendar = Microsoft.Office.Interop.MSProject.Calendar;
using Exception = Microsoft.Office.Interop.MSProject.Exception;

namespace ProjectHolidays
{
    /// <summary>
    /// A form for modifying exceptions and working status of holidays in Microsoft Project.
    /// </summary>
    public partial class SetupForm : Form
    {
        #region Static Variables

        /// <summary>
        /// The base filename for auxiliary files.
        /// </summary>
        public const string FilenameBase = "ProjectHolidays";

        /// <summary>
        /// The filename for the XML containing holidays.
        /// </summary>
        public const string XmlFilename = FilenameBase + ".xml";

        /// <summary>
        /// The filename for the XSD describing the XML for holidays.
        /// </summary>
        public const string XsdFilename = FilenameBase + ".xsd";

        /// <summary>
        /// Maximum year.
        /// </summary>
        public const decimal MaxYearCap = 2049;

        #endregion //Static Variables

        #region Variables

        private Point _scaleStart;
        private NumericUpDown _scaleControl;
        private decimal _originalValue;

        /// <summary>
        /// The add-in that opened this form.
        /// </summary>
        private readonly ThisAddIn _connect;

        #endregion //Variables

        #region Constructor and Loader

        /// <summary>
        /// Creates a new instance of the setup form.
        /// </summary>
        /// <param name="connect">The reference to the add-in.</param>
        public SetupForm(ThisAddIn connect)
        {
            _connect = connect;
            InitializeComponent();
            calendarList.BackgroundImageLayout = ImageLayout.Center;
            fromYear.Value = DateTime.Now.Year;
            Version v = this.GetType().Assembly.GetName().Version;
            versionLabel.Text = string.Format("V {0}.{1}", v.Major, v.Minor);
            UpdateCalendars();
            SetCompanyInfoText();
            toolStripStatusLabel1.Text = Strings.Inital;
        }
        /// <summary>
        /// Sets the company info text at the bottom right.
        /// </summary>
        private void SetCompanyInfoText()
        {
            label1.Text = "Example Street 1 · 12345 Sampletown · T +00 00 000 00 00-0 · service@calvalor.example · www.calvalor.example";
        }
        /// <summary>
        /// Storing holidays in the AppData folder.
        /// </summary>
        private static void WriteFiles()
        {
            // Retrieving the base folder name.
            String folderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            folderName = Path.Combine(Path.Combine(folderName, "calvalor"), FilenameBase);
            Directory.CreateDirectory(folderName);
            // First testing if an update is needed for storing the holidays.
            XmlSchema embeddedSchema;
            XmlDocument embeddedDocument;
            LoadEmbeddedHolidays(out embeddedSchema, out embeddedDocument);
            XmlNamespaceManager embeddedNsmgr = new XmlNamespaceManager(embeddedDocument.NameTable);
            embeddedNsmgr.AddNamespace("gs", "https://calvalor.de/ProjectHolidays.xsd");
            XmlNode embeddedVersion = embeddedDocument.SelectSingleNode("/gs:calvalor/gs:holidays/@version", embeddedNsmgr);
            String embeddedVersionNumber = "0";
            if (embeddedVersion != null)
            {
                embeddedVersionNumber = embeddedVersion.Value;
            }
            Boolean refresh = true;
            try
            {
                // Loading external document.
                XmlSchema schema;
                XmlDocument document;
                LoadFileHolidays(out schema, out document);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
                nsmgr.AddNamespace("gs", "https://calvalor.de/ProjectHolidays.xsd");
                XmlNode version = document.SelectSingleNode("/gs:calvalor/gs:holidays/@version", nsmgr);
                try
                {
                    if (version != null)
                    {
                        // The embedded copy replaces the AppData files only when its version
                        // number is strictly greater. A missing version attribute leaves refresh
                        // true, and an unparsable number also forces a refresh.
                        refresh = Decimal.Parse(embeddedVersionNumber) > Decimal.Parse(version.Value);
                    }
                }
                catch (System.Exception)
                {
                    refresh = true;
                }
            }
            catch (System.Exception)
            {
                // An unreadable, missing or schema-invalid AppData file also forces both files to
                // be rewritten from the embedded copy.
                refresh = true;
            }
            String filenameXml = Path.Combine(folderName, ProjectHolidays.SetupForm.XmlFilename);
            String filenameXsd = Path.Combine(folderName, ProjectHolidays.SetupForm.XsdFilename);
            // Each file is written when it is missing or a refresh is needed, so a deleted XSD is
            // restored even if the XML is current.
            if (!File.Exists(filenameXsd) | refresh)
            {
                // Store the xsd file.
                Stream xsdStream = File.Create(filenameXsd);
                embeddedSchema.Write(xsdStream);
                xsdStream.Close();
            }
            if (!File.Exists(filenameXml) | refresh)
            {
                // Store the xml file.
                Stream xmlStream = File.Create(filenameXml);
                embeddedDocument.Save(xmlStream);
                xmlStream.Close();
            }
        }
        /// <summary>
        /// Returns the XSD or XML file as a stream from the AppData folder.
        /// </summary>
        /// <param name="filename">The file to load.</param>
        /// <returns>A file stream.</returns>
        static private Stream GetFileStream(String filename)
        {
            return File.OpenRead(Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "calvalor"), FilenameBase), filename));
        }
        /// <summary>
        /// Returns the XmlDocument containing holidays from the XML file embedded into this add-in.
        /// </summary>
        private static void LoadEmbeddedHolidays(out XmlSchema schema, out XmlDocument document)
        {
            schema = XmlSchema.Read(new StringReader(ProjectHolidays.Properties.Resources.ProjectHolidaysXsd), ValidationHandler);
            document = new XmlDocument();
            document.Schemas.Add(schema);
            document.LoadXml(ProjectHolidays.Properties.Resources.ProjectHolidaysXml);
        }
        /// <summary>
        /// Returns the holidays as XmlDocuent from the AppData folder.
        /// </summary>
        /// <exception cref="XmlSchemaException">If holidays document is invalid.</exception>
        private static void LoadFileHolidays(out XmlSchema schema, out XmlDocument document)
        {
            // The streams are closed even when reading fails, so WriteFiles can replace the files.
            using (Stream xsd = GetFileStream(ProjectHolidays.SetupForm.XsdFilename))
            {
                schema = XmlSchema.Read(xsd, ValidationHandler);
            }
            using (Stream xml = GetFileStream(ProjectHolidays.SetupForm.XmlFilename))
            {
                document = new XmlDocument();
                document.Schemas.Add(schema);
                document.Load(xml);
            }
        }
        /// <summary>
        /// Tries the load the XML element containing the holidays defintion from several locations.
        /// </summary>
        /// <returns>The XML element that contains the holidays.</returns>
        private static XmlElement LoadHolidays()
        {
            XmlSchema schema;
            XmlDocument document;
            try
            {
                WriteFiles();
                LoadFileHolidays(out schema, out document);
            }
            catch (System.Exception)
            {
                // Fallback when the AppData files cannot be written or are unreadable or invalid.
                LoadEmbeddedHolidays(out schema, out document);
            }
            document.Schemas.Add(schema);
            XmlElement root = document["calvalor"];
            if (root == null)
            {
                // Returns null when the root element is missing; ReloadHolidays passes that
                // straight to HolidayGroup.
                return null;
            }
            return root["holidays"];
        }
        /// <summary>
        /// Updates the calendar list and associated data in this form.
        /// </summary>
        public void UpdateCalendars()
        {
            calendarList.Items.Clear();
            foreach (Calendar calendar in _connect.Application.ActiveProject.BaseCalendars)
            {
                // Every base calendar goes into the "ProjectCalendars" group, checked by default;
                // Tag holds the Calendar that SetupCalendars reads back.
                ListViewItem item = calendarList.Items.Add(calendar.Name);
                item.Group = calendarList.Groups["ProjectCalendars"];
                item.Checked = true;
                item.Tag = calendar;
            }
            // The holiday tree is rebuilt every time the calendar list is refreshed.
            ReloadHolidays();
        }

        /// <summary>
        /// Reload holidays.
        /// </summary>
        public void ReloadHolidays()
        {
            XmlElement holidays = LoadHolidays();
            HolidayGroup root = new HolidayGroup(null, holidays);
            holidayTree.Nodes.Clear();
            LoadHolidayGroup(root, null);
        }

        private void LoadHolidayGroup(HolidayGroup group, TreeNode node)
        {
            // The root group has no node and so gets no Tag; every other node holds its collected
            // holidays, which CollectHolidays reads back as Holidays.
            if (node != null) node.Tag = group.Collect();
            foreach (HolidayGroup subGroup in group.Children)
            {
                TreeNode subNode;
                if (node == null)
                {
                    // Top-level labels show the root's delta added to the group's own delta;
                    // deeper levels show only the group's own delta string.
                    subNode = new TreeNodeEx(subGroup.Name + " [" + (group.HolidayDelta + subGroup.HolidayDelta) + "]");
                    holidayTree.Nodes.Add(subNode);
                }
                else
                {
                    subNode = new TreeNodeEx(subGroup.Name + " [" + subGroup.HolidayDeltaString + "]");
                    node.Nodes.Add(subNode);
                }
                LoadHolidayGroup(subGroup, subNode);
            }
        }
        /// <summary>
        /// Validation function called by the holidays document validation.
        /// </summary>
        static private void ValidationHandler(object sender, ValidationEventArgs e)
        {
            // Rethrowing turns every schema validation message, warnings included, into an
            // exception, so LoadHolidays falls back to the embedded holidays on any problem with
            // the AppData files.
            throw e.Exception;
        }

        private static void SelectAllHolidays(bool select, TreeNodeCollection nodes)
        {
            foreach (TreeNodeEx node in nodes)
            {
                SelectAllHolidays(select, node);
            }
        }

        private static void SelectAllHolidays(bool select, TreeNodeEx node)
        {
            if (node == null) return;
            node.Toggle(select ? CheckState.Unchecked : CheckState.Checked);
            SelectAllHolidays(select, node.Nodes);
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            holidayTree.ExpandAll();
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            holidayTree.CollapseAll();
        }

        private void EnableContextItems(bool enable)
        {
            expandRecursiveToolStripMenuItem.Enabled = enable;
            collapseRecursiveToolStripMenuItem.Enabled = enable;
            selectRecursiveToolStripMenuItem.Enabled = enable;
        }
        #endregion //Constructor and Loader

        #region TreeView

        private void treeMenu_Opening(object sender, CancelEventArgs e)
        {
            EnableContextItems(holidayTree.SelectedNode != null);
        }

        private void holidayTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            holidayTree.SelectedNode = e.Node;
        }

        private void holidayTree_Click(object sender, EventArgs e)
        {

        }

        private void treeMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            EnableContextItems(false);
        }

        private void expandRecursiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            holidayTree.SelectedNode.ExpandAll();
        }

        private void collapseRecursiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            holidayTree.SelectedNode.Collapse(false);
        }

        #endregion //TreeView

        #region Button Pressed

        private void organizeButton_Click(object sender, EventArgs e)
        {
            _connect.Application.Organizer(PjOrganizer.pjCalendars);
        }

        private void workingTimeButton_Click(object sender, EventArgs e)
        {
            int calIndex = 0;
            if (calendarList.CheckedItems.Count > 0)
            {
                // Index of the first checked calendar; with none checked the first calendar, index
                // 0, is used.
                calIndex = calendarList.CheckedItems[0].Index;
            }
            _connect.Application.BaseCalendars(calIndex);
        }

        private void fromYear_ValueChanged(object sender, EventArgs e)
        {
            // Keeps to ≥ from by raising the lower bound of the other control.
            toYear.Minimum = fromYear.Value;
        }

        private void toYear_ValueChanged(object sender, EventArgs e)
        {
            // The designer allows up to 2050; this holds the end year at MaxYearCap.
            if (toYear.Value > SetupForm.MaxYearCap)
            {
                toYear.Value = SetupForm.MaxYearCap;
            }
            fromYear.Maximum = toYear.Value;
        }

        private void fromYear_MouseDown(object sender, MouseEventArgs e)
        {
            // Shared by both year controls; the sender decides which one the timer adjusts.
            _scaleControl = sender as NumericUpDown;
            if (_scaleControl == null) return;
            _scaleStart = Control.MousePosition;
            _originalValue = _scaleControl.Value;
            dragTimer.Enabled = true;
        }

        private void dragTimer_Tick(object sender, EventArgs e)
        {
            if (_scaleControl == null) return;

            // One year per 3 pixels of vertical drag, upward increasing. For example dragging 30
            // pixels up from 2024 gives 2034, before clamping.
            decimal delta = (_scaleStart.Y - Control.MousePosition.Y) / 3;
            decimal newValue = _originalValue + delta;

            // Clamped to the control's own Minimum and Maximum, which the ValueChanged handlers
            // keep in step so that from never exceeds to.
            _scaleControl.Value = Math.Min(_scaleControl.Maximum, Math.Max(_scaleControl.Minimum, newValue));

            if (Math.Abs(delta) > 0)
            {
                Cursor.Current = Cursors.HSplit;
            }
        }

        private void fromYear_MouseUp(object sender, MouseEventArgs e)
        {
            dragTimer.Enabled = false;
            Cursor.Current = Cursors.Default;
        }

        private void setupButton_Click(object sender, EventArgs e)
        {
            SetupCalendars(true);
        }

        /// <summary>
        /// Changes the exceptions and working status of the selected calendars with the marked holidays.
        /// </summary>
        /// <param name="set"><c>True</c> if the settings should be saved.</param>
        public void SetupCalendars(bool set)
        {
            Dictionary<string, Holiday> allHolidays = new Dictionary<string, Holiday>();
            // Holidays are collected by name before any calendar is touched, so a conflict between
            // two checked sets throws before any change is made.
            CollectHolidays(allHolidays, holidayTree.Nodes);
            toolStripStatusLabel1.Text = Strings.PerformingSetup;
            // Progress steps are calendars × holidays × years. For example 2 checked calendars, 5
            // holidays and 2024 to 2027 give 2 × 5 × 4 = 40 steps. Dates not available in a year
            // add no step on the exceptions path, so the bar is set to its maximum at the end.
            toolStripProgressBar1.Maximum = calendarList.CheckedItems.Count * allHolidays.Values.Count * (int)(toYear.Value - fromYear.Value + 1M);
            toolStripProgressBar1.Value = 0;
            var changes = new Changes();
            foreach (ListViewItem item in calendarList.CheckedItems)
            {
                var calendar = item.Tag as Calendar;
                changes.Add(SetupCalendar(calendar, allHolidays.Values, set));
            }
            toolStripStatusLabel1.Text = string.Format(Strings.SetupPerformed, changes.Set, changes.Unchanged, set ? Strings.Set : Strings.Unset);
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
        }
        #endregion //Button Pressed

        /// <summary>
        /// Setup a single calendar with the given settings for all holidays.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="holidays">The holidays to add to the exceptions of the calendar.</param>
        /// <param name="set">Adds if true, remove working exceptions if false.</param>
        /// <returns>
        /// The number of changed and unchanged items in this change.
        /// </returns>
        private Changes SetupCalendar(Calendar calendar, IEnumerable<Holiday> holidays, bool set)
        {
            // A null Exceptions collection sends the calendar down the path that edits individual
            // days through Years, Months and Days instead of exception objects.
            if (calendar.Exceptions == null)
            {
                // for calendars with resources
                return SetupCalendarByWorking(calendar, holidays, set);
            }
            // for master project calendars
            return SetupCalendarByExceptions(calendar, holidays, set);
        }

        /// <summary>
        /// Collect all exceptions in given calendar that match given holiday dates.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="holidays">The holidays.</param>
        /// <returns>A dictionary of dateTimes to exceptions.</returns>
        private static Dictionary<DateTime, Exception> CollectExceptions(Calendar calendar, IDictionary<string, Holiday> holidays)
        {
            var exceptionMap = new Dictionary<DateTime, Exception>();
            foreach (Exception exception in calendar.Exceptions)
            {
                // Names are compared against the generated "Name 'YY" forms from
                // CollectHolidayNames, so only exceptions named the way ComputeHolidayName writes
                // them are found.
                if (holidays.ContainsKey(exception.Name))
                {
                    // Only single-day exceptions are kept: Start must equal Finish, and the yearly
                    // recurrence's month and day must match the start date. Anything else with a
                    // matching name is left alone, so set and erase never touch exceptions they
                    // did not create in this form.
                    if (exception.Start.Equals(exception.Finish))
                    {
                        var startDate = exception.Start;
                        if (exception.Type == PjExceptionType.pjYearlyMonthDay && (int)exception.Month == startDate.Month && exception.MonthDay == startDate.Day)
                        {
                            // Keyed by start date. Dictionary.Add throws if two qualifying
                            // exceptions share a start date, and this call sits outside the try in
                            // SetupCalendarByExceptions.
                            exceptionMap.Add(exception.Start, exception);
                        }
                    }
                }
            }
            return exceptionMap;
        }
        /// <summary>
        /// Compute a working holiday name.
        /// </summary>
        /// <param name="holiday">The holiday definition.</param>
        /// <param name="year">The year.</param>
        /// <returns>A string compatible with Microsoft Project exceptions.</returns>
        private static string ComputeHolidayName(Holiday holiday, int year)
        {
            // Two-digit year suffix, for example a holiday named "New Year" in 2024 becomes "New
            // Year '24". Years a century apart would give the same name; the year range is capped
            // at 2049 in this form.
            return holiday.Name + " '" + (year % 100).ToString("00");
        }
        /// <summary>
        /// Collects all possible holiday names in the range of years.
        /// </summary>
        /// <param name="holidays">The holidays.</param>
        /// <param name="fromYear">From year.</param>
        /// <param name="toYear">To year.</param>
        /// <returns>A dictionary of names to holidays.</returns>
        private static IDictionary<string, Holiday> CollectHolidayNames(IEnumerable<Holiday> holidays, decimal fromYear, decimal toYear)
        {
            var holidayNames = new Dictionary<string, Holiday>();
            foreach (Holiday holiday in holidays)
            {
                for (int year = (int)fromYear; year <= (int)toYear; year++)
                {
                    // Dictionary.Add throws on a duplicate name. Each holiday name occurs once
                    // because CollectHolidays keys by name, and each year in the range gives a
                    // different suffix.
                    holidayNames.Add(ComputeHolidayName(holiday, year), holiday);
                }
            }
            return holidayNames;
        }
        /// <summary>
        /// Setup a single calendar with the given settings for all holidays, using exceptions.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="holidays">The holidays to add to the exceptions of the calendar.</param>
        /// <param name="set">Adds if true, remove working exceptions if false.</param>
        /// <returns>
        /// The number of changed and unchanged items in this change.
        /// </returns>
        private Changes SetupCalendarByExceptions(Calendar calendar, IEnumerable<Holiday> holidays, bool set)
        {
            var changes = new Changes();
            // Precompute all possible names for holidays.
            var holidaysByName = CollectHolidayNames(holidays, fromYear.Value, toYear.Value);
            // This time setting/removing recurring exceptions with a date map, to avoid wrongly setting recurring exceptions on working days...
            var exceptionMap = CollectExceptions(calendar, holidaysByName);
            try
            {
                foreach (Holiday holiday in holidays)
                {
                    for (decimal year = fromYear.Value; year <= toYear.Value; year++)
                    {
                        if (holiday.Date.IsAvailable((int)year))
                        {
                            var holidayDate = holiday.Date.GetDate((int)year);
                            var name = ComputeHolidayName(holiday, (int)year);
                            Exception exception;
                            try
                            {
                                exception = FindException(exceptionMap, holidayDate);
                                if (exception != null)
                                {
                                    // exception exists
                                    if (set)
                                    {
                                        changes.Unchanged++;
                                    }
                                    else
                                    {
                                        // Erasing deletes the existing exception and counts it
                                        // under Set, so Set means "changed" in both directions.
                                        exception.Delete();
                                        changes.Set++;
                                    }
                                }
                                else if (set)
                                {
                                    // Adds a yearly recurring exception that starts and ends on
                                    // the holiday date with one occurrence, fixed to that month
                                    // and day, so CollectExceptions will recognise it on a later
                                    // run.
                                    calendar.Exceptions.Add(PjExceptionType.pjYearlyMonthDay, holidayDate, holidayDate, 1, name, Type.Missing, Type.Missing, Type.Missing, Type.Missing, holidayDate.Month, holidayDate.Day);
                                    changes.Set++;
                                }
                                else
                                {
                                    changes.Unchanged++;
                                }
                            }
                            catch
                            {
                                // A failure on one holiday date counts it as unchanged and moves
                                // on to the next date.
                                changes.Unchanged++;
                            }
                            toolStripProgressBar1.Value++;
                        }
                    }
                }
            }
            catch { }
            return changes;
        }
        /// <summary>
        /// Pass dates with exceptions only. Still one will need to try-catch read HolidayDate, as reading those can crash fatally with AccessViolationException in MSProject.
        /// </summary>
        /// <param name="exceptions">The exceptions.</param>
        /// <param name="holidayDate">The holiday date.</param>
        /// <returns>The exception if found.</returns>
        [HandleProcessCorruptedStateExceptions]
        private static Exception FindException(IDictionary<DateTime, Exception> exceptions, DateTime holidayDate)
        {
            try
            {
                // The dictionary lookup comes first so that only dates known to carry an exception
                // ever touch a COM property; reading exception properties can fail hard inside
                // Project, which is why this method is marked to handle corrupted-state exceptions
                // and returns null on any failure.
                if (!exceptions.ContainsKey(holidayDate)) return null; // No exception at this holidayDate.
                Exception exception = exceptions[holidayDate];
                // Intentionally reading other value than holidayDate for fast dictionary hashing first.
                return exception.Finish != holidayDate ? null : exception;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Setup a single calendar with the given settings for all holidays, using working days.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="holidays">The holidays to add to the exceptions of the calendar.</param>
        /// <param name="set">Adds if true, remove working exceptions if false.</param>
        /// <returns>
        /// The number of changed and unchanged items in this change.
        /// </returns>
        private Changes SetupCalendarByWorking(Calendar calendar, IEnumerable<Holiday> holidays, bool set)
        {
            var changes = new Changes();
            try
            {
                for (decimal year = fromYear.Value; year <= toYear.Value; year++)
                {
                    int countWeekends = 0;
                    int countHolidays = 0;
                    int countUnchanged = 0;
                    var holidayList = new List<DateTime>();
                    foreach (var holiday in holidays)
                    {
                        try
                        {
                            if (!holiday.Date.IsAvailable((int)year)) continue;
                            var holidayDate = holiday.Date.GetDate((int)year);
                            // Indexed by year, month number and day of month on the calendar
                            // object; a missing year throws and is caught below, so that holiday
                            // is skipped for this year.
                            var day = calendar.Years[year].Months[holidayDate.Month].Days[holidayDate.Day];
                            var isWeekend = false;
                            if (IsWeekend(holidayDate.DayOfWeek))
                            {
                                // If holiday date is on weekend we do not need to consider it.
                                // Also we do not want to delete it.
                                countWeekends++;
                                isWeekend = true;
                            }
                            // day.Working == set means the day is not yet in the target state:
                            // working while setting, or non-working while erasing. Weekend dates
                            // and dates already handled this year are always written, so two
                            // holidays on one date both count as changed.
                            if (day.Working == set || isWeekend || holidayList.Contains(holidayDate))
                            {
                                if (set)
                                {
                                    day.Working = false;
                                }
                                else
                                {
                                    // Default() is used when erasing rather than setting Working
                                    // to true, so the day goes back to whatever its default is
                                    // instead of being forced to working.
                                    day.Default();
                                }
                                countHolidays++;
                                holidayList.Add(holidayDate);
                            }
                            else
                            {
                                countUnchanged++;
                            }
                        }
                        catch
                        {
                            // Missing year or a day that cannot be changed: counted unchanged.
                            countUnchanged++;
                        }
                        // Advances once per holiday and year, including skipped and failed ones,
                        // to match the maximum computed in SetupCalendars.
                        toolStripProgressBar1.Value++;
                    }
                    // If every change this year fell on a weekend, the year's changes are reported
                    // as unchanged. For example 3 holidays, 1 on a Saturday and 2 already in the
                    // target state: countHolidays 1 equals countWeekends 1, so 2 + 1 = 3 unchanged
                    // and 0 set.
                    if (countHolidays == countWeekends)
                    {
                        changes.Unchanged += countUnchanged + countWeekends;
                    }
                    else
                    {
                        changes.Set += countHolidays;
                        changes.Unchanged += countUnchanged;
                    }
                }
            }
            catch
            {
            }
            return changes;
        }
        /// <summary>
        /// Whether the given day is on the weekend.
        /// </summary>
        /// <param name="day">The day to check.</param>
        public bool IsWeekend(DayOfWeek day)
        {
            return day == DayOfWeek.Saturday || day == DayOfWeek.Sunday;
        }

        /// <summary>
        /// Collect all holidays of a tree node collection.
        /// </summary>
        /// <param name="allHolidays">A dictionary of holiday names to holiday definitions.</param>
        /// <param name="rootNodes">The node collections to collect holidays from.</param>
        // ReSharper disable once ParameterTypeCanBeEnumerable.Local
        // ReSharper disable once SuggestBaseTypeForParameter
        private static void CollectHolidays(IDictionary<string, Holiday> allHolidays, TreeNodeCollection rootNodes)
        {
            foreach (TreeNode node in rootNodes)
            {
                // Unchecked nodes are still searched, so a checked child is collected even when
                // its parent is not checked.
                if (!node.Checked) 
                {
                    // just traverse all subchildren to see if they're also checked
                    // hence, a leaf might be selected even if its parent isn't
                    CollectHolidays(allHolidays, node.Nodes);
                    continue;
                }
                // parent and leaf holidays are behaving the same now, be it if any node is checked
                var holidays = node.Tag as Holidays;
                if (holidays == null) continue; // this can't happen
                foreach (var holiday in holidays)
                {
                    // should be a valid date at this time...but who knows...?
                    if (holiday.Date is NotAvailableDate) continue;
                    // The same name can come from several checked sets. A definition whose date
                    // contains the stored one replaces it; one that neither contains it nor is
                    // compatible with it aborts the whole run with an ApplicationException.
                    if (allHolidays.ContainsKey(holiday.Name))
                    {
                        var existingHoliday = allHolidays[holiday.Name];
                        if (holiday.Date.Contains(existingHoliday.Date))
                        {
                            allHolidays[holiday.Name] = holiday;
                        }
                        else if (!holiday.Date.CompatibleWith(existingHoliday.Date))
                        {
                            throw new ApplicationException("Conflict between " + holiday + " and " + allHolidays[holiday.Name] + " date.");
                        }
                    }
                    else
                    {
                        allHolidays.Add(holiday.Name, holiday);
                    }
                }
                // Children of a checked node are visited too; duplicates among them are merged by
                // name as above.
                CollectHolidays(allHolidays, node.Nodes);
            }
        }

        private void eraseButton_Click(object sender, EventArgs e)
        {
            SetupCalendars(false);
        }

        private void SetupForm_Load(object sender, EventArgs e)
        {
            // These run after InitializeComponent and the settings binding, so every load starts
            // with this year to three years ahead, capped at MaxYearCap.
            fromYear.Value = DateTime.Now.Year;
            toYear.Value = DateTime.Now.Year + 3;
            toYear.Value = Math.Min(toYear.Value, SetupForm.MaxYearCap);
            // The minimum sizes are set before SplitterDistance so the distance is checked against
            // the final limits.
            splitContainer.Panel1MinSize = 269; // Holiday tree in panel 1 is at least as wide as the footer contents left.
            splitContainer.Panel2MinSize = 196; // Logo panel in panel 2 is at least as wide as the footer contents right.
            splitContainer.SplitterDistance = 375;
        }
        //------------------------------------------------------------------------------
        private static string GetDefaultBrowser()
        {
            string defaultBrowser = string.Empty;
            RegistryKey key = null;
            try
            {
                key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command");
                if (null != key) defaultBrowser = key.GetValue(null).ToString().ToLower();
                // The registry command usually has the executable in quotes followed by arguments.
                // Everything after ".exe" is cut, then the first character, taken to be the
                // opening quote, is dropped. For example "\"c:\\b\\x.exe\" -- \"%1\"" becomes
                // c:\b\x.exe.
                if (!defaultBrowser.EndsWith("exe") && defaultBrowser.LastIndexOf(".exe") >= 0) // truncate ", %1
                {
                    defaultBrowser = defaultBrowser.Substring(0, defaultBrowser.LastIndexOf(".exe") + 4);
                    defaultBrowser = defaultBrowser.Substring(1);
                }
            }
            finally
            {
                // Closes the key even when reading the value throws.
                if (null != key) key.Close();
            }
            return defaultBrowser;
        }
        
        private static void OpenUriInBrowser(String uriToOpen)
        {
            String defaultBrowser = GetDefaultBrowser();

            // With no browser found, the URI is handed to the shell to open with its default
            // handler.
            if (defaultBrowser.Length == 0)
            {
                System.Diagnostics.Process.Start(uriToOpen);
            }
            else
            {
                System.Diagnostics.Process.Start(defaultBrowser, uriToOpen);
            }
        }

        private void companyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUriInBrowser("https://www.calvalor.example/");
        }

        private void logoPanel_Click(object sender, EventArgs e)
        {
            OpenUriInBrowser("https://www.calvalor.example/");
        }

        private void holidayTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Unknown is the action for checks changed in code, so only user clicks are passed on
            // to Toggle and programmatic changes do not trigger it again.
            if (e.Action == TreeViewAction.Unknown) return;
            var node = e.Node as TreeNodeEx;
            node?.Toggle();
        }

        private void selectRecursiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAllHolidays(true, holidayTree.SelectedNode as TreeNodeEx);
        }

        /// <summary>
        /// Counts of changed and unchanged items.
        /// </summary>
        private struct Changes
        {
            public int Set { get; set; }

            public int Unchanged { get; set; }

            /// <summary>
            /// Changes is a struct, so results returned from SetupCalendar are copies and only the
            /// local total in SetupCalendars accumulates them.
            /// </summary>
            public void Add(Changes other)
            {
                Set += other.Set;
                Unchanged += other.Unchanged;
            }
        }
    }
}
