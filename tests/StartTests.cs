using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        public static TheoryData<AddIn> Both { get { return new TheoryData<AddIn> { AddIn.New, AddIn.Old }; } }

        [Theory, MemberData(nameof(Both))]
        public void RibbonButtonOpensTheForm(AddIn addIn)
        {
            addIn.Start("14.0");
            Assert.Equal("btnOpenHolidays", addIn.RibbonButton.Name);
            addIn.WithForm(form => Assert.IsType(addIn.Assembly.GetType(addIn + ".SetupForm"), form));
        }
    }
}
