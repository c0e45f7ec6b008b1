using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MSProject = Microsoft.Office.Interop.MSProject;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Schema;
using System.ComponentModel;
using CSharp_ProjectHolidays.Properties;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using System.Reflection;
using Microsoft.Win32;

namespace CSharp_ProjectHolidays
{
	/// <summary>
	/// This setup dialog allows the user to select predefined
	/// holidays that should be added  and removed to and from
	/// to Microsoft Project.
	/// </summary>
	public partial class SetupForm : Form
	{
		#region declarations and constants

		/// <summary>The product version.</summary>
		private const string appVersion = "1.2";

		/// <summary>The name and cpntact data of the author.</summary>
		private const string companyInfoText = "Beispielweg 1 | 12345 Musterstadt | T +49 30 000000-0 | service@calnerel.example | www.calnerel.example";

		/// <summary>The XML filename, without extension.</summary>
		public const string FilenameBase = "ProjectHolidays";

		/// <summary>The XML filename.</summary>
		public const string XmlFilename = FilenameBase + ".xml";

		/// <summary>The XSD filename.</summary>
		public const string XsdFilename = FilenameBase + ".xsd";

		/// <summary>The highest supported year.</summary>
		public static readonly decimal MaxYearCap = new decimal(2049);

		/// <summary>The mouse position where dragging a year control started.</summary>
		private Point _scaleStart;

		/// <summary>The year control which is being dragged.</summary>
		private NumericUpDown _scaleControl;

		/// <summary>The value of the year control when dragging started.</summary>
		private decimal _originalValue;

		/// <summary>The add-in that opened this dialog.</summary>
		private readonly ThisAddIn _connect;

		#endregion

		#region constructors, destructors, dispose

		/// <summary>
		/// Constructs the dialog.
		/// </summary>
		/// <param name="connect">The dialog's connect instance.</param>
		public SetupForm(ThisAddIn connect)
		{
			this._connect = connect;

			InitializeComponent();

			calendarList.BackgroundImageLayout = ImageLayout.Center;

			// Overrides the designer's Minimum before the current year is assigned, so the
			// assignment stays within range.
			fromYear.Minimum = new decimal(2000);
			fromYear.Value = DateTime.Now.Year;

			versionLabel.Text = "Version " + SetupForm.appVersion;

			// Requires an active project in the application. The calendar list and the holiday
			// tree are filled here.
			UpdateCalendars();

			Icon = CSharp_ProjectHolidays.Properties.Resources.gs_ico;

			SetCompanyInfoText();
		}

		/// <summary>
		/// Changes the initial values of certain user interface controls
        /// and adjusts a few other properties which cannot be set in
        /// the designer.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void SetupForm_Load(object sender, EventArgs e)
		{
			// fromYear is set first. Its ValueChanged raises toYear.Minimum before toYear gets its
			// value.
			fromYear.Value = DateTime.Now.Year;
			// For example, in 2047 this gives 2050, which the next line lowers to the cap of 2049.
			// The designer maximum is 2050.
			toYear.Value = DateTime.Now.Year + 3;
			toYear.Value = Math.Min(toYear.Value, SetupForm.MaxYearCap);

			// Set in code because these sizes cannot be set in the designer. The minimum sizes are
			// applied before the splitter distance.
			splitContainer.Panel1MinSize = 269;
			splitContainer.Panel2MinSize = 196;
			splitContainer.SplitterDistance = 375;

			// Centers the logo once on load, since the resize event may not have fired yet.
			pnlLogo_Resize(null, null);
		}

		/// <summary>
		/// Shorten the company info text and converts it to the correct
		/// encoding so that is readable.
		/// </summary>
		private void SetCompanyInfoText()
		{
			var infos = companyInfoText.Split('|');
			var bytes = new List<byte>();
			var conv = Encoding.GetEncoding(437);

			foreach (var info in infos)
			{
				foreach (var b in info)
				{
					// Each character is converted on its own, and only the first byte of its
					// encoding is kept.
					bytes.Add(conv.GetBytes(Convert.ToString(b))[0]);
				}
				bytes.Add(250);
			}
			var str = conv.GetString(bytes.ToArray());
			// The last segment also had a separator byte appended, so the final character is
			// dropped.
			lblCompanyInfo.Text = str.Substring(0, str.Length - 1);
		}

		#endregion

		#region local storage and helpers'

		/// <summary>
		/// Writes the embedded XML and XSD files to the local storage directory.
		/// </summary>
		private static void WriteFiles()
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			folder = Path.Combine(Path.Combine(folder, "CalneRel"), SetupForm.FilenameBase);
			Directory.CreateDirectory(folder);
			XmlSchema schema;
			XmlDocument document;
			LoadEmbeddedHolidays(out schema, out document);

			// version of the embedded file
			XmlNamespaceManager m = new XmlNamespaceManager(document.NameTable);
			m.AddNamespace("gs", "http://calnerel.de/ProjectHolidays.xsd");
			var n = document.SelectSingleNode("/gs:calnerel/gs:holidays/@version", m);
			// Without a version attribute the embedded data counts as version "0".
			string embeddedVersion = "0";
			if (n != null) embeddedVersion = n.Value;
			bool rewrite = true;

			// version of the xml file in the application data folder
			try
			{
				XmlSchema fSchema;
				XmlDocument fDocument;
				LoadFileHolidays(out fSchema, out fDocument);
				XmlNamespaceManager mf = new XmlNamespaceManager(fDocument.NameTable);
				mf.AddNamespace("gs", "http://calnerel.de/ProjectHolidays.xsd");
				var nf = fDocument.SelectSingleNode("/gs:calnerel/gs:holidays/@version", mf);
				try
				{
					// The local copy is rewritten only when the embedded version is numerically
					// greater than the stored one. A version that fails to parse forces a rewrite.
					if (nf != null)
						rewrite = Decimal.Parse(embeddedVersion) > Decimal.Parse(nf.Value);
				}
				catch (Exception)
				{
					rewrite = true;
				}
			}
			catch (Exception) { rewrite = true; }
			string fileName = Path.Combine(folder, XmlFilename);
			string schemaName = Path.Combine(folder, XsdFilename);

			// Only copy the file if it doesn't exist or is outdated.
			if (!File.Exists(schemaName) || rewrite)
			{
				using (Stream s = File.Create(schemaName))
				{
					schema.Write(s);
				}
			}
			if (!File.Exists(fileName) || rewrite)
			{
				using (Stream s = File.Create(fileName))
				{
					document.Save(s);
				}
			}
		}

		/// <summary>
		/// Opens a file stream of the given filename in the application data directory.
		/// </summary>
		/// <param name="filename">The filename , without path information.</param>
		private static Stream GetFileStream(string filename)
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			folder = Path.Combine(Path.Combine(folder, "CalneRel"), SetupForm.FilenameBase);
			return File.OpenRead(Path.Combine(folder, filename));
		}

		/// <summary>
		/// Loads the holidays from the embedded resources.
		/// </summary>
		/// <param name="schema">The resulting schema.</param>
		/// <param name="document">The resulting document.</param>
		private static void LoadEmbeddedHolidays(out XmlSchema schema, out XmlDocument document)
		{
			schema = XmlSchema.Read(new StringReader(Resources.ProjectHolidaysXsd), ValidationHandler);
			document = new XmlDocument();
			document.Schemas.Add(schema);
			document.LoadXml(Resources.ProjectHolidaysXml);
		}

		/// <summary>
		/// Loads the schema and the document from the appoication data folder.
		/// </summary>
		/// <param name="schema">The resulting schema.</param>
		/// <param name="document">The resulting document.</param>
		private static void LoadFileHolidays(out XmlSchema schema, out XmlDocument document)
		{
			// The streams are closed even when reading fails, so WriteFiles can replace the files.
			using (Stream fileStream = GetFileStream(SetupForm.XsdFilename))
			{
				schema = XmlSchema.Read(fileStream, ValidationHandler);
			}

			using (Stream fileStream = GetFileStream(SetupForm.XmlFilename))
			{
				document = new XmlDocument();
				// With no resolver, loading the local document does not fetch external resources.
				document.XmlResolver = null;
				document.Schemas.Add(schema);
				document.Load(fileStream);
			}
		}

		/// <summary>
		/// Retrieves holidays from the application data store or,
		/// if unavailable, from the embedded resources.
		/// </summary>
		/// <returns>An XML element containing all holidays.</returns>
		private static XmlElement LoadHolidays()
		{
			XmlSchema schema;
			XmlDocument document;

			try
			{
				WriteFiles();
				LoadFileHolidays(out schema, out document);
			}
			catch (Exception)
			{
				// Any failure writing or reading the local files falls back to the data compiled
				// into the add-in.
				LoadEmbeddedHolidays(out schema, out document);
			}
			document.Schemas.Add(schema);

			// The root element must be named "calnerel". Otherwise null is returned and the tree
			// is built from a null element.
			XmlElement root = document["calnerel"];
			if (root != null)
			{
				return root["holidays"];
			}

			return null;
		}

		/// <summary>
		/// Called by the holidays schema validation; any message, a warning too, is an error.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Carries the validation message.</param>
		private static void ValidationHandler(object sender, ValidationEventArgs e)
		{
			throw e.Exception;
		}

		/// <summary>
		/// Updates the calendar lists.
		/// </summary>
		public void UpdateCalendars()
		{
			calendarList.Items.Clear();

			foreach (MSProject.Calendar calendar in _connect.Application.ActiveProject.BaseCalendars)
			{
				var item = calendarList.Items.Add(calendar.Name);
				item.Group = calendarList.Groups["ProjectCalendars"];
				item.Checked = true;
				item.Tag = calendar;
			}

			ReloadHolidays();
		}

		/// <summary>
		/// Loads holidays to be displayed in the UI.
		/// </summary>
		public void ReloadHolidays()
		{
			XmlElement holidays = LoadHolidays();
			var group = new HolidayGroup(null, holidays);

			holidayTree.Nodes.Clear();

			LoadHolidayGroup(group, null);
		}

		/// <summary>
		/// Load a holiday group and its children and assigns the list of holidays to the tree view node.
		/// </summary>
		/// <param name="group">The group to populate the node with.</param>
		/// <param name="node">The tree view node to populate.</param>
		private void LoadHolidayGroup(HolidayGroup group, TreeNode node)
		{
			if (node != null)
			{
				// Each node except the invisible root holds the collected holidays of its group,
				// which CollectHolidays reads later.
				node.Tag = group.Collect();
			}

			foreach (var child in group.Children)
			{
				TreeNode child_node;

				if (node == null)
				{
					// Top-level nodes always show the sum of the parent and child deltas in
					// brackets. Deeper nodes show only their own delta, and omit it when it is
					// "+0".
					child_node = new TreeNodeEx(child.Name + " [" + (group.HolidayDelta + child.HolidayDelta) + "]");
					holidayTree.Nodes.Add(child_node);
				}
				else
				{
					string name = String.Empty;
					if (child.HolidayDeltaString == "+0")
					{
						name = child.Name;
					}
					else
					{
						name = child.Name + " [" + child.HolidayDeltaString + "]";
					}

					child_node = new TreeNodeEx(name);
					node.Nodes.Add(child_node);
				}

				LoadHolidayGroup(child, child_node);
			}
		}

		#endregion

		#region base calendar setup

		/// <summary>
		/// Sets a range of nodes to a given checked state.
		/// </summary>
		/// <param name="select">The checked state.</param>
		/// <param name="nodes">The range of nodes to modify.</param>
		private static void SelectAllHolidays(bool select, TreeNodeCollection nodes)
		{
			foreach (TreeNodeEx node in nodes)
				SelectAllHolidays(select, node);
		}

		/// <summary>
		/// Sets the checked state of a node and all of ist descendant
		/// nodes to the same state.
		/// </summary>
		/// <param name="select">The checked state.</param>
		/// <param name="node">The root node to modify.</param>
		private static void SelectAllHolidays(bool select, TreeNodeEx node)
		{
			if (node == null)
			{
				return;
			}

			node.Toggle(select ? CheckState.Unchecked : CheckState.Checked);
			SelectAllHolidays(select, node.Nodes);
		}

		/// <summary>
		/// Expands all nodes.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			holidayTree.ExpandAll();
		}

		/// <summary>
		/// Collapses all nodes.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			holidayTree.CollapseAll();
		}

		/// <summary>
		/// Disables or enables the recursive operations in the
		/// tree view's context menu depending on the need.
		/// </summary>
		/// <param name="enable">Disable if false, enable if true.</param>
		private void EnableContextItems(bool enable)
		{
			expandRecursiveToolStripMenuItem.Enabled = enable;
			collapseRecursiveToolStripMenuItem.Enabled = enable;
			selectRecursiveToolStripMenuItem.Enabled = enable;
		}

		/// <summary>
		/// Disables or enables the menu items depending on why the
		/// menu has been opened.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void treeMenu_Opening(object sender, CancelEventArgs e)
		{
			// The recursive commands are available only when a node is selected, which the mouse
			// click handler ensures for the clicked node.
			EnableContextItems(holidayTree.SelectedNode != null);
		}

		/// <summary>
		/// Selects the node when clicked
		/// </summary>
		/// <param name="sender">The tree view.</param>
		/// <param name="e">Carries the tree node which was clicked.</param>
		private void holidayTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			holidayTree.SelectedNode = e.Node;
		}

		/// <summary>
		/// Unused as the check state of sibling nodes are changed automatically.
		/// </summary>
		/// <param name="sender">The tree view.</param>
		/// <param name="e">Carries the node which was clicked.</param>
		private void holidayTree_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Disables the tree view context menu recursive commands when the menu
		/// is closed.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Carries further information about the event.</param>
		private void treeMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			EnableContextItems(false);
		}

		/// <summary>
		/// Expands the node reqursively.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Carries further information about the event.</param>
		private void expandRecursiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Relies on the menu items being enabled only when a node is selected.
			holidayTree.SelectedNode.ExpandAll();
		}

		/// <summary>
		/// Collapses the node reqursively.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Carries further information about the event.</param>
		private void collapseRecursiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			holidayTree.SelectedNode.Collapse(false);
		}

		/// <summary>
		/// Opens the organizer dialog.
		/// </summary>
		/// <param name="sender">Unussed.</param>
		/// <param name="e">Unused.</param>
		private void organizeButton_Click(object sender, EventArgs e)
		{
			_connect.Application.Organizer(MSProject.PjOrganizer.pjCalendars, true);
		}

		/// <summary>
		/// Opens the predefined Project calendar change dialog.
		/// </summary>
		/// <param name="sender">Unussed.</param>
		/// <param name="e">Unused.</param>
		private void workingTimeButton_Click(object sender, EventArgs e)
		{
			int calIndex = 0;
			// The dialog opens on the first checked calendar. When none is checked, index 0 is
			// used.
			if (calendarList.CheckedItems.Count > 0)
				calIndex = calendarList.CheckedItems[0].Index;
			_connect.Application.BaseCalendars(calIndex, false);
		}

		/// <summary>
		/// Makes sure that the fromYear is smaller or equal to the toYear NumericUpDown.
		/// </summary>
		/// <param name="sender">Unussed.</param>
		/// <param name="e">Unused.</param>
		private void fromYear_ValueChanged(object sender, EventArgs e)
		{
			toYear.Minimum = fromYear.Value;
		}

		/// <summary>
		/// Makes sure that the toYear is larger or equal to the fromYear NumericUpDown.
		/// </summary>
		/// <param name="sender">Unussed.</param>
		/// <param name="e">Unused.</param>
		private void toYear_ValueChanged(object sender, EventArgs e)
		{
			// Keeps toYear at or below MaxYearCap even though the control itself allows one year
			// more.
			if (toYear.Value > SetupForm.MaxYearCap)
			{
				toYear.Value = SetupForm.MaxYearCap;
			}
			// Together with fromYear_ValueChanged, this keeps fromYear ≤ toYear at all times.
			fromYear.Maximum = toYear.Value;
		}

		/// <summary>
		/// Triggers a timer which changes the NumericUpDown control's value when the user clicks on it.
		/// </summary>
		/// <param name="sender">The control triggering the timer.</param>
		/// <param name="e">Carries further information about the event.</param>
		private void fromYear_MouseDown(object sender, MouseEventArgs e)
		{
			_scaleControl = sender as NumericUpDown;
			if (_scaleControl == null)
			{
				return;
			}

			// Screen coordinates are stored because the tick handler compares them against
			// Control.MousePosition.
			_scaleStart = Control.MousePosition;
			_originalValue = _scaleControl.Value;
			dragTimer.Enabled = true;
		}
		
		/// <summary>
		/// Increments or decrements the control's value when the user dragged it.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void dragTimer_Tick(object sender, EventArgs e)
		{
			if (_scaleControl == null)
			{
				return;
			}

			// Each 3 pixels of upward mouse movement adds one year, and moving down subtracts. For
			// example, starting at Y=300 with the mouse now at Y=288 gives delta 4, so 2010
			// becomes 2014. Only whole years count, so 10 pixels give 3.
			decimal delta = (_scaleStart.Y - Control.MousePosition.Y) / 3;
			decimal value = _originalValue + delta;

			// The value is clamped to the control's own Minimum and Maximum, which the
			// ValueChanged handlers keep tied to the other year control.
			_scaleControl.Value = 
				Math.Min(_scaleControl.Maximum,
				Math.Max(_scaleControl.Minimum, value));

			// The split cursor is shown only after the mouse has actually moved vertically.
			if (Math.Abs(delta) > 0) Cursor.Current = Cursors.HSplit;
		}
		
		/// <summary>
		/// Disables the "cursor updown" drag timer when the user finished dragging the mouse
		/// over a NumericUpDown control.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void fromYear_MouseUp(object sender, MouseEventArgs e)
		{
			dragTimer.Enabled = false;
			Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Starts the calendar setup for the selected calendars, the selected
		/// holidays and the given range of years.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void setupButton_Click(object sender, EventArgs e)
		{
			SetupCalendars(true);
		}

		/// <summary>
		/// Starts the predefined setup for calendars.
		/// </summary>
		/// <param name="set">Set holidays if true, unset if false.</param>
		public void SetupCalendars(bool set)
		{
			var holidays = new Dictionary<string, Holiday>();
			CollectHolidays(holidays, holidayTree.Nodes);

			statusLabel.Text = StringsDE.PerformingSetup;
			// The maximum is checked calendars × holidays × years. For example, 2 calendars, 5
			// holidays and 2024–2027 give 2×5×4 = 40. The exceptions path only advances for years
			// in which a holiday is available, so the count may fall short.
			progressBar.Maximum = calendarList.CheckedItems.Count * holidays.Values.Count * (int)(toYear.Value - fromYear.Value + 1);
			progressBar.Value = 0;

			Changes changes = new Changes();
			foreach (ListViewItem item in calendarList.CheckedItems)
			{
				MSProject.Calendar calendar = item.Tag as MSProject.Calendar;
				changes.Add(SetupCalendar(calendar, holidays.Values, set));
			}
			statusLabel.Text = string.Format(StringsDE.SetupPerformed, changes.Set, changes.Unchanged, set ? StringsDE.Set : StringsDE.Unset);
			// The bar is forced to full because the loops may not reach the maximum.
			progressBar.Value = progressBar.Maximum;
		}

		/// <summary>
		/// Checks whether a date lies on a weekend or not.
		/// </summary>
		/// <param name="day">The day to check.</param>
		/// <returns></returns>
		public bool IsWeekend(DayOfWeek day)
		{
			return day == DayOfWeek.Saturday || day == DayOfWeek.Sunday;
		}

		/// <summary>
		/// Calls the appropriate calendar setup method depending on the way Microsoft Project
		/// maintains its calendars.
		/// </summary>
		/// <param name="calendar">The calendar to setup.</param>
		/// <param name="holidays">The holidays to set or to unset.</param>
		/// <param name="set">Set holidays if true, unset if false.</param>
		/// <returns>Returns statistical information about the changes which have been made.</returns>
		private Changes SetupCalendar(MSProject.Calendar calendar, IEnumerable<Holiday> holidays, bool set)
		{
			// Calendars without an Exceptions collection are handled through per-day working
			// flags. All others are handled through yearly exceptions.
			if (calendar.Exceptions == null)
			{
				return SetupCalendarByWorking(calendar, holidays, set);
			}
			else
			{
				return SetupCalendarByExceptions(calendar, holidays, set);
			}
		}

		/// <summary>
		/// Collects all exceptions in a calendar which are listed in the
		/// given list of holidays.
		/// </summary>
		private static Dictionary<DateTime, MSProject.Exception> CollectExceptions(MSProject.Calendar calendar, IDictionary<string, Holiday> holidays)
		{
			var exceptions = new Dictionary<DateTime, MSProject.Exception>();
			// Only exceptions whose name matches a generated holiday name are considered. They
			// must be single-day and yearly by month and day, with that month and day matching
			// their start. The result is keyed by the start date.
			foreach (MSProject.Exception exception in calendar.Exceptions)
				if (holidays.ContainsKey(exception.Name))
					if (exception.Start.Equals(exception.Finish))
					{
						DateTime date = exception.Start;
						if (exception.Type == MSProject.PjExceptionType.pjYearlyMonthDay
							&& (int)exception.Month == date.Month && exception.MonthDay == date.Day)
							exceptions.Add(exception.Start, exception);
					}
			return exceptions;
		}

		/// <summary>
		/// Formats a holiday into a localized, year suffixed name.
		/// </summary>
		/// <returns>The name format is "&lt;localized name&gt; '&lt;last two digits of year&gt;"</returns>
		private static string ComputeHolidayName(Holiday holiday, int year)
		{
			// For example, a holiday named "Neujahr" in 2007 becomes "Neujahr '07". Only the last
			// two digits are kept, so 2007 and 2107 would produce the same name.
			return holiday.Name + " '" + (year % 100).ToString("00");
		}

		/// <summary>
		/// Builts a name-indexed list of holidays with a name for the given range of years.
		/// </summary>
		/// <param name="holidays">The holidays</param>
		/// <param name="fromYear">The first year to build the names for.</param>
		/// <param name="toYear">The last year to build the names for.</param>
		/// <returns>The name-indexed list of holidays.</returns>
		private static IDictionary<string, Holiday> CollectHolidayNames(IEnumerable<Holiday> holidays, decimal fromYear, decimal toYear)
		{
			Dictionary<string, Holiday> result = new Dictionary<string, Holiday>();
			foreach (Holiday holiday in holidays)
				for (int year = (int)fromYear; year <= (int)toYear; year++)
					result.Add(ComputeHolidayName(holiday, year), holiday);
			return result;
		}

		/// <summary>
		/// Perform the calendar setup for a calendar which uses exceptions.
		/// </summary>
		/// <param name="calendar">The calendar to setup.</param>
		/// <param name="holidays">The holidays to set or to unset.</param>
		/// <param name="set">Set holidays if true, unset if false.</param>
		/// <returns>Returns statistical information about the changes which have been made.</returns>
		private Changes SetupCalendarByExceptions(MSProject.Calendar calendar, IEnumerable<Holiday> holidays, bool set)
		{
			Changes changes = new Changes();
			// Names are built for every holiday and year in the range, so only exceptions created
			// by this dialog are matched.
			IDictionary<string, Holiday> holidayNames = CollectHolidayNames(holidays, fromYear.Value, toYear.Value);
			Dictionary<DateTime, MSProject.Exception> exceptions = CollectExceptions(calendar, holidayNames);
			try
			{
				foreach (Holiday holiday in holidays)
				{
					for (decimal year = fromYear.Value; year <= toYear.Value; year++)
					{
						if (holiday.Date.IsAvailable((int)year))
						{
							DateTime date = holiday.Date.GetDate((int)year);
							string holidayName = ComputeHolidayName(holiday, (int)year);

							try
							{
								MSProject.Exception exception = FindException(exceptions, date);
								if (exception != null)
								{
									// When setting, an existing exception is left alone and
									// counted as unchanged. When unsetting, it is deleted and
									// counted as changed.
									if (set) changes.Unchanged++;
									else
									{
										exception.Delete();
										changes.Set++;
									}
								}
								else
								{
									if (set)
									{
										// A yearly month-day exception starting and ending on the
										// holiday date, with the year-suffixed name, so later runs
										// can find it again by name and date.
										calendar.Exceptions.Add(MSProject.PjExceptionType.pjYearlyMonthDay,
											  date, date, 1, holidayName,
											  Type.Missing, Type.Missing,
											  Type.Missing, Type.Missing,
											  date.Month, date.Day);
										changes.Set++;
									}
									else
									{
										changes.Unchanged++;
									}
								}
							}
							catch
							{
								changes.Unchanged++;
							}

							progressBar.Value++;
						}
					}
				}
			}
			catch { }

			return changes;
		}

		/// <summary>
		/// Searches for an exception for a given date.
		/// </summary>
		/// <param name="exceptions">The list of exceptions in the calendar.</param>
		/// <param name="holidayDate">Date to be checked for an exception.</param>
		/// <returns>An exception if it exists.</returns>
		private static MSProject.Exception FindException(IDictionary<DateTime, MSProject.Exception> exceptions, DateTime holidayDate)
		{
			if (exceptions.ContainsKey(holidayDate))
			{
				MSProject.Exception exception = exceptions[holidayDate];
				// The exception's finish must equal the date as well, so only a one-day exception
				// on exactly that date counts as existing.
				if (exception.Finish == holidayDate)
					return exception;
			}
			return null;
		}

		/// <summary>
		/// Perform the calendar setup for a calendar which uses working status.
		/// </summary>
		/// <param name="calendar">The calendar to setup.</param>
		/// <param name="holidays">The holidays to set or to unset.</param>
		/// <param name="set">Set holidays if true, unset if false.</param>
		/// <returns>Returns statistical information about the changes which have been made.</returns>
		private Changes SetupCalendarByWorking(MSProject.Calendar calendar, IEnumerable<Holiday> holidays, bool set)
		{
			Changes changes = new Changes();

			try
			{
				for (decimal year = fromYear.Value; year <= toYear.Value; year++)
				{
					// These counters are reset per year, so the weekend rule further down is
					// judged one year at a time.
					int weekends = 0;
					int changed = 0;
					int notChanged = 0;
					List<DateTime> changedDates = new List<DateTime>();

					foreach (Holiday holiday in holidays)
					{
						try
						{
							if (!holiday.Date.IsAvailable((int)year))
								continue;
							DateTime date = holiday.Date.GetDate((int)year);
							// Calendar years are indexed by the decimal loop variable. The month
							// and day come from the holiday's date in that year.
							var day = calendar.Years[year].Months[date.Month].Days[date.Day];
							bool weekend = false;
							if (IsWeekend(date.DayOfWeek))
							{
								weekends++;
								weekend = true;
							}

							// A day is changed when its working state already equals the requested
							// state, when it falls on Saturday or Sunday, or when an earlier
							// holiday this year already changed the same date. Otherwise it only
							// counts as not changed.
							if (day.Working == set || weekend || changedDates.Contains(date))
							{
								// Setting marks the day as non-working. Unsetting restores the
								// calendar default for that day.
								if (set) day.Working = false;
								else day.Default();
								changed++;
								// Recording the date makes later holidays on the same date in this
								// year take the change branch too.
								changedDates.Add(date); 
							}
							else
							{
								notChanged++;
							}
						}
						// A day that cannot be read or changed counts as not changed.
						catch { notChanged++; }

						progressBar.Value++;
					}

					// When every change made this year fell on a weekend, the whole year is
					// counted as unchanged (not-changed plus weekend hits), so weekend-only
					// updates are not reported as set.
					if (changed == weekends)
						changes.Unchanged += notChanged + weekends;
					else
					{
						changes.Set += changed;
						changes.Unchanged += notChanged;
					}
				}
			}
			catch { }

			return changes;
		}

		/// <summary>
		/// Helper struct to keep track of changes to calendars.
		/// </summary>
		private struct Changes
		{
			public int Set { get; set; }
			public int Unchanged { get; set; }

			/// <summary>
			/// Adds another set of changes to this changes struct.
			/// </summary>
			/// <param name="x"></param>
			public void Add(Changes x) { Set += x.Set; Unchanged += x.Unchanged; }
		}

		/// <summary>
		/// Collects all holidays in the tree view.
		/// </summary>
		/// <param name="allHolidays">The resulting collection of holidays.</param>
		/// <param name="rootNodes">Nodes of the holiday tree view to add to the collection.</param>
		private static void CollectHolidays(IDictionary<string, Holiday> allHolidays, TreeNodeCollection rootNodes)
		{
			foreach (TreeNode node in rootNodes)
			{
				// only consider checked nodes
				if (!node.Checked)
				{
					// Unchecked nodes are still descended into, so checked children of an
					// unchecked parent are collected.
					CollectHolidays(allHolidays, node.Nodes);
                    continue;
				}

				// ensure the node contains an array of holidays
				var holidays = node.Tag as Holidays;
				// Nodes whose Tag does not hold a Holidays collection contribute nothing
				// themselves, and their children are not visited.
				if (holidays == null)
                    continue;

				// add all holidays	
				foreach (Holiday holiday in holidays)
				{
					// do not add not available holidays
					if (holiday.Date is NotAvailableDate)
						continue;

					// add unless it exists
					if (allHolidays.ContainsKey(holiday.Name))
					{
						// dates must be combatible
						Holiday other = allHolidays[holiday.Name];
						// For a holiday name that is already present, the new entry replaces the
						// old one when its date contains the old date. Incompatible dates abort
						// the whole collection with an exception.
						if (holiday.Date.Contains(other.Date))
							allHolidays[holiday.Name] = holiday;
						else if (!holiday.Date.CompatibleWith(other.Date))
							throw new ApplicationException("Conflict between " + holiday + " and " + allHolidays[holiday.Name] + " date.");
					}
					else
					{
						allHolidays.Add(holiday.Name, holiday);
					}
				}
				// Checked nodes recurse too, so a holiday may arrive several times and is merged
				// by name as above.
				CollectHolidays(allHolidays, node.Nodes);
            }
		}

		/// <summary>
		/// Unsets the selected holidays.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void eraseButton_Click(object sender, EventArgs e)
		{
			SetupCalendars(false);
		}
		#endregion

		#region browser helpers

		/// <summary>
		/// Asks the registry for the default browser.
		/// </summary>
		/// <returns>The path and filename to the default browser's executable.</returns>
		private static string GetDefaultBrowser()
		{
			string browser = String.Empty;
			RegistryKey key = null;
			try
			{
				// try location of default browser path in XP
				key = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command");

				if (key != null)
				{
					browser = key.GetValue(null).ToString().ToLower();
				}

				// strip out any flags
				if (browser.Length > 0 && !browser.EndsWith("exe"))
				{
					// Cuts everything after the last ".exe", for example command-line flags. The
					// next step then drops the first character, assumed to be an opening quote.
					browser = browser.Substring(0, browser.LastIndexOf(".exe") + 4);

					// strip the leading quote
					browser = browser.Substring(1);
				}

			}
			finally
			{
				// The key is closed even when reading its value throws.
				if (key != null)
				{
					key.Close();
				}
			}


			return browser;
		}

		/// <summary>
		/// Opens the given Uri in the default browser.
		/// </summary>
		/// <param name="uriToOpen">The Uri to open in the default browser.</param>
		private static void OpenUriInBrowser(string uriToOpen)
		{
			string browser = GetDefaultBrowser();
			// With no browser found in the registry, the URI is handed to the shell to open.
			if (browser.Length == 0)
			{
				Process.Start(uriToOpen);
			}
			else
			{
				Process.Start(browser, uriToOpen);
			}
		}

		/// <summary>
		/// Load the company website when clicking on label.
		/// Default browser is used
		/// </summary>
		/// <param name="sender">Object passed from the event source.</param>
		/// <param name="e">Carries further information about the clicked link.</param>
		private void companyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenUriInBrowser("http://www.calnerel.example");
		}

		/// <summary>
		/// Load the company website when clicking on the logo.
		/// Default browser is used
		/// </summary>
		/// <param name="sender">Object passed from the event source.</param>
		/// <param name="e">Carries further information about the clicked link.</param>
		private void pbLogo_Click(object sender, EventArgs e)
		{
			OpenUriInBrowser("http://www.calnerel.example");
		}

		#endregion

		/// <summary>
		/// Check / uncheck siblings or turn intermediate state on. Is only called when a tree node
		/// was actually changed.
		/// </summary>
		/// <param name="sender">The tree view firing this event.</param>
		/// <param name="e">Carries information about the fired event.</param>
		private void holidayTree_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// ignore dummy events
			if (e.Action == TreeViewAction.Unknown)
			{
				// Check changes made from code report an Unknown action and are ignored here, so
				// Toggle does not run again for them.
				return;
			}

			TreeNodeEx node = e.Node as TreeNodeEx;
			if (node == null)
			{
				return;
			}

			// update children and parents' checked state
			node.Toggle();
		}

		/// <summary>
		/// Check / uncheck all holidays with the same base day and month, as well as their children.
		/// </summary>
		/// <param name="sender">The menu item raising the event.</param>
		/// <param name="e">Carries information about the event.</param>
		private void selectRecursiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SelectAllHolidays(true, holidayTree.SelectedNode as TreeNodeEx);
		}

		/// <summary>
		/// Reposition of the logo picture box within the logo panel.
		/// </summary>
		/// <param name="sender">The panel were the user changed its dimension.</param>
		/// <param name="e">Unused.</param>
		private void pnlLogo_Resize(object sender, EventArgs e)
		{
			// Centers the logo inside its panel using integer halves of both sizes.
			pbLogo.Location = new Point((pnlLogo.Width / 2) - (pbLogo.Width / 2),
									 (pnlLogo.Height / 2) - (pbLogo.Height / 2));
		}
	}
}
