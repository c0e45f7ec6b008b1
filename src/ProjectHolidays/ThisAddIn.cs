using System;
using Microsoft.Office.Tools.Ribbon;

namespace ProjectHolidays
{
    /// <summary>
    /// The add-in's start: Project's add-in runtime constructs it and asks it for its ribbon.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        /// <summary>
        /// The Microsoft Project application this add-in runs in.
        /// </summary>
        internal Microsoft.Office.Interop.MSProject.Application Application;

        public ThisAddIn(Microsoft.Office.Tools.Factory factory, IServiceProvider serviceProvider)
            : base(factory, serviceProvider)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            Application = (Microsoft.Office.Interop.MSProject.Application)serviceProvider.GetService(typeof(Microsoft.Office.Interop.MSProject.Application));
        }

        protected override RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new gsToolsRibbon() };
        }
    }
}
