using Microsoft.Office.Tools.Ribbon;

namespace ProjectHolidays
{
    partial class gsToolsRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public gsToolsRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    partial class ThisRibbonCollection
    {
        internal gsToolsRibbon gsToolsRibbon
        {
            get { return this.GetRibbon<gsToolsRibbon>(); }
        }
    }
}
