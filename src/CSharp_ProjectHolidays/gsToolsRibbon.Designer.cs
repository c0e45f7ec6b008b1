namespace CSharp_ProjectHolidays
{
    using Microsoft.Office.Tools.Ribbon;
    
    
    public partial class gsToolsRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        
        /// <summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        public gsToolsRibbon()
                : 
                base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOpenHolidays;

        private void gsToolsRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private void btnOpenHolidays_Click(object sender, RibbonControlEventArgs e)
        {
            SetupForm setupForm = new SetupForm(Globals.ThisAddIn);
            setupForm.ShowDialog();
        }
    }
}
