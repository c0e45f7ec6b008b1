/*
 * A tree node with a three-state check value that keeps the WinForms Checked flag in step with it.
 * Toggling a node copies its state to its whole subtree and recomputes its ancestors from their
 * children, where mixed children give Indeterminate. These updates are batched between BeginUpdate
 * and EndUpdate on the owning TreeView.
 */
using System.Windows.Forms;

namespace CSharp_ProjectHolidays
{
    public class TreeNodeEx : TreeNode
    {
        private CheckState _state;

        public CheckState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
                if (TreeView == null) return;
                // Indeterminate shows as unchecked here, while the propagation methods below set
                // Checked for any state except Unchecked. A node not yet in a TreeView only stores
                // the state.
                Checked = (_state == CheckState.Checked);
            }
        }

        public CheckState SiblingsState
        {
            get
            {
                // Scans all children of the parent, this node included, and stops once both kinds
                // are seen. For example, Checked and Unchecked siblings give Indeterminate, and
                // all Checked gives Checked. Every sibling must be a TreeNodeEx, or the cast in
                // the loop throws.
                if (Parent == null || Parent.Nodes.Count == 1)
                    return this.State;
                bool haveChecked = false, haveNonChecked = false;
                foreach (TreeNodeEx n in Parent.Nodes)
                {
                    switch (n.State)
                    {
                        case CheckState.Unchecked:
                            haveNonChecked = true;
                            break;
                        case CheckState.Checked:
                            haveChecked = true;
                            break;
                        case CheckState.Indeterminate:
                            haveChecked = true;
                            haveNonChecked = true;
                            break;
                    }

                    if (haveChecked && haveNonChecked)
                        break;
                }

                if (haveChecked && haveNonChecked)
                    return CheckState.Indeterminate;

                if (haveChecked)
                {
                    return CheckState.Checked;
                }
                else
                {
                    return CheckState.Unchecked;
                }
            }
        }

        public new TreeNodeEx Parent
        {
            get
            {
                // Hides TreeNode.Parent; a parent that isn't a TreeNodeEx reads as null, which
                // ends upward propagation.
                return base.Parent as TreeNodeEx;
            }
        }

        public TreeNodeEx(string text) : base(text)
        {
            // nothing to do
        }

        /// <summary>
        /// Toggle node
        /// </summary>
        public void Toggle()
        {
            Toggle(State);
        }

        /// <summary>
        /// Toggle node
        /// </summary>
        public void Toggle(CheckState fromState)
        {
            // Unchecked becomes Checked, and Checked or Indeterminate becomes Unchecked. The given
            // state decides, not the current one.
            switch (fromState)
            {
                case CheckState.Unchecked:
                    State = CheckState.Checked;
                    break;
                case CheckState.Indeterminate:
                case CheckState.Checked:
                    State = CheckState.Unchecked;
                    break;
            }

            UpdateRelatedNodes();
        }

        public void UpdateRelatedNodes()
        {
            if (TreeView == null)
                return;

            TreeView.BeginUpdate();

            // The node pushes its state down to its children and recalculates its ancestors.
            UpdateChildNodes();
            UpdateParentNode(true);

            TreeView.EndUpdate();
        }

        private void UpdateChildNodes()
        {
            foreach (TreeNodeEx t in Nodes)
            {
                t.State = State;
                t.Checked = (State != CheckState.Unchecked);
                t.UpdateChildNodes();
            }
        }

        private void UpdateParentNode(bool startingPoint)
        {
            if (Parent == null) return;
            CheckState targetState;
            // Above the starting node, an Indeterminate child makes its parent Indeterminate
            // without scanning siblings, since one mixed child already makes the parent mixed.
            if (!startingPoint && State == CheckState.Indeterminate)
            {
                targetState = CheckState.Indeterminate;
            }
            else
            {
                targetState = SiblingsState;
            }

            // Stops when the parent already holds the target state, because the ancestors above it
            // were derived from that state and would not change.
            if (Parent.State == targetState) return;
            Parent.State = targetState;
            Parent.Checked = (targetState != CheckState.Unchecked);

            Parent.UpdateParentNode(false);
        }
    }
}
