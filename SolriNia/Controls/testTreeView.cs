/*
 * A WinForms TreeView with multi-selection: it cancels the built-in single selection and keeps its
 * own list of selected nodes, painting them with SelectedBackColor and SelectedForeColor. Mouse
 * clicks, arrow keys and typed letters all go through SelectNode, which reads the Control and
 * Shift keys to toggle a node, extend a range from the current anchor, or replace the selection.
 * ToggleNode is where nodes are added to or removed from the list and recoloured, and it leaves
 * nodes in _DisabledNodes alone. Dropping moves the selected nodes under the node hit, and
 * exceptions in the event overrides are shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Keys = System.Windows.Forms.Keys;

namespace SolriNia.Controls
{
    public class TestTreeView : TreeView
    {
        /// <summary>
        /// Nodes listed here are never marked selected by ToggleNode, only reset to the control's
        /// BackColor; disableTreeNodes greys their text.
        /// </summary>
        public List<TreeNode> _DisabledNodes = new List<TreeNode>();
        /// <summary>
        /// Overwritten with the node under the cursor on each drop, so it is null after a drop over
        /// empty space.
        /// </summary>
        public TreeNode _targetNode = new TreeNode();
        //der source node, der zuletzt kopiert/verschoben wurde
        public List<TreeNode> _nodesToChange = new List<TreeNode>();
        public TestTreeView()
        {
            InitializeComponent();

            _SelectedNodes = new List<System.Windows.Forms.TreeNode>();
            // The base selection is kept empty so the native highlight never competes with the
            // custom colours.
            base.SelectedNode = null;

            SelectedBackColor = SystemColors.Highlight;
            SelectedForeColor = SystemColors.HighlightText;
        }

        private void TestTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            _nodesToChange = _SelectedNodes;

            // Only the dragged item travels as drag data; the drop handler ignores it and moves
            // the whole selection list instead.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void TestTreeView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void TestTreeView_DragDrop(object sender, DragEventArgs e)
        {
            Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            // The event gives screen coordinates, so they are converted to client coordinates
            // before hit testing; a drop over empty space gives null and nothing moves.
            TreeNode targetNode = _targetNode = ((TreeView)sender).GetNodeAt(point);

            if ((targetNode != null) && (_SelectedNodes != null))
            {
                _nodesToChange = new List<TreeNode>(_SelectedNodes);
                //list in temporäre list speichern, um zuletzt gezogene node speichern zu können

                foreach (TreeNode tn in _SelectedNodes)
                {
                    // A node whose ancestor is also selected already travels inside that
                    // ancestor's clone, and a node that is the target or one of its ancestors
                    // cannot be moved beneath itself. Example: with A and its child A1 selected
                    // and a drop on B, only A is moved and A1 comes along inside it.
                    if (HasSelectedAncestor(tn) || IsSameOrAncestor(tn, targetNode))
                        continue;
                    // TreeNode.Clone copies the node together with its subtree; the clone gets
                    // unselected colours under the target and the original is detached.
                    TreeNode sTn = (TreeNode)tn.Clone();
                    targetNode.Nodes.Add(sTn);
                    sTn.BackColor = this.BackColor;
                    sTn.ForeColor = this.ForeColor;
                    tn.Remove();
                }
                // The listed originals are now detached from the tree, so the selection is
                // emptied.
                ClearSelectedNodes();
                targetNode.Expand();
                this.EndUpdate();
            }
        }

        public List<TreeNode> SelectedNodes
        {
            get { return _SelectedNodes; }
            set
            {
                // Replaces the whole selection; each node goes through ToggleNode, so disabled
                // nodes are skipped and the last one listed becomes SelectedNode.
                ClearSelectedNodes();

                if (value != null)
                    foreach (TreeNode tn in value)
                        ToggleNode(tn, true);
            }
        }

        List<TreeNode> _SelectedNodes;

        /// <summary>
        /// Hides the base property and returns the most recently selected node, the anchor for
        /// Shift ranges and arrow keys. The setter clears first, so SelectNode finds no anchor and
        /// selects value whatever modifier keys are held.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return _SelectedNode; }
            set
            {
                ClearSelectedNodes();

                if (value != null)
                    SelectNode(value);
            }
        }

        TreeNode _SelectedNode;

        /// <summary>
        /// Gets/Sets the background color of selected tree nodes
        /// </summary>
        [
        System.ComponentModel.Category("Appearance"),
        System.ComponentModel.DefaultValue(typeof(Color), "SystemColors.Highlight"),
        System.ComponentModel.Description("The Background Color of Selected Tree Nodes")
        ]
        public Color SelectedBackColor { get; set; }

        /// <summary>
        /// Gets/Sets the text color of selected tree nodes
        /// </summary>
        [
        System.ComponentModel.Category("Appearance"),
        System.ComponentModel.DefaultValue(typeof(Color), "SystemColors.HighlightText"),
        System.ComponentModel.Description("The Text Color of Selected Tree Nodes")
        ]
        public Color SelectedForeColor { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.SelectedNode = null;

                TreeNode tn = GetNodeAt(e.Location);
                if (tn != null)
                {
                    // A click counts only when X lies between the node's left edge and 10 pixels
                    // past its right edge, so clicks on the indent or the expand glyph leave the
                    // selection as it is.
                    int NodeLeft = tn.Bounds.X;
                    int NodeRight = tn.Bounds.Right + 10;

                    if (e.Location.X > NodeLeft)
                        if (e.Location.X < NodeRight)
                            if (Control.ModifierKeys != Keys.None || !_SelectedNodes.Contains(tn))
                            {
                                SelectNode(tn);
                            }
                }

                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                TreeNode tn = GetNodeAt(e.Location);
                if (tn != null)
                {
                    // On release, a plain click on an already selected node reaches SelectNode's
                    // last branch and shrinks the selection to that node alone.
                    if (Control.ModifierKeys == (Keys.None) && _SelectedNodes.Contains(tn))
                    {
                        int NodeLeft = tn.Bounds.X;
                        int NodeRight = tn.Bounds.Right + 10;

                        if (e.Location.X > NodeLeft)
                        {
                            if (e.Location.X < NodeRight)
                            {
                                SelectNode(tn);
                            }
                        }
                    }
                }

                base.OnMouseUp(e);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            try
            {
                base.SelectedNode = null;
                // Every native selection is cancelled, so selection state lives only in
                // _SelectedNodes and the custom colours.
                e.Cancel = true;
                base.OnBeforeSelect(e);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            try
            {
                base.OnAfterSelect(e);
                // SelectNode raises this itself with the custom anchor; the base selection is
                // cleared again afterwards.
                base.SelectedNode = null;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Capture any special key events
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            switch (e.KeyCode)
            {
                // Shift pressed alone returns early so it doesn't run the letter search in the
                // default branch.
                case Keys.ShiftKey:
                    return;
            }

            Keys key = Control.ModifierKeys;
            try
            {
                // With nothing selected, a key press starts from TopNode, the first visible node.
                if ((SelectedNode == null) && (TopNode != null))
                    ToggleNode(TopNode, true);

                if (SelectedNode != null)
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            // Left collapses an expanded node that has children; otherwise it
                            // moves the selection to the parent.
                            if (SelectedNode.IsExpanded && (SelectedNode.Nodes.Count > 0))
                                SelectedNode.Collapse();
                            else if (SelectedNode.Parent != null)
                                SelectSingleNode(SelectedNode.Parent);
                            break;
                        case Keys.Right:
                            // Right expands a collapsed node; on an expanded one it selects the
                            // first child, and SelectSingleNode ignores a null FirstNode.
                            if (!SelectedNode.IsExpanded)
                                SelectedNode.Expand();
                            else
                                SelectSingleNode(SelectedNode.FirstNode);
                            break;
                        case Keys.Up:
                            // Up and Down go through SelectNode, so Shift extends a range and
                            // Control toggles, as with clicks.
                            if (SelectedNode.PrevVisibleNode != null)
                                SelectNode(SelectedNode.PrevVisibleNode);
                            break;
                        case Keys.Down:
                            if (SelectedNode.NextVisibleNode != null)
                                SelectNode(SelectedNode.NextVisibleNode);
                            break;
                        default:
                            {
                                // Any other key becomes a one-character prefix; the search walks
                                // forward over the visible nodes after the current one, selects
                                // the first node whose text starts with it, and does not wrap.
                                // Example: the B key gives "B", which matches "Bolt" but not
                                // "bolt".
                                string search = ((char)e.KeyValue).ToString();
                                TreeNode tn = SelectedNode;
                                while (tn.NextVisibleNode != null)
                                {
                                    tn = tn.NextVisibleNode;
                                    if (tn.Text.StartsWith(search))
                                    {
                                        SelectSingleNode(tn);
                                        break;
                                    }
                                }
                            }
                            break;
                    }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Picks one of three modes: toggle when there is no anchor or Control alone is held, a
        /// range when Shift alone is held, otherwise a single selection. Afterwards it raises
        /// OnAfterSelect with the new anchor, and BeginUpdate/EndUpdate hold back repaints while
        /// colours change.
        /// </summary>
        private void SelectNode(TreeNode node)
        {
            try
            {
                this.BeginUpdate();
                if (SelectedNode == null || Control.ModifierKeys == (Keys.Control))
                {
                    bool select = !SelectedNodes.Contains(node);
                    ToggleNode(node, select);

                }
                else if (Control.ModifierKeys == Keys.Shift)
                {
                    // The range walk steps through visible nodes from the anchor toward the
                    // clicked node and selects each one; the anchor is already selected, and the
                    // walk stops at the end node or at the end of the visible list. ToggleNode
                    // moves _SelectedNode along, so the clicked node becomes the new anchor.
                    TreeNode start = SelectedNode;
                    TreeNode end = node;
                    // Siblings are ordered by Index. Example: anchor at index 1, click at index 4
                    // walks down through 2, 3 and 4, plus any expanded children lying between
                    // them.
                    if (start.Parent == end.Parent)
                        if (start.Index < end.Index)
                            while (start != end)
                            {
                                start = start.NextVisibleNode;
                                if (start == null) break;
                                ToggleNode(start, true);
                            }
                        else if (start.Index == end.Index)
                        { }
                        else
                            while (start != end)
                            {
                                start = start.PrevVisibleNode;
                                if (start == null) break;
                                ToggleNode(start, true);
                            }
                    else
                    {
                        TreeNode sup_start = start;
                        TreeNode sup_end = end;
                        // For nodes under different parents, both are raised to the shallower
                        // level and then climbed together until they are siblings; the order of
                        // those two ancestors decides the direction of the walk.
                        int i = Math.Min(sup_start.Level, sup_end.Level);
                        while (sup_start.Level > i) sup_start = sup_start.Parent;
                        while (sup_end.Level > i) sup_end = sup_end.Parent;
                        while (sup_start.Parent != sup_end.Parent)
                        {
                            sup_start = sup_start.Parent;
                            sup_end = sup_end.Parent;
                        }

                        if (sup_start.Index < sup_end.Index)
                            while (start != end)
                            {
                                start = start.NextVisibleNode;
                                if (start == null) break;
                                ToggleNode(start, true);
                            }
                        else if (sup_start.Index == sup_end.Index)
                            if (start.Level < end.Level)
                                while (start != end)
                                {
                                    start = start.NextVisibleNode;
                                    if (start == null) break;
                                    ToggleNode(start, true);
                                }
                            else
                                while (start != end)
                                {
                                    start = start.PrevVisibleNode;
                                    if (start == null) break;
                                    ToggleNode(start, true);
                                }
                        else
                            while (start != end)
                            {
                                start = start.PrevVisibleNode;
                                if (start == null) break;
                                ToggleNode(start, true);
                            }
                    }
                }
                else
                    SelectSingleNode(node);

                this.OnAfterSelect(new TreeViewEventArgs(_SelectedNode));
            }
            finally
            {
                this.EndUpdate();
            }
        }

        private void ClearSelectedNodes()
        {
            try
            {
                foreach (TreeNode tn in _SelectedNodes)
                {
                    tn.BackColor = this.BackColor;
                    tn.ForeColor = this.ForeColor;
                }
            }
            finally
            {
                // The finally block empties the list and the anchor even if recolouring throws.
                _SelectedNodes.Clear();
                _SelectedNode = null;
            }
        }

        private bool HasSelectedAncestor(TreeNode node)
        {
            // Walks up from the node's parent; the node itself does not count.
            for (TreeNode p = node.Parent; p != null; p = p.Parent)
                if (_SelectedNodes.Contains(p))
                    return true;
            return false;
        }

        private static bool IsSameOrAncestor(TreeNode node, TreeNode other)
        {
            // True when node is other itself or any ancestor of other.
            for (TreeNode p = other; p != null; p = p.Parent)
                if (p == node)
                    return true;
            return false;
        }

        private void SelectSingleNode(TreeNode node)
        {
            // Callers pass Parent or FirstNode, which can be null at the edges of the tree.
            if (node == null)
                return;

            ClearSelectedNodes();
            ToggleNode(node, true);
            // Scrolls and expands as needed so a node chosen by key stays on screen.
            node.EnsureVisible();
        }

        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            // we don't mess with selection on these nodes, but still want to allow selection if clicked to
            if (_DisabledNodes.Contains(node))
            {
                node.BackColor = this.BackColor;
                return;
            }

            // handle selected nodes 
            if (bSelectNode)
            {
                // Each newly selected node becomes the anchor; deselecting leaves _SelectedNode
                // unchanged, and the Contains check keeps the list free of duplicates.
                _SelectedNode = node;

                if (!this._SelectedNodes.Contains(node))
                    this._SelectedNodes.Add(node);

                node.BackColor = SelectedBackColor;
                node.ForeColor = SelectedForeColor;
            }
            // handle unselected nodes
            else
            {
                this._SelectedNodes.Remove(node);
                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
        }

        private void HandleException(Exception ex)
        {
            // Only the message text is shown; the exception is not rethrown, so the event handling
            // carries on.
            MessageBox.Show(ex.Message);
        }

        // macht die unselektierbaren Nodes grau
        public void disableTreeNodes()
        {
            // Only the text colour changes; the nodes stay in the tree and can still be clicked.
            foreach (TreeNode tn in _DisabledNodes)
                tn.ForeColor = SystemColors.GrayText;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer pattern: components owned by the container are disposed only on an explicit
            // Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TestTreeView
            // 
            this.AllowDrop = true;
            this.LineColor = System.Drawing.Color.Black;
            this.ItemDrag += new ItemDragEventHandler(TestTreeView_ItemDrag);
            this.DragDrop += new DragEventHandler(TestTreeView_DragDrop);
            this.DragEnter += new DragEventHandler(TestTreeView_DragEnter);
            this.ResumeLayout(false);
        }
    }
}
