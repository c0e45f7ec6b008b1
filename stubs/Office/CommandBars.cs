// Stand-in for Office command bars (Microsoft.Office.Core), as Project 2007 offers them to add-ins:
// only the members the add-ins and the host example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum MsoControlType { msoControlButton }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars : IEnumerable<CommandBar>
    {
        private readonly List<CommandBar> _bars = new List<CommandBar>();

        /// <summary>
        /// Position, menu bar and temporary are ignored here, unlike Office, where a temporary bar
        /// is deleted when the application closes.
        /// </summary>
        public CommandBar Add(object name, object position, object menuBar, object temporary)
        {
            var bar = new CommandBar(this, (string)name);
            _bars.Add(bar);
            return bar;
        }

        /// <summary>Finds the first button with the given tag, in any bar.</summary>
        public CommandBarButton FindControl(object type, object id, object tag, object visible)
        {
            // Matches on the tag alone and ignores type, id and visible, unlike Office, whose
            // FindControl also filters by those criteria.
            return _bars.SelectMany(b => b.Controls).FirstOrDefault(c => Equals(c.Tag, tag));
        }

        internal void Remove(CommandBar bar) { _bars.Remove(bar); }

        /// <summary>Enumerates a copy, so a bar may be deleted during the enumeration.</summary>
        public IEnumerator<CommandBar> GetEnumerator() { return _bars.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CommandBar
    {
        private readonly CommandBars _owner;

        internal CommandBar(CommandBars owner, string name)
        {
            _owner = owner;
            Name = name;
            Controls = new CommandBarControls();
        }

        public string Name { get; private set; }

        public bool Visible { get; set; }

        public CommandBarControls Controls { get; private set; }

        public void Delete() { _owner.Remove(this); }
    }

    public class CommandBarControls : IEnumerable<CommandBarButton>
    {
        private readonly List<CommandBarButton> _controls = new List<CommandBarButton>();

        public CommandBarButton Add(object type, object id, object parameter, object before, object temporary)
        {
            var button = new CommandBarButton(this);
            _controls.Add(button);
            return button;
        }

        internal void Remove(CommandBarButton button) { _controls.Remove(button); }

        public IEnumerator<CommandBarButton> GetEnumerator() { return _controls.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CommandBarButton
    {
        private readonly CommandBarControls _owner;

        internal CommandBarButton(CommandBarControls owner) { _owner = owner; }

        public string Caption { get; set; }

        public string Tag { get; set; }

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public void Delete(object temporary) { _owner.Remove(this); }

        /// <summary>What Project does when the user clicks the button.</summary>
        public void PerformClick()
        {
            bool cancel = false;
            if (Click != null) { Click(this, ref cancel); }
        }
    }
}
