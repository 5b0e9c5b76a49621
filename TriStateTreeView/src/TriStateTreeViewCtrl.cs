using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TriStateTreeView
{
    public enum CheckBoxState
    {
        UnChecked,
        Checked,
        UNDIFINETD
    }

    /// <summary>
    /// Raised before a user's click changes a check box; IsCanClick = false cancels the change.
    /// </summary>
    public class New_EventArgs : EventArgs
    {
        public bool IsCanClick = true;
    }

    public class CheckBoxStateChangedEventArgs : EventArgs
    {
        public TreeNode Node { get; private set; }
        public CheckBoxState State { get; private set; }

        public CheckBoxStateChangedEventArgs(TreeNode node, CheckBoxState state)
        {
            Node = node;
            State = state;
        }
    }

    public static class TriStateTreeView
    {
        public delegate void NewClick(New_EventArgs e);
    }

    /// <summary>
    /// Tree whose check boxes are checked, unchecked or intermediate: a user's click sets the node
    /// and all below it, and each parent follows its children. An intermediate node shows unchecked.
    /// </summary>
    public class TriStateTreeViewCtrl : TreeView
    {
        /// <summary>
        /// The state of each node set through this control.
        /// </summary>
        public Dictionary<TreeNode, CheckBoxState> _NodeStateDict = new Dictionary<TreeNode, CheckBoxState>();

        public int TreeNodeFileCount { get; set; }

        public event TriStateTreeView.NewClick myClick;

        public event EventHandler<CheckBoxStateChangedEventArgs> CheckBoxStateChanged;

        public TriStateTreeViewCtrl()
        {
            CheckBoxes = true;
        }

        /// <summary>
        /// Adds a node from "Text|Tag|Name", with tipText as its tool tip and check as its first state.
        /// </summary>
        public TreeNode AddTreeNode(TreeNodeCollection nodes, string tipText, string textTagName, int imageIndex, bool check)
        {
            string[] parts = textTagName.Split('|');
            TreeNode node = new TreeNode(parts[0]);
            node.Tag = parts[1];
            node.Name = parts[2];
            node.ToolTipText = tipText;
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            return AddTreeNode(nodes, node, check);
        }

        public TreeNode AddTreeNode(TreeNodeCollection nodes, TreeNode node, bool check)
        {
            nodes.Add(node);
            SetNodeState(node, check ? CheckBoxState.Checked : CheckBoxState.UnChecked);
            return node;
        }

        public CheckBoxState GetNodeState(TreeNode node)
        {
            CheckBoxState state;
            return _NodeStateDict.TryGetValue(node, out state) ? state : node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked;
        }

        /// <summary>
        /// Sets one node's state and its check box.
        /// </summary>
        public void SetNodeState(TreeNode node, CheckBoxState state)
        {
            _NodeStateDict[node] = state;
            if (node.Checked != (state == CheckBoxState.Checked))
            {
                node.Checked = state == CheckBoxState.Checked;
            }
        }

        /// <summary>
        /// Sets node and, unless state is intermediate, all below it; then the parents follow
        /// from the children's final states, so node itself is not changed again on the way.
        /// </summary>
        public void SetTreeNodeCheckBoxChecked(TreeNode node, CheckBoxState state)
        {
            SetSubTreeState(node, state);
            SetTreeNodeState(node, state);
        }

        private void SetSubTreeState(TreeNode node, CheckBoxState state)
        {
            SetNodeState(node, state);
            if (state != CheckBoxState.UNDIFINETD)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    SetSubTreeState(child, state);
                }
            }
        }

        /// <summary>
        /// Brings each parent of node to checked, unchecked or intermediate from its children.
        /// </summary>
        public void SetTreeNodeState(TreeNode node, CheckBoxState state)
        {
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                CheckBoxState first = GetNodeState(parent.Nodes[0]);
                CheckBoxState parentState = first;
                foreach (TreeNode child in parent.Nodes)
                {
                    if (GetNodeState(child) != first)
                    {
                        parentState = CheckBoxState.UNDIFINETD;
                    }
                }
                SetNodeState(parent, parentState);
            }
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown && myClick != null)
            {
                New_EventArgs click = new New_EventArgs();
                myClick(click);
                e.Cancel = !click.IsCanClick;
            }
            base.OnBeforeCheck(e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (e.Action != TreeViewAction.Unknown)
            {
                CheckBoxState state = e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked;
                SetTreeNodeCheckBoxChecked(e.Node, state);
                if (CheckBoxStateChanged != null)
                {
                    CheckBoxStateChanged(this, new CheckBoxStateChangedEventArgs(e.Node, state));
                }
            }
        }
    }
}
