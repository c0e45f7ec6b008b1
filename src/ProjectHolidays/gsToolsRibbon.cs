/*
 * Handles the ribbon's Holidays button by opening a modal setup form bound to the running add-in.
 */
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Core;
using stdole;

namespace ProjectHolidays
{
    public partial class gsToolsRibbon
    {
        private void gsToolsRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private void btnOpenHolidays_Click(object sender, RibbonControlEventArgs e)
        {
            // The using block disposes the form once the modal dialog closes.
            using (SetupForm f = new SetupForm(Globals.ThisAddIn))
            {
                f.ShowDialog();
            }
        }
    }
}
