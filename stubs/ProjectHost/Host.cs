// The host example: does Microsoft Project's part for an add-in. It makes the stand-in Project of a
// version, loads the add-in's ThisAddIn through the stand-in runtime, registers the stand-in browser
// and shows a plain "Microsoft Project" window with a button for each ribbon and command bar button.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using Microsoft.Office.Tools;
using Microsoft.Win32;
using Application = Microsoft.Office.Interop.MSProject.Application;

namespace ProjectHost
{
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: ProjectHost.exe <add-in dll> [Project version, default 14.0]");
                return 2;
            }
            var application = new Application(args.Length > 1 ? args[1] : "14.0");
            RegisterBrowser();
            string addInFolder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(addInFolder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            AddInBase addIn = StartAddIn(Assembly.LoadFrom(args[0]), application);
            // As Project does, an add-in's unhandled error is reported and the host goes on.
            System.Windows.Forms.Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
            System.Windows.Forms.Application.Run(MakeWindow(addIn, application));
            Report(application);
            addIn.Stop();
            return 0;
        }

        /// <summary>Constructs the add-in's ThisAddIn with the stand-in runtime and starts it.</summary>
        public static AddInBase StartAddIn(Assembly addInAssembly, Application application)
        {
            Type type = addInAssembly.GetTypes().Single(t => t.Name == "ThisAddIn" && typeof(AddInBase).IsAssignableFrom(t));
            var addIn = (AddInBase)Activator.CreateInstance(type, new Factory(), new ServiceProvider(application));
            addIn.Start();
            return addIn;
        }

        /// <summary>Registers the stand-in browser as Windows' default one, in a path all in lower case.</summary>
        public static void RegisterBrowser()
        {
            string folder = Path.Combine(Path.GetTempPath(), "projectholidays-browser");
            Directory.CreateDirectory(folder);
            string browser = Path.Combine(folder, "browser.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Browser.exe"), browser, true);
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"HTTP\shell\open\command"))
            {
                key.SetValue(null, "\"" + browser + "\" -- \"%1\"");
            }
        }

        /// <summary>Prints every base calendar's exceptions and the days set non-working.</summary>
        public static void Report(Application application)
        {
            foreach (Calendar calendar in application.ActiveProject.BaseCalendars)
            {
                Console.WriteLine("Calendar " + calendar.Name);
                if (calendar.Exceptions != null)
                {
                    foreach (var exception in calendar.Exceptions) { Console.WriteLine("  exception {0} {1:yyyy-MM-dd}", exception.Name, exception.Start); }
                }
                foreach (DateTime day in calendar.NonWorkingDays) { Console.WriteLine("  non-working {0:yyyy-MM-dd}", day); }
            }
        }

        private static Form MakeWindow(AddInBase addIn, Application application)
        {
            var window = new Form { Text = "Microsoft Project", Width = 400, Height = 150 };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            window.Controls.Add(buttons);
            Action<string, Action> add = (label, click) =>
            {
                var button = new Button { Text = label, AutoSize = true };
                button.Click += (s, e) => { click(); Report(application); };
                buttons.Controls.Add(button);
            };
            // Project 2007 (12.0) offers add-ins command bars only; on 11.0 the ribbon buttons are
            // shown too, being the add-ins' only way into their form there.
            if (int.Parse(application.Version.Split('.')[0]) != 12)
            {
                foreach (var ribbonButton in addIn.Ribbons.SelectMany(r => r.Buttons)) { add(ribbonButton.Label, ribbonButton.PerformClick); }
            }
            foreach (var commandBarButton in application.ActiveProject.CommandBars.SelectMany(b => b.Controls)) { add(commandBarButton.Caption, commandBarButton.PerformClick); }
            return window;
        }

        private class ServiceProvider : IServiceProvider
        {
            private readonly Application _application;
            public ServiceProvider(Application application) { _application = application; }
            public object GetService(Type serviceType) { return serviceType == typeof(Application) ? _application : null; }
        }
    }
}
