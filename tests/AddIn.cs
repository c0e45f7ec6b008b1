using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Application = Microsoft.Office.Interop.MSProject.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>One of the two add-ins, with the names its form gives the same things.</summary>
    public class AddIn
    {
        public static readonly AddIn New = new AddIn(typeof(ProjectHolidays.ThisAddIn).Assembly, "calvalor", "toolStripStatusLabel1", "logoPanel", "https://www.calvalor.example/");
        public static readonly AddIn Old = new AddIn(typeof(CSharp_ProjectHolidays.ThisAddIn).Assembly, "CalneRel", "statusLabel", "pbLogo", "http://www.calnerel.example");

        /// <summary>The user's application data folder, here a folder of the tests' own.</summary>
        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "projectholidays-tests-" + Guid.NewGuid().ToString("N"));

        static AddIn()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            ProjectHost.Host.RegisterBrowser();
        }

        private AddIn(Assembly assembly, string company, string statusLabel, string logo, string website)
        {
            Assembly = assembly;
            Company = company;
            StatusLabel = statusLabel;
            Logo = logo;
            Website = website;
        }

        public Assembly Assembly { get; private set; }
        public string Company { get; private set; }
        public string StatusLabel { get; private set; }
        public string Logo { get; private set; }
        public string Website { get; private set; }

        /// <summary>The folder where WriteFiles keeps the add-in's holidays file.</summary>
        public string HolidaysFolder { get { return Path.Combine(AppData, Company, "ProjectHolidays"); } }

        public Application Application { get; private set; }

        public AddInBase ThisAddIn { get; private set; }

        public override string ToString() { return Assembly.GetName().Name; }

        /// <summary>
        /// Starts the add-in in a new stand-in Project of the given version, the way the host example
        /// does; Globals, which Project fills once per process, is emptied first, and the settings,
        /// which the add-ins never save, are back at their defaults.
        /// </summary>
        public AddIn Start(string version = "14.0")
        {
            Type globals = Assembly.GetTypes().Single(t => t.Name == "Globals");
            foreach (string field in new[] { "_ThisAddIn", "_factory", "_ThisRibbonCollection" })
            {
                globals.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }
            object settings = Assembly.GetTypes().Single(t => t.Name == "Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetMethod("Reload").Invoke(settings, null);
            Application = new Application(version);
            ThisAddIn = ProjectHost.Host.StartAddIn(Assembly, Application);
            return this;
        }

        public RibbonButton RibbonButton { get { return ThisAddIn.Ribbons.SelectMany(r => r.Buttons).Single(); } }

        /// <summary>Clicks the holidays button and runs body in the form it opens, then closes the form.</summary>
        public void WithForm(Action<Form> body) { WithForm(RibbonButton.PerformClick, body); }

        public static void WithForm(Action click, Action<Form> body)
        {
            System.Exception failure = null;
            bool ran = false;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SetupForm" && f.Visible);
                    if (form == null) { return; }
                    timer.Stop();
                    ran = true;
                    try { body(form); }
                    catch (System.Exception ex) { failure = ex; }
                    finally { form.Close(); }
                };
                timer.Start();
                click();
            }
            if (failure != null) { throw new TargetInvocationException(failure); }
            Assert.True(ran, "the form did not open");
        }

        /// <summary>A designer field of the form: a control, menu item or status label.</summary>
        public static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Raises a protected event method such as OnClick, as a user's action would.</summary>
        public static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static TreeNode Node(Form form, params string[] path)
        {
            TreeNodeCollection nodes = Get<TreeView>(form, "holidayTree").Nodes;
            TreeNode node = null;
            foreach (string name in path)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith(name + " ["));
                nodes = node.Nodes;
            }
            return node;
        }

        public string Status(Form form) { return Get<ToolStripStatusLabel>(form, StatusLabel).Text; }
    }
}
