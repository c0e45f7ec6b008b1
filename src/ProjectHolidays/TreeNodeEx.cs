/*
 * A tree node with a three-state check mark kept in State alongside the native Checked flag. When
 * one node changes, UpdateRelatedNodes pushes that state down the whole subtree, then recomputes
 * ancestors from their children, so a parent with mixed children shows Indeterminate.
 */
using System.Windows.Forms;

namespace ProjectHolidays
{
	public class TreeNodeEx : TreeNode
	{
		private CheckState _state;

		public CheckState State
		{
			get { return _state; }
			set
			{
				_state = value;

				// Cannot access checked property if TreeView is null
				if(this.TreeView == null) { return; }
				this.Checked = _state == CheckState.Checked;
			}
		}

		/// <summary>
		/// Gets the state of siblings in total.
		/// </summary>
		public CheckState SiblingsState
		{
			get
			{
				// A root node or a lone child has no siblings to combine, so its own state is the
				// result.
				if (this.Parent == null || this.Parent.Nodes.Count == 1) { return this.State; }

				bool checkedFound = false;
				bool uncheckedFound = false;

				foreach (TreeNodeEx n in this.Parent.Nodes)
				{
					switch (n.State)
					{
						case CheckState.Unchecked:
							uncheckedFound = true;
							break;
						case CheckState.Checked:
							checkedFound = true;
							break;
						case CheckState.Indeterminate:
							uncheckedFound = true;
							checkedFound = true;
							break;
					}
					// Stops at the first mix, such as one Checked and one Unchecked sibling, or
					// any Indeterminate sibling.
					if (checkedFound & uncheckedFound) { return CheckState.Indeterminate; }
				}
				return !checkedFound ? CheckState.Unchecked : CheckState.Checked;
			}
		}

		public new TreeNodeEx Parent { get { return base.Parent as TreeNodeEx; } }

		public TreeNodeEx(string text) : base(text) { }

		public void Toggle() { this.Toggle(this.State); }
		public void Toggle(CheckState fromState)
		{
			switch (fromState)
			{
				case CheckState.Unchecked:
					this.State = CheckState.Checked;
					break;
				case CheckState.Checked:
				case CheckState.Indeterminate:
					this.State = CheckState.Unchecked;
					break;
			}
			this.UpdateRelatedNodes();
		}

		public void UpdateRelatedNodes()
		{
			// Cannot update related nodes if TreeView is null
			if(this.TreeView == null) { return; }

			TreeView.BeginUpdate();

			// The whole subtree takes the node's state, and its ancestors are recalculated.
			this.UpdateChildNodes();
			this.UpdateParentNode(true);

			TreeView.EndUpdate();
		}

		private void UpdateChildNodes()
		{
			foreach (TreeNodeEx n in this.Nodes)
			{
				n.State = this.State;
				// Indeterminate counts as checked for the native flag.
				n.Checked = this.State != CheckState.Unchecked;
				n.UpdateChildNodes();
			}
		}

		private void UpdateParentNode(bool startingPoint)
		{
			if (this.Parent == null) { return; }
			CheckState newState;
			// Above the starting node, an Indeterminate child forces its parent to Indeterminate
			// without a scan. For example, checking one of three unchecked leaves makes their
			// parent Indeterminate, and each higher ancestor then follows directly.
			if (!startingPoint && this.State == CheckState.Indeterminate) { newState = CheckState.Indeterminate; }
			else { newState = this.SiblingsState; }

			// Climbing stops once an ancestor already holds the new state, since nothing above it
			// can change.
			if (this.Parent.State == newState) { return; }
			this.Parent.State = newState;
			this.Parent.Checked = newState != CheckState.Unchecked;
			this.Parent.UpdateParentNode(false);
		}
	}
}
