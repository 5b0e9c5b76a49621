/*
 * Tests the tri-state tree's check-box handling. SetUp shows a form holding one checked "Image"
 * node with two checked children. Nodes are added from pipe-separated strings, whose Tag and Name
 * the first test reads back. Clicks are simulated as a mouse down then up next to a node, and
 * results are read from the node states, the internal state dictionary and the control's events.
 */
using System.Windows.Forms;
using NUnit.Framework;
using TriStateTreeView;

namespace DataRecovery.Tests
{
    [TestFixture]
    public class TriStateTreeViewTests
    {
        private Form form;
        private TriStateTreeViewCtrl tree;
        private TreeNode image;

        [SetUp]
        public void AddTypesAsTheFilterDialogDoes()
        {
            form = new Form();
            tree = new TriStateTreeViewCtrl { Dock = DockStyle.Fill };
            form.Controls.Add(tree);
            image = tree.AddTreeNode(tree.Nodes, "", "Image|3|3", 3, true);
            tree.AddTreeNode(image.Nodes, "", "jpg|3|17", 10, true);
            tree.AddTreeNode(image.Nodes, "", "png|3|18", 10, true);
            image.Expand();
            // Showing the form creates the handles, so node Bounds hold real positions for the
            // simulated clicks.
            form.Show();
        }

        [TearDown]
        public void Close()
        {
            form.Dispose();
        }

        /// <summary>
        /// A mouse click on the node's check box, as the tree receives it.
        /// </summary>
        private void ClickCheckBox(TreeNode node)
        {
            // Twelve pixels left of the label lands on the check box, vertically centred: Bounds X
            // 40, Y 0, height 16 give the point (28, 8).
            TestUtil.Mouse(tree, "OnMouseDown", node.Bounds.X - 12, node.Bounds.Y + node.Bounds.Height / 2);
            TestUtil.Mouse(tree, "OnMouseUp", node.Bounds.X - 12, node.Bounds.Y + node.Bounds.Height / 2);
        }

        [Test]
        public void OneChildCheckedAfterUnselectAllLeavesItsParentIntermediate()
        {
            // Confirms the SetUp strings yielded the expected Tag and Name and that every node
            // starts checked.
            Assert.AreEqual("3", image.Tag);
            Assert.AreEqual("17", image.Nodes[0].Name);
            Assert.IsTrue(image.Checked && image.Nodes[0].Checked && image.Nodes[1].Checked);

            // Only top-level nodes are unchecked here; the next assertion shows the children
            // follow their parent.
            foreach (TreeNode node in tree.Nodes)
            {
                tree.SetTreeNodeCheckBoxChecked(node, CheckBoxState.UnChecked);
            }
            Assert.IsFalse(image.Nodes[0].Checked || image.Nodes[1].Checked);

            CheckBoxStateChangedEventArgs changed = null;
            tree.CheckBoxStateChanged += delegate (object sender, CheckBoxStateChangedEventArgs e) { changed = e; };
            ClickCheckBox(image.Nodes[1]);
            Assert.IsTrue(image.Nodes[1].Checked);
            Assert.AreSame(image.Nodes[1], changed.Node);
            Assert.AreEqual(CheckBoxState.Checked, changed.State);
            // With one of two children checked, the parent's stored state is the mixed value
            // UNDIFINETD.
            Assert.AreEqual(CheckBoxState.UNDIFINETD, tree._NodeStateDict[image]);

            ClickCheckBox(image.Nodes[0]);
            // Once both children are checked, the parent's state becomes Checked again.
            Assert.AreEqual(CheckBoxState.Checked, tree._NodeStateDict[image]);
            Assert.IsTrue(image.Checked);
        }

        [Test]
        public void AClickRefusedByMyClickChangesNothing()
        {
            bool changed = false;
            // Setting IsCanClick to false cancels the click, so no state changes and
            // CheckBoxStateChanged is not raised.
            tree.myClick += delegate (New_EventArgs e) { e.IsCanClick = false; };
            tree.CheckBoxStateChanged += delegate { changed = true; };
            ClickCheckBox(image);
            Assert.IsTrue(image.Checked);
            Assert.AreEqual(CheckBoxState.Checked, tree._NodeStateDict[image.Nodes[0]]);
            Assert.IsFalse(changed);
        }
    }
}
