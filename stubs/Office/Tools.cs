// Stand-in for the Office add-in runtime (Microsoft.Office.Tools and Microsoft.Office.Tools.Ribbon)
// that loads an add-in into Project: only the members the add-ins and the host example call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public class Factory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() { return _ribbonFactory; }
    }

    /// <summary>The base of an add-in's ThisAddIn, which the runtime starts and shuts down.</summary>
    public abstract class AddInBase
    {
        private RibbonBase[] _ribbons;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider) { }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>Through this the runtime gets the add-in's ribbons.</summary>
        protected virtual RibbonBase[] CreateRibbonObjects() { return new RibbonBase[0]; }

        /// <summary>Starts the add-in: raises Startup, then loads its ribbons (RibbonBase.Load).</summary>
        public void Start()
        {
            // Startup runs here before the ribbons are created and loaded, unlike VSTO, which
            // calls CreateRibbonObjects before raising Startup, so an add-in that relies on this
            // order behaves differently here.
            if (Startup != null) { Startup(this, EventArgs.Empty); }
            _ribbons = CreateRibbonObjects();
            foreach (RibbonBase ribbon in _ribbons) { ribbon.OnLoad(); }
        }

        public IEnumerable<RibbonBase> Ribbons { get { return _ribbons ?? new RibbonBase[0]; } }

        public void Stop()
        {
            if (Shutdown != null) { Shutdown(this, EventArgs.Empty); }
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonControlEventArgs : EventArgs { }

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }

        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }

        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
    }

    public class RibbonComponent : Component
    {
        public string Label { get; set; }

        public string Name { get; set; }
    }

    public class RibbonTab : RibbonComponent
    {
        public readonly List<RibbonGroup> Groups = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public readonly List<RibbonComponent> Items = new List<RibbonComponent>();
    }

    public class RibbonButton : RibbonComponent
    {
        public event RibbonControlEventHandler Click;

        /// <summary>What Project does when the user clicks the button.</summary>
        public void PerformClick()
        {
            if (Click != null) { Click(this, new RibbonControlEventArgs()); }
        }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; private set; }

        public string Name { get; set; }

        public readonly List<RibbonTab> Tabs = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        internal void OnLoad()
        {
            if (Load != null) { Load(this, new RibbonUIEventArgs()); }
        }

        /// <summary>Every button of the ribbon's tabs and groups.</summary>
        public IEnumerable<RibbonButton> Buttons
        {
            get { return Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>(); }
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory _factory;

        public RibbonCollectionBase(RibbonFactory factory) { _factory = factory; }

        public T GetRibbon<T>() where T : RibbonBase { return _factory.Ribbons.OfType<T>().FirstOrDefault(); }
    }
}
