/*
 * Fills a WinForms TreeView from one of three object sources (drawing, library or catalog) and
 * shows details of the selected node in two labels below it. InitForDrawing, InitForLibrary and
 * InitForCatalog set the shared fields _treeType and _obj and then rebuild through CreateTree.
 * CreateTree has _obj walk its data and report each item with a backslash path, builds the
 * matching node subclass under the parent found from that path, and sets icons and counts. It then
 * prunes empty folders and restores which folders were collapsed. Selecting a node fills the path
 * and count labels and raises NodeClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DalreLor;
using SolriNia.Logic;
using System.ComponentModel;
using SolriNia.Dialoge;

namespace SolriNia.Controls
{
    /// <summary>
    /// Represents the events that are called on click in AthObjectsTreeControl.
    /// </summary>
    /// <remarks>
    /// Use EventHanlderMethodName eg. <code>void EventHanler() { ... }</code> Parameters are not supported.
    /// </remarks>
    public delegate void AthNodeClickEventHandler();

    /// <summary>
    /// DordaRel template user control which fills and represents a treeview control with different objects.
    /// </summary>
    /// <example>
    /// <code>
    /// void resetCatalog()
    /// {
    ///     atheTreeView.InitForCatalog(catalog)
    /// }
    /// </code>
    /// </example>
    public class AthObjectsTreeControl : UserControl
    {
        /// <summary>
        /// Event type that is called on node click in the control.
        /// </summary>
        public event AthNodeClickEventHandler NodeClick;
        /// <summary>
        /// Chosen by the Init methods. It decides which node subclass CreateTree builds, which icon
        /// and count branch runs, and which accessors return data.
        /// </summary>
        AthTreeTypeEnum _treeType = AthTreeTypeEnum.Drawing;
        /// <summary>
        /// The data source for the tree. It is null until an Init method runs, and each Init call
        /// replaces it.
        /// </summary>
        AthObjectBase _obj;
        /// <summary>
        /// Declare library where object was selected from (eg. 'DWG').
        /// </summary>
        public string LibType
        {
            get
            {
                // Returns null before any Init method has run.
                if (_obj != null)
                    return _obj.LibType;

                return null;
            }
        }

        /// <summary>
        /// Declare library sub type where object was selected from (eg. 'SYM').
        /// </summary>
        public string LibSubType
        {
            get
            {
                // Has a value only for drawing trees. The type test also covers an _obj that is
                // not a drawing source.
                if (_obj != null && _treeType == AthTreeTypeEnum.Drawing)
                {
                    if (_obj is AthDrawingObjects)
                        return (_obj as AthDrawingObjects).Type;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets selected tree object.
        /// </summary>
        public AthTreeObject SelectedNode
        {
            get
            {
                return _selectedNode;
            }
        }

        /// <summary>
        /// Initializes ATREE for library objects.
        /// </summary>
        /// <param name="libType">The library type to display. Eg: 'DWG'.</param>
        /// <param name="libSubType">The library sub-type to display. Eg: 'SYM'.</param>
        /// <param name="filter">Declares if the drawing objects lists should be filtered on the current layout. 'true' if only objects contained in the current layout must be shown; 'false' if all uaed objects must be shown.</param>
        public void InitForDrawing(string libType, string libSubType, bool filter)
        {
            // Type and source must be set before SetFilter, because SetFilter returns early unless
            // the tree is a drawing tree backed by AthDrawingObjects; the tree is built by
            // SetFilter's CreateTree call.
            _treeType = AthTreeTypeEnum.Drawing;
            _obj = new AthDrawingObjects(libType, libSubType);
            SetFilter(filter);
        }

        /// <summary>
        /// Changes the filter on the current drawing source and rebuilds the tree; for library and
        /// catalog trees it does nothing.
        /// </summary>
        public void SetFilter(bool filter)
        {
            if (_obj == null || _treeType != AthTreeTypeEnum.Drawing)
                return;

            var drwObj = _obj as AthDrawingObjects;
            if (drwObj == null)
                return;

            drwObj.Filter = filter;
            CreateTree();
        }

        /// <summary>
        /// Searches for a tree object and selects it in the tree control by the object enames.
        /// </summary>
        /// <param name="nodeObject">The enames of the node object. Eg: @(2935182.45612120, 12424612.24623214, 512345.35061111) --> Ename of the symbol block.</param>
        /// <returns>Returns the selected tree object.</returns>
        public AthTreeObject SelectNodeByEname(Ename nodeObject)
        {
            if (nodeObject == null || treeView == null)
                return null;

            // Searches the whole tree depth-first. On a miss the TreeView keeps its current
            // selection, but _selectedNode becomes null, so SelectedNode then returns null.
            var result = FindByEname(nodeObject, treeView.Nodes);
            if (result != null)
            {
                treeView.SelectedNode = result;
            }

            _selectedNode = result;
            return result;
        }

        /// <summary>
        /// Pre-order depth-first search in which the first match in sibling order wins. It only
        /// looks at and descends through AthDrwTreeObject nodes, so in library or catalog trees it
        /// returns null.
        /// </summary>
        public static AthTreeObject FindByEname(Ename ename, TreeNodeCollection nodes)
        {
            if (ename == null || nodes == null || nodes.Count == 0)
                return null;

            foreach (var node in nodes)
            {
                var drwNode = node as AthDrwTreeObject;
                if (drwNode != null)
                {
                    if (ename.Equals(drwNode.GetEname()))
                        return drwNode;

                    var resultNode = FindByEname(ename, drwNode.Nodes);
                    if (resultNode != null)
                        return resultNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Initializes ATREE for library objects.
        /// </summary>
        /// <param name="libType">The library type to display. Eg: 'PXX'.</param>
        public void InitForLibrary(string libType)
        {
            // Switches to a library tree and rebuilds it at once; no filter applies here.
            _treeType = AthTreeTypeEnum.Library;
            _obj = new AthLibraryObjects(libType);
            CreateTree();
        }

        /// <summary>
        /// Gets the library /lib file for the library /LIBTYPE.
        /// </summary>
        /// <returns>The complete /lib /Directory/file string of the library file. Eg. 'C:\dordarel\atheLib\MODELS.lib'</returns>
        public string GetLibraryFileName()
        {
            // Returns an empty string unless the current tree is a library tree.
            if (_obj == null || _treeType != AthTreeTypeEnum.Library)
                return string.Empty;

            var libObj = _obj as AthLibraryObjects;
            if (libObj == null)
                return string.Empty;

            return libObj.FileName;
        }

        /// <summary>
        /// Calculates the object reference of a specific node.
        /// </summary>
        /// <param name="treeNode">The specific node.</param>
        /// <returns>Returns the object reference of a specific node</returns>
        public string GetObjectRef(AthTreeObject treeNode)
        {
            if (treeNode == null || _obj == null)
                return null;

            // Names from the root down to the node, e.g. object "B" inside folder "A" gives
            // {"A","B"}.
            string[] folderAndObjName = GetFolderPath(treeNode);
            // Exact runtime type decides the reference kind; drawing nodes fall through and get an
            // empty string.
            if (treeNode.GetType() == typeof(AthCatTreeObject))
                return DalreLor.Main.ateRef(treeNode.Type, folderAndObjName);
            else if (treeNode.GetType() == typeof(AthLibTreeObject))
                return DalreLor.Main.libRef(treeNode.Type, folderAndObjName);

            return string.Empty;
        }

        /// <summary>
        /// Read by treeView_AfterLabelEdit: the label suffix is appended to the new name, and an
        /// empty edit rebuilds the node text from both fields.
        /// </summary>
        public string _tempName = string.Empty;
        public string _tempLabel = string.Empty;

        /// <summary>
        /// Initializes ATREE for catalog objects.
        /// </summary>
        /// <param name="libType">The library type to display. Eg: 'PXX'.</param>
        public void InitForCatalog(string libType)
        {
            _treeType = AthTreeTypeEnum.Catalog;
            // Like InitForLibrary, but the nodes become AthCatTreeObject and their reference
            // counts come from the catalog configuration.
            _obj = new AthCatalogObjects(libType);
            CreateTree();
        }

        public AthObjectsTreeControl()
        {
            // Only builds the designer controls; the selection handler, sorter and path separator
            // are set up in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Load the tree and intialize event handlers after user control was loaded.
        /// </summary>
        private void AthObjectsTreeControl_Load(object sender, EventArgs e)
        {
            // In the designer or when disabled, the selection handler is not attached, so
            // selecting then neither updates the labels nor raises NodeClick.
            if (DesignMode || !Enabled)
                return;

            // Matches the separator that GetParentNodeCollection splits on and that the data
            // sources use in node paths.
            treeView.PathSeparator = "\\";
            treeView.AfterSelect += treeView_AfterSelect;
            treeView.HideSelection = false;

            // Keeps folders above objects and orders the rest by text (see NodeSorter); new nodes
            // are placed as they are added.
            treeView.Sorted = true;
            treeView.TreeViewNodeSorter = new NodeSorter();
        }

        /// <summary>
        /// Gets the parent node collection of a node path string.
        /// </summary>
        public static TreeNodeCollection GetParentNodeCollection(TreeView treeView, string path)
        {
            // Walks every path segment except the last, matching each by node key (Name). For
            // "A\B\C" it finds A among the root nodes, then B under A, and returns B's children; a
            // single segment "C" returns the root collection. A missing segment gives null, so a
            // source must report parents before their children.
            if (treeView == null || string.IsNullOrEmpty(path))
                return null;

            var nodes = treeView.Nodes;
            string[] nodesCollection = path.Split(new char[] { '\\' });
            for (int i = 0; i < nodesCollection.Length - 1; i++)
            {
                int indexOfNode = nodes.IndexOfKey(nodesCollection[i]);
                if (indexOfNode < 0)
                    return null;

                nodes = nodes[indexOfNode].Nodes;
            }
            return nodes;
        }

        /// <summary>
        /// Last selected node, written by treeView_AfterSelect and SelectNodeByEname.
        /// </summary>
        AthTreeObject _selectedNode;

        /// <summary>
        /// Resets text boxes on the form and raises node click event.
        /// </summary>
        void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // display node path
            _selectedNode = e.Node as AthTreeObject;
            if (_selectedNode != null)
            {
                // Drawing trees in non-tree mode show the path as product, system and dictionary
                // name of the object instead of the tree folders.
                if (_treeType == AthTreeTypeEnum.Drawing && !cpl.libDwgIsTree())
                {
                    /* Node path is =
                     * Product - System - Ename */

                    string pathName = string.Empty;
                    var drwObj = _selectedNode as AthDrwTreeObject;
                    if (drwObj != null)
                    {
                        var en = drwObj.GetEname();
                        // "*" stays as the value when the data pointer cannot be opened or lacks
                        // the entry.
                        string prod = "*"; string sys = "*";
                        using (DtaFilePointer dfp = DtaFilePointer.lobjOpen(en))
                        {
                            if (dfp != null)
                            {
                                dfp.get(new string[] { "", "PROD" }, ref prod);
                                dfp.get(new string[] { "", "SYS" }, ref sys);
                            }
                        }

                        string enameValue = DalreLor.Main.objDictName(en, false);
                        pathName = DalreLor.Main.libFolderPath(new string[] { prod, sys, enameValue });
                    }

                    // Stays empty when the selected node is not a drawing node.
                    selectedNodePath.Text = pathName;
                }
                else
                {
                    // Other trees show the folder path built from node names up to the root.
                    var folderAndObjName = GetFolderPath(_selectedNode);
                    selectedNodePath.Text = DalreLor.Main.libFolderPath(folderAndObjName);
                }
                // Cleared first so the object count and the reference count can each be appended,
                // joined by a space, e.g. counts 3 and 2 give "3 <objects text> 2 <references
                // text>".
                objReferencedByCount.Text = string.Empty;
                if (_treeType == AthTreeTypeEnum.Drawing)
                {
                    var drwNode = e.Node as AthDrwTreeObject;
                    if (drwNode != null)
                    {
                        if (drwNode.ObjectCount > 0)
                            objReferencedByCount.Text = drwNode.ObjectCount.ToString() + " " + DalreLor.Main.msgGet("ATH_OBJ050", "Objekt(e)");
                    }
                }
                if (_selectedNode.ReferencedByCount > 0)
                {
                    if (objReferencedByCount.Text.Length > 0)
                        objReferencedByCount.Text += " ";
                    objReferencedByCount.Text += _selectedNode.ReferencedByCount.ToString() + " " + DalreLor.Main.msgGet("ATH_OBJ021", "Referenz(en)");
                }
            }
            else
            {
                // Shown when the selected TreeNode is not an AthTreeObject.
                selectedNodePath.Text = ":";
            }

            // forward the event to the user
            if (NodeClick != null)
                NodeClick();
        }

        /// <summary>
        /// Iterates over the object structure and fills the TreeView control.
        /// </summary>
        public void CreateTree()
        {
            // Init or SetFilter calls made before the handle exists store _obj but leave the tree
            // unfilled until CreateTree runs again.
            if (!IsHandleCreated || !Enabled)
                return; // otherwise application crash

            selectedNodePath.Text = string.Empty;
            objReferencedByCount.Text = string.Empty;

            // Collapse state is saved as path strings before Clear because all nodes are
            // recreated; the state cannot survive on the node objects.
            var collapsedFolders = GetCollapsedFolders(treeView.Nodes);

            treeView.Nodes.Clear();
            _obj.IterateOverDataTree((nodeText, nodeLabel, nodeType, nodePath, customData) =>
            {
                // Items reported without a type are skipped entirely.
                if (string.IsNullOrEmpty(nodeType))
                    return;

                // The item's path ends with its own name; when the parent is not in the tree yet,
                // the item is dropped.
                var parentNodes = GetParentNodeCollection(treeView, nodePath);
                if (parentNodes == null)
                    return;

                AthTreeObject node = null;
                if (_treeType == AthTreeTypeEnum.Catalog)
                    node = new AthCatTreeObject(nodeText, nodeLabel, nodeType);
                else if (_treeType == AthTreeTypeEnum.Drawing)
                    node = new AthDrwTreeObject(nodeText, nodeLabel, nodeType, customData as Ename);
                else if (_treeType == AthTreeTypeEnum.Library)
                    node = new AthLibTreeObject(nodeText, nodeLabel, nodeType);

                // Added before the icon logic because GetObjectRef walks Parent to build the
                // reference; a detached node would yield only its own name.
                parentNodes.Add(node);

                // Icon indexes follow treeImageList: 0 folder, 1 unreferenced object, 2 referenced
                // object, 3 object in drawing.
                if (nodeType == "FOLDER")
                    node.ImageIndex = 0;
                else if (_treeType == AthTreeTypeEnum.Drawing)
                {
                    // get number of symbols referenced
                    Ename[] objectRefs = new Ename[0];
                    // Reads the enames stored under CPL_LOBJ/REF for this node's ename; the array
                    // length becomes the object count shown on selection.
                    using (DtaFilePointer ptr = DtaFilePointer.open(DtaType.Drawing, DtaFilePointer.kReadWrite, new string[] { "CPL_LOBJ", "REF" }))
                    {
                        ptr.get(customData as Ename, ref objectRefs);
                    }
                    (node as AthDrwTreeObject).ObjectCount = objectRefs.Length;

                    // get symbol referenced by other symbols
                    var xrefRefs = new Ename[0];
                    // Same lookup under CPL_LOBJ/XREF; its length is the count of objects
                    // referencing this one.
                    using (DtaFilePointer ptr = DtaFilePointer.open(DtaType.Drawing, DtaFilePointer.kReadWrite, new string[] { "CPL_LOBJ", "XREF" }))
                    {
                        ptr.get(customData as Ename, ref xrefRefs);
                    }
                    node.ReferencedByCount = xrefRefs.Length;

                    var isInXrefList = (_obj as AthDrawingObjects).IsInXRefObjectsList(customData as Ename);
                    // Objects in the source's xref list get the referenced icon, others the
                    // in-drawing icon.
                    node.ImageIndex = isInXrefList ? 2 : 3;
                }
                else if (_treeType == AthTreeTypeEnum.Catalog || _treeType == AthTreeTypeEnum.Library)
                {
                    // For catalog and library nodes the reference string decides the icon. The
                    // count is read only for referenced objects, from the catalog configuration or
                    // from the library's reference map.
                    var objRef = GetObjectRef(node);
                    if (_obj.IsInRefObjectsList(objRef))
                    {
                        if (_treeType == AthTreeTypeEnum.Catalog)
                        {
                            var xrefRefs = new string[0];
                            DalreLor.Main.cfgGet(new object[] { "*ATE_XREF*", objRef }, ref xrefRefs);
                            node.ReferencedByCount = xrefRefs.Length; // ref count
                        }
                        else
                            node.ReferencedByCount = (_obj as AthLibraryObjects).GetReferencedBy(objRef).Length; // ref count

                        node.ImageIndex = 2; // is in reference list
                    }
                    else
                        node.ImageIndex = 1; // not referenced
                }

                // The same icon is used when selected, so selection does not swap the image.
                node.SelectedImageIndex = node.ImageIndex;
            });

            // Pruning runs after all items are added, so folders left with no objects disappear.
            RemoveEmptyFolders(treeView.Nodes);
            // New nodes start collapsed; this expands every node whose path was not recorded as
            // collapsed. On the first build the list is empty, so everything ends up expanded.
            SetCollapsedFolders(treeView.Nodes, collapsedFolders);
        }

        /// <summary>
        /// Clears the TreeView control.
        /// </summary>
        public void Clear()
        {
            // Empties only the view and labels; _obj, _treeType and _selectedNode keep their
            // values.
            treeView.Nodes.Clear();
            selectedNodePath.Text = string.Empty;
            objReferencedByCount.Text = string.Empty;
        }

        /// <summary>
        /// Counts the '/TreeView control' tree nodes.
        /// </summary>
        /// <returns>Returns the number of nodes in the /TreeView control tree.</returns>
        public int CountNodes()
        {
            // Counts top-level nodes only, not their descendants.
            return treeView.Nodes.Count;
        }

        /// <summary>
        /// Gets the first '/TreeView control' tree node.
        /// </summary>
        /// <returns>Returns the first /TreeView control tree node.</returns>
        public AthTreeObject GetFirstNode()
        {
            // First root node after sorting, so a folder if any root folder exists.
            if (treeView.Nodes.Count > 0)
                return (AthTreeObject)treeView.Nodes[0];

            return null;
        }

        /// <summary>
        /// Declares the tree as editable or non editable. If the node is editable, the value can be changed.
        /// </summary>
        /// <param name="b">'true' if the node labels can be edited.</param>
        public void treeViewEditable(bool b)
        {
            treeView.LabelEdit = b;
        }

        /// <summary>
        /// Records the folder path of every collapsed folder at any depth, including folders nested
        /// inside collapsed ones. Paths use node names, so they can be matched after a rebuild.
        /// </summary>
        List<string> GetCollapsedFolders(TreeNodeCollection rootNodeCollection)
        {
            var collapsedFolders = new List<string>();
            if (rootNodeCollection == null || rootNodeCollection.Count < 0)
                return collapsedFolders;
            
            for (int i = rootNodeCollection.Count - 1; i >= 0; --i)
            {
                var node = rootNodeCollection[i] as AthTreeObject;
                if (node != null)
                {
                    // collect collapsed Folder
                    if (!node.IsExpanded && node.Type == "FOLDER")
                    {
                        var folderAndObjName = GetFolderPath(node);
                        collapsedFolders.Add(DalreLor.Main.libFolderPath(folderAndObjName));
                    }

                    // loop into folder
                    if (node.Nodes.Count > 0)
                    {
                        var childFolders = GetCollapsedFolders(node.Nodes);
                        collapsedFolders.AddRange(childFolders);
                    }
                }
            }

            return collapsedFolders;
        }

        /// <summary>
        /// Expands each node (folder or object) whose path is not in the list and recurses into its
        /// children. Returns false only when the list or the collection is null.
        /// </summary>
        bool SetCollapsedFolders(TreeNodeCollection rootNodeCollection, List<string> folders)
        {
            if (folders == null)
                return false;
            if (rootNodeCollection == null || rootNodeCollection.Count < 0)
                return false;
            
            for (int i = rootNodeCollection.Count - 1; i >= 0; --i)
            {
                var node = rootNodeCollection[i] as AthTreeObject;
                if (node != null)
                {
                    var folderAndObjName = GetFolderPath(node);
                    var folderPath = DalreLor.Main.libFolderPath(folderAndObjName);

                    // folders is a collapsed folder
                    if (!folders.Contains(folderPath))
                    {
                        node.Expand();
                    }

                    // loop into subnodes
                    if (node.Nodes.Count > 0)
                    {
                        SetCollapsedFolders(node.Nodes, folders);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Removes folders without objects from the tree control.
        /// </summary>
        /// <param name="rootNodeToClean">The node collection to clean.</param>
        void RemoveEmptyFolders(TreeNodeCollection rootNodeToClean)
        {
            if (rootNodeToClean == null || rootNodeToClean.Count < 0)
                return;
            
            // Walks backwards so that removing a node does not shift the indexes still to visit.
            for (int i = rootNodeToClean.Count - 1; i >= 0; --i)
            {
                var node = rootNodeToClean[i] as AthTreeObject;
                if (node != null)
                {
                    // Non-folder nodes are always kept.
                    if (node.Type != "FOLDER") // if not folder -> continue
                        continue;

                    // go deep into node
                    RemoveEmptyFolders(node.Nodes);

                    // remove node
                    if (node.Nodes.Count <= 0)
                        rootNodeToClean.Remove(node);

                }
            }
        }

        public string[] GetFolderPath(AthTreeObject treeObj)
        {
            // A root node yields just its own name; deeper nodes prepend their ancestors' names.
            if (treeObj == null || treeObj.Parent == null)
                return new string[] { treeObj.Name };

            // Uses Name (the key), not Text, so display labels never enter paths: "C" under "B"
            // under root "A" gives {"A","B","C"}.
            return CplArray.Append(GetFolderPath(treeObj.Parent as AthTreeObject), treeObj.Name);
        }

        /// <summary>
        /// Begins editing node.
        /// </summary>
        internal void BeginEdit()
        {
            // Needs a selected node, and the TreeView must have LabelEdit enabled (see
            // treeViewEditable) for editing to start.
            if (!SelectedNode.IsEditing)
                SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Folders sort before objects. Two folders compare equal, so folders are not ordered by
        /// name among themselves. Objects are ordered by Text, which includes the label, using
        /// culture-sensitive string comparison.
        /// </summary>
        public class NodeSorter : System.Collections.IComparer
        {
            public int Compare(object thisObj, object otherObj)
            {
                AthTreeObject thisWeight = thisObj as AthTreeObject;
                AthTreeObject otherWeight = otherObj as AthTreeObject;

                // show folder first
                if (thisWeight.Type == "FOLDER" && otherWeight.Type == "FOLDER")
                    return 0;
                if (thisWeight.Type == "FOLDER")
                    return -1;
                if (otherWeight.Type == "FOLDER")
                    return 1;

                return thisWeight.Text.CompareTo(otherWeight.Text); // default sort by text
            }
        }

        #region events
        /// <summary>
        /// Rename node. If new name is empty, the old name is set back again.
        /// </summary>
        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // e.Label is null when the user leaves the text unchanged, so that case also takes the
            // restore branch.
            if ((e.Label != null) && e.Label.Length > 0 && _obj != null)
            {
                var objHandler = new AthObjectHandler(_obj.LibType);
                string newName = e.Label;

                // checks if new name is valide -> if not cancel renaming or create new name
                objHandler.Rename(e.Node, e.Node.Text, ref newName);

                // Rename may change newName; the stored name and the displayed text both take its
                // final value.
                SelectedNode.Name = newName;
                e.Node.Text = newName + _tempLabel;

                // Cancelling stops the TreeView from writing the raw typed label over the text
                // just set.
                e.CancelEdit = true;
            }
            else // if empty
            {
                e.Node.Text = _tempName + _tempLabel;
            }

            // Editing is turned off again, the tree is re-sorted for the new text, and the edited
            // node is reselected.
            treeView.LabelEdit = false;
            treeView.Sort();
            treeView.SelectedNode = e.Node;
        }
        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Image keys are added in the order that fixes icon indexes 0 to 3 as used by CreateTree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AthObjectsTreeControl));
            this.treeView = new System.Windows.Forms.TreeView();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.selectedNodePath = new System.Windows.Forms.Label();
            this.objReferencedByCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.treeImageList;
            this.treeView.Location = new System.Drawing.Point(0, 2);
            this.treeView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(309, 392);
            this.treeView.TabIndex = 1;
            this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            //
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "AI_Folder.ico");
            this.treeImageList.Images.SetKeyName(1, "AI_Object.ico");
            this.treeImageList.Images.SetKeyName(2, "AI_ObjectRef.ico");
            this.treeImageList.Images.SetKeyName(3, "AI_ObjectInDrw.ico");
            // 
            // selectedNodePath
            // 
            this.selectedNodePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.selectedNodePath.AutoSize = true;
            this.selectedNodePath.Location = new System.Drawing.Point(2, 396);
            this.selectedNodePath.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.selectedNodePath.Name = "selectedNodePath";
            this.selectedNodePath.Size = new System.Drawing.Size(38, 13);
            this.selectedNodePath.TabIndex = 2;
            this.selectedNodePath.Text = "Path...";
            // 
            // objReferencedByCount
            // 
            this.objReferencedByCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objReferencedByCount.AutoSize = true;
            this.objReferencedByCount.Location = new System.Drawing.Point(2, 410);
            this.objReferencedByCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.objReferencedByCount.Name = "objReferencedByCount";
            this.objReferencedByCount.Size = new System.Drawing.Size(96, 13);
            this.objReferencedByCount.TabIndex = 3;
            this.objReferencedByCount.Text = "Reference count...";
            // 
            // AthObjectsTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objReferencedByCount);
            this.Controls.Add(this.selectedNodePath);
            this.Controls.Add(this.treeView);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "AthObjectsTreeControl";
            this.Size = new System.Drawing.Size(310, 427);
            this.Load += new System.EventHandler(this.AthObjectsTreeControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private TreeView treeView;
        private Label selectedNodePath;
        private ImageList treeImageList;
        private Label objReferencedByCount;
        #endregion
    }

    /// <summary>
    /// Base node class: Name holds the key used in paths and lookups, Text holds the display text
    /// (name plus label), and Type holds "FOLDER" or an object type.
    /// </summary>
    public abstract class AthTreeObject : TreeNode
    {
        private int _referencedByCount = 0;
        private string _type = string.Empty;

        public AthTreeObject(string objectName, string objLabel, string objectType)
            : base(objectName)
        {
            // base(objectName) first sets Text to the name; the assignments below then set the key
            // and replace Text with the label.
            ReferencedByCount = 0;

            Name = objectName;
            Text = objLabel;
            Type = objectType;
        }

        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Set by CreateTree and shown in the selection label when greater than zero.
        /// </summary>
        public int ReferencedByCount
        {
            get 
            { 
                return _referencedByCount; 
            }
            set 
            { 
                _referencedByCount = value; 
            }
        }
    }

    /// <summary>
    /// Adds no state; its exact type makes GetObjectRef build a catalog reference.
    /// </summary>
    public class AthCatTreeObject : AthTreeObject
    {
        public AthCatTreeObject(string objectName, string objLabel, string objectType) : base(objectName, objLabel, objectType) {}
    }

    /// <summary>
    /// Adds no state; its exact type makes GetObjectRef build a library reference.
    /// </summary>
    public class AthLibTreeObject : AthTreeObject
    {
        public AthLibTreeObject(string objectName, string objLabel, string objectType) : base(objectName, objLabel, objectType) { }
    }

    /// <summary>
    /// Drawing node carrying the object's ename (null when the reported custom data was not an
    /// Ename) and the count of referenced objects.
    /// </summary>
    public class AthDrwTreeObject : AthTreeObject
    {
        Ename _objEname;
        int _objectCount = 0;

        public AthDrwTreeObject(string objectName, string objLabel, string objectType, Ename objEname) : base(objectName, objLabel, objectType) 
        {
            _objEname = objEname;
        }

        public Ename GetEname()
        {
            return _objEname;
        }

        public int ObjectCount
        {
            get { return _objectCount; }
            set { _objectCount = value; }
        }
    }
}
