/*
 * Starts each add-in in Project and checks how the user reaches its form: the ribbon button under
 * Project 2010, and under Project 2007, the old add-in's command bar button, which Stop removes.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// The list that every test class's theories run over, New first.
        /// </summary>
        public static TheoryData<AddIn> Both { get { return new TheoryData<AddIn> { AddIn.New, AddIn.Old }; } }

        [Theory, MemberData(nameof(Both))]
        public void RibbonButtonOpensTheForm(AddIn addIn)
        {
            addIn.Start("14.0");
            Assert.Equal("btnOpenHolidays", addIn.RibbonButton.Name);
            addIn.WithForm(form => Assert.IsType(addIn.Assembly.GetType(addIn + ".SetupForm"), form));
        }

        [Fact]
        public void Project2007MenuOpensTheFormUntilShutdown()
        {
            AddIn addIn = AddIn.Old.Start("12.0");
            CommandBars bars = addIn.Application.ActiveProject.CommandBars;
            CommandBar bar = bars.Single();
            Assert.Equal("ProjectHolidays", bar.Name);
            CommandBarButton button = bar.Controls.Single();
            // The button is also found by its tag across all command bars.
            Assert.Same(button, bars.FindControl(MsoControlType.msoControlButton, null, "ProjectHolidays.openForm", true));
            AddIn.WithForm(button.PerformClick, form => Assert.Equal("ProjectHolidays", button.Caption));
            addIn.ThisAddIn.Stop();
            Assert.Empty(bars);
            // Under 14.0 the ribbon replaces the command bar, so none is made.
            Assert.Empty(AddIn.Old.Start("14.0").Application.ActiveProject.CommandBars);
        }
    }
}
