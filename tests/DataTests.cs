/*
 * Checks, for both add-ins, the holiday tree the setup form builds from its embedded data and the
 * 2027 dates its rules give, in English and under a German UI culture. Each test finds nodes with
 * AddIn.Node and reads the holiday collection kept in each node's Tag.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The embedded holiday data, as each form loads it into its tree.</summary>
    public class DataTests
    {
        public static TheoryData<AddIn> Both { get { return StartTests.Both; } }

        /// <summary>
        /// The Tag is read late-bound as a collection keyed by holiday name, so one helper serves
        /// both add-ins' types; the holiday's date rule gives the date for the year.
        /// </summary>
        private static DateTime Date(TreeNode node, string holiday, int year)
        {
            dynamic holidays = node.Tag;
            return holidays[holiday].Date.GetDate(year);
        }

        [Theory, MemberData(nameof(Both))]
        public void EnglishTreeAndDates(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                TreeNode germany = AddIn.Node(form, "Germany");
                // A country shows its holiday count in brackets, 11 here; the nodes below show a
                // signed change such as [+1].
                Assert.Equal("Germany [11]", germany.Text);
                Assert.Equal(16, germany.Nodes.Count);
                Assert.Equal(new[] { "Augsburg [+1]", "Communities with a Protestant majority [-1]" }, AddIn.Node(form, "Germany", "Bavaria").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new DateTime(2027, 3, 26), Date(germany, "Good Friday", 2027));
                Assert.Equal(new DateTime(2027, 5, 27), Date(AddIn.Node(form, "Germany", "Bavaria"), "Corpus Christi", 2027));
                Assert.Equal(new DateTime(2027, 11, 17), Date(AddIn.Node(form, "Germany", "Saxony"), "Repentance and Prayer Day", 2027));
                // Assumption Day is switched off for these communities, hence their [-1], so its
                // rule has no date in any year.
                dynamic protestant = AddIn.Node(form, "Germany", "Bavaria", "Communities with a Protestant majority").Tag;
                Assert.False(protestant["Assumption Day"].Date.IsAvailable(2027));
                TreeNode saxonyDistrict = AddIn.Node(form, "Germany", "Saxony", "Communities with Corpus Christi");
                Assert.Equal(new DateTime(2027, 5, 27), Date(saxonyDistrict, "Corpus Christi", 2027));
                dynamic christmasEve = ((dynamic)germany.Tag)["Christmas Eve"];
                Assert.False(christmasEve.Statutory);
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void GermanNamesUnderGerman(AddIn addIn)
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            // Names follow the UI culture, and finally restores the old culture even when an
            // assertion fails.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            try
            {
                addIn.Start().WithForm(form =>
                {
                    TreeNode bayern = AddIn.Node(form, "Deutschland", "Bayern");
                    Assert.Equal("Bayern [+4]", bayern.Text);
                    Assert.Equal(new DateTime(2027, 8, 15), Date(bayern, "Mariä Himmelfahrt", 2027));
                    Assert.Equal(new DateTime(2027, 1, 1), Date(bayern, "Neujahr", 2027));
                });
            }
            finally { Thread.CurrentThread.CurrentUICulture = before; }
        }
    }
}
