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
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Microsoft.Office.Tools.Ribbon.RibbonTab tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.btnOpenHolidays = this.Factory.CreateRibbonButton();
            // 
            // tab1
            // 
            tab1.Groups.Add(this.group1);
            tab1.Label = "TabAddIns";
            tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.btnOpenHolidays);
            this.group1.Label = "CalneRel";
            this.group1.Name = "group1";
            // 
            // btnOpenHolidays
            // 
            this.btnOpenHolidays.Label = "Feiertage";
            this.btnOpenHolidays.Name = "btnOpenHolidays";
            this.btnOpenHolidays.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOpenHolidays_Click);
            // 
            // gsToolsRibbon
            // 
            this.Name = "gsToolsRibbon";
            this.Tabs.Add(tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.gsToolsRibbon_Load);
        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOpenHolidays;

        private void gsToolsRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private void btnOpenHolidays_Click(object sender, RibbonControlEventArgs e)
        {
            using (SetupForm setupForm = new SetupForm(Globals.ThisAddIn))
            {
                setupForm.ShowDialog();
            }
        }
    }
}
