using System;
using Microsoft.Office.Tools.Ribbon;

namespace CSharp_ProjectHolidays
{
    /// <summary>
    /// The add-in's start: Project's add-in runtime constructs it and raises Startup and Shutdown.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        /// <summary>
        /// The Microsoft Project application this add-in runs in.
        /// </summary>
        internal Microsoft.Office.Interop.MSProject.Application Application;

        /// <summary>
        /// The Project 2007 menu, which Install adds only in that version.
        /// </summary>
        private readonly Office2007Installation _office2007Installation = new Office2007Installation();

        public ThisAddIn(Microsoft.Office.Tools.Factory factory, IServiceProvider serviceProvider)
            : base(factory, serviceProvider)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            Application = (Microsoft.Office.Interop.MSProject.Application)serviceProvider.GetService(typeof(Microsoft.Office.Interop.MSProject.Application));
            this.Startup += new EventHandler(ThisAddIn_Startup);
            this.Shutdown += new EventHandler(ThisAddIn_Shutdown);
        }

        protected override RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new gsToolsRibbon() };
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            _office2007Installation.Install();
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            _office2007Installation.Unload();
        }
    }
}
