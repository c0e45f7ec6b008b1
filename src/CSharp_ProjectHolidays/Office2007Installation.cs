/*
 * Adds a command bar with one button to the active project of the host Office application when its
 * major version is 12, and removes them again on unload. Clicking the button opens SetupForm as a
 * modal dialog. Install removes any leftover bar and button before creating new ones, so repeated
 * installs don't stack duplicates.
 */
using System;
using Microsoft.Office.Core;
using System.Windows.Forms;

namespace CSharp_ProjectHolidays
{
    public partial class Office2007Installation
    {
        private const string barName = "ProjectHolidays";
        private const string caption = "ProjectHolidays";
        private const string buttonName = "openForm";

        ////Open Window when Button is clicked.
        private void OpenSetupForm(CommandBarButton ctrl, ref bool cancel)
        {
            // The using block disposes the form once ShowDialog returns.
            using (SetupForm setupForm = new SetupForm(Globals.ThisAddIn))
            {
                setupForm.ShowDialog();
            }
        }

        ////For 2007.
        private void Delete2007MenuBarButton()
        {
            try
            {
                // The button is found by the tag Create2007MenuBarButton assigns: barName and
                // buttonName joined by a dot.
                CommandBarButton button = (CommandBarButton)Globals.ThisAddIn.Application.ActiveProject.CommandBars.FindControl(MsoControlType.msoControlButton, System.Type.Missing, string.Format("{0}.{1}", barName, buttonName), true);
                if (button != null)
                    button.Delete(true);

                // Every bar named barName is deleted, not just the first one.
                foreach (CommandBar cb in Globals.ThisAddIn.Application.ActiveProject.CommandBars)
                {
                    if (cb.Name.Equals(barName))
                    {
                        cb.Delete();
                    }
                }
            }
            catch (System.Exception)
            {

            }

        }

        private void Create2007MenuBarButton()
        {
            // The last argument marks the bar as temporary.
            CommandBar bar = Globals.ThisAddIn.Application.ActiveProject.CommandBars.Add(barName, System.Type.Missing, System.Type.Missing, true);
            CommandBarButton button = (CommandBarButton)bar.Controls.Add(MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, System.Type.Missing, true);
            button.Caption = caption;
            button.Tag = string.Format("{0}.{1}", barName, buttonName);
            button.Click += new _CommandBarButtonEvents_ClickEventHandler(OpenSetupForm);
            bar.Visible = true;
        }

        public void Install()
        {
            //Check which version it is.
            string resVersion = Globals.ThisAddIn.Application.Version;
            // Only the part before the first dot is parsed, so "12.0" gives 12; a non-numeric
            // prefix makes Convert.ToInt32 throw.
            int versionNu = System.Convert.ToInt32(resVersion.Split('.')[0]);
            if (versionNu == 12)
            {
                Delete2007MenuBarButton();
                Create2007MenuBarButton();
            }
        }

        public void Unload()
        {
            Delete2007MenuBarButton();
        }
    }
}
