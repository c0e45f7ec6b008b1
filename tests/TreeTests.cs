/*
 * Drives a form's holiday tree the way a user would, once for each add-in in StartTests.Both, and
 * checks node check states and expansion. Click raises the tree's protected mouse handlers through
 * Raise, so the tree's own handling runs as for a real click. State reads a State member through
 * dynamic, so each node must expose one at runtime. Each test works inside WithForm after Start.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.AddIn;

namespace Tests
{
    /// <summary>The holiday tree's check boxes and context menu, as a user clicks them.</summary>
    public class TreeTests
    {
        /// <summary>
        /// Reuses StartTests' add-in list, so both test classes run the same cases.
        /// </summary>
        public static TheoryData<AddIn> Both { get { return StartTests.Both; } }

        /// <summary>Clicks a node's check box, or its text.</summary>
        private static void Click(TreeView tree, TreeNode node, bool checkBox)
        {
            // The x lands 8 pixels left of the node's bounds for the check box, or 4 pixels inside
            // them for the text, and the y is the vertical middle. For example, bounds with left
            // 40, top 20 and height 16 give (32, 28) or (44, 28).
            var e = new MouseEventArgs(MouseButtons.Left, 1, checkBox ? node.Bounds.Left - 8 : node.Bounds.Left + 4, node.Bounds.Top + node.Bounds.Height / 2, 0);
            // Down, up, then click, in the order a real click produces them.
            Raise(tree, "OnMouseDown", e);
            Raise(tree, "OnMouseUp", e);
            Raise(tree, "OnMouseClick", e);
        }

        /// <summary>
        /// dynamic binds at runtime, so a node without a State member throws here.
        /// </summary>
        private static CheckState State(TreeNode node) { return ((dynamic)node).State; }

        [Theory, MemberData(nameof(Both))]
        public void ClicksCheckAndUncheckWithTheirParents(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                TreeView tree = Get<TreeView>(form, "holidayTree");
                TreeNode germany = Node(form, "Germany"), bavaria = Node(form, "Germany", "Bavaria");
                // Bavaria's Bounds are empty while Germany is collapsed, so Click would miss it.
                germany.Expand();
                Click(tree, bavaria, true);
                // Germany becomes Indeterminate, yet the next assert expects its Checked flag to
                // be true.
                Assert.Equal(new[] { CheckState.Checked, CheckState.Indeterminate }, new[] { State(bavaria), State(germany) });
                Assert.True(germany.Checked);
                Assert.All(bavaria.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked && State(n) == CheckState.Checked));
                // Unchecking a child of a checked node makes that node indeterminate.
                bavaria.Expand();
                TreeNode augsburg = bavaria.Nodes[0];
                Click(tree, augsburg, true);
                Assert.Equal(new[] { CheckState.Unchecked, CheckState.Indeterminate, CheckState.Indeterminate }, new[] { State(augsburg), State(bavaria), State(germany) });
                // Clicking the indeterminate Germany clears both levels rather than checking them.
                Click(tree, germany, true);
                Assert.Equal(new[] { CheckState.Unchecked, CheckState.Unchecked }, new[] { State(bavaria), State(germany) });
                Assert.False(bavaria.Checked);
            });
        }

        [Theory, MemberData(nameof(Both))]
        public void ContextMenuWorksOnTheSelectedNode(AddIn addIn)
        {
            addIn.Start().WithForm(form =>
            {
                TreeView tree = Get<TreeView>(form, "holidayTree");
                ContextMenuStrip menu = Get<ContextMenuStrip>(form, "treeMenu");
                ToolStripMenuItem select = Get<ToolStripMenuItem>(form, "selectRecursiveToolStripMenuItem");
                TreeNode germany = Node(form, "Germany"), bavaria = Node(form, "Germany", "Bavaria");
                Get<ToolStripMenuItem>(form, "expandAllToolStripMenuItem").PerformClick();
                Assert.True(bavaria.IsExpanded);
                Get<ToolStripMenuItem>(form, "collapseAllToolStripMenuItem").PerformClick();
                Assert.False(germany.IsExpanded);

                // With nothing selected, opening the menu must leave the select item disabled.
                tree.SelectedNode = null;
                Raise(menu, "OnOpening", new CancelEventArgs());
                Assert.False(select.Enabled);
                germany.Expand();
                // Clicking the text, not the check box, selects Bavaria for the menu.
                Click(tree, bavaria, false);
                Raise(menu, "OnOpening", new CancelEventArgs());
                Assert.True(select.Enabled && Get<ToolStripMenuItem>(form, "expandRecursiveToolStripMenuItem").Enabled);
                select.PerformClick();
                Assert.All(new[] { bavaria }.Concat(bavaria.Nodes.Cast<TreeNode>()), n => Assert.Equal(CheckState.Checked, State(n)));
                // Berlin, a sibling under Germany, stays unchecked, so the item acts only below
                // the selected node.
                Assert.False(Node(form, "Germany", "Berlin").Checked);
                Get<ToolStripMenuItem>(form, "expandRecursiveToolStripMenuItem").PerformClick();
                Assert.True(bavaria.IsExpanded);
                Get<ToolStripMenuItem>(form, "collapseRecursiveToolStripMenuItem").PerformClick();
                Assert.False(bavaria.IsExpanded);
                // Closing the menu disables the item again, so only the next Opening re-enables
                // it.
                Raise(menu, "OnClosed", new ToolStripDropDownClosedEventArgs(ToolStripDropDownCloseReason.CloseCalled));
                Assert.False(select.Enabled);
            });
        }
    }
}
