/*
 * Builds a tree of objects under _projectEname, adding lots and then groups recursively. Objects
 * listed in _elevationBinds get child nodes for the bound items read from _elevationEname. _map
 * keeps each object node's full path and bound count; those counts are summed per path segment
 * into the node captions, and those nodes are passed to the tree view as disabled. _map2 records
 * every node's object, path, text and kind, and a drag-drop rewrites those records for the moved
 * nodes. CfgMapperAttribute attaches a config path to properties such as those of CFront, and a
 * handler reads them by reflection.
 */
using SolriNia.Basics;
using SolriNia.Controls;
using DalreLor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
    //=========================================================================================================
    public class TestForm : SolriNia.Basics.CplForm
    {
        #region Attributes *********************************************************************************
        /// <summary>
        /// Holds object nodes only, not bound-item children, as [FullPath, bound count]; DlgInit
        /// disables every key.
        /// </summary>
        private Dictionary<TreeNode, object[]> _map = null;
        /// <summary>
        /// Holds every node as [object Ename, FullPath, text, kind], where kind is "" for object
        /// nodes and "BIM" or "NBR" for bound items.
        /// </summary>
        private Dictionary<TreeNode, object[]> _map2 = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private SolriNia.Controls.TestTreeView testTreeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button add_btn;

        /// <summary>
        /// The three public fields are read when DlgInit builds the tree, so they need their values
        /// before then.
        /// </summary>
        public Ename _projectEname = new Ename();
        public Ename _elevationEname = new Ename();

        public object[] _elevationBinds = new object[0];

        #endregion -----------------------------------------------------------------------------------------

        public TestForm()
        {
            InitializeComponent();

            // The order of these images fixes the indexes: itemImageIndex returns 0–5, and
            // createTree uses 6 and 7 for bound-item nodes.
            imageList1.Images.Add(SolriNia.Properties.Resources.empty);              
            imageList1.Images.Add(SolriNia.Properties.Resources.logikal);              
            imageList1.Images.Add(SolriNia.Properties.Resources.logikal2);              
            imageList1.Images.Add(SolriNia.Properties.Resources.project_main);              
            imageList1.Images.Add(SolriNia.Properties.Resources.project_part);              
            imageList1.Images.Add(SolriNia.Properties.Resources.pos_group);              
            imageList1.Images.Add(SolriNia.Properties.Resources.AI_Object);              
            imageList1.Images.Add(SolriNia.Properties.Resources.AI_ObjectInDrw);


            testTreeView1.ImageList = imageList1;
            // Rows are made 5 pixels taller than the tree view's default.
            testTreeView1.ItemHeight = testTreeView1.ItemHeight + 5;
        }

        /// <summary>
        /// Creates new maps on every call, which add_btn_Click relies on after clearing the nodes.
        /// The "." separator must match the split in TreeNodeCountInfo and the path built on drop.
        /// </summary>
        public override void DlgInit()
        {
            _map = new Dictionary<TreeNode, object[]>();
            _map2 = new Dictionary<TreeNode, object[]>();

            testTreeView1.PathSeparator = ".";
            createTree(null, _projectEname);
            // Counts are appended to the captions before the object nodes are handed over for
            // disabling.
            TreeNodeCountInfo();

            foreach (var node in _map.Keys)
            {
                testTreeView1._DisabledNodes.Add(node);
            }
            testTreeView1.disableTreeNodes();
            testTreeView1.ExpandAll();
        }

        /// <summary>
        /// Adds one node for e0 under parentNode, or as a root when parentNode is null, and then
        /// recurses depth-first into its lots and groups. With an empty e0, fp0 stays a default
        /// pointer that is neither opened nor closed.
        /// </summary>
        private void createTree(TreeNode parentNode, Ename e0)
        {
            DtaFilePointer fp0 = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(e0))
            {
                fp0 = DtaFilePointer.open(DtaType.USER_DATA, DtaFilePointer.kReadWrite, e0, null);
            }

            string name = "";
            fp0.get("NAME", ref name);
            if (!Ename.isNullOrEmpty(e0)) { DtaFilePointer.close(ref fp0); }

            TreeNode treeNode = new TreeNode();
            if (parentNode == null)
            {
                treeNode = testTreeView1.Nodes.Add(name);
            }
            else
            {
                treeNode = parentNode.Nodes.Add(name);
            }
            treeNode.ImageIndex = treeNode.SelectedImageIndex = itemImageIndex(e0);
            _map2.Add(treeNode, new object[] { e0, treeNode.FullPath, name, "" });

            int binds = 0;
            int bims = 0;


            // Only objects listed in _elevationBinds get bound-item children; all other objects
            // keep a count of 0.
            if (CplArray.Contains(_elevationBinds, (object)e0))
            {
                DtaFilePointer bu_fp = null;
                DtaFilePointer bi_fp = null;
                if (!Ename.isNullOrEmpty(_elevationEname))
                {
                    bu_fp = DtaFilePointer.open(DtaType.USER_DATA, DtaFilePointer.kReadWrite, _elevationEname, null);
                    bi_fp = DtaFilePointer.open(DtaType.XDATA, DtaFilePointer.kReadWrite, _elevationEname, null);
                }

                string cpos = "";
                // CPOS and NBR are read under "BUILD" → e0, and NBR is how many items the object
                // should hold.
                bu_fp.get(new object[] { "BUILD", e0, "CPOS" }, ref cpos);

                bu_fp.get(new object[] { "BUILD", e0, "NBR" }, ref binds);

                Ename[] bims_enames = new Ename[0];
                bu_fp.get("BIM", ref bims_enames);

                // Each BIM entry counts only if its "BUILD" equals e0 and it has a CPOS. Each
                // match adds a node and moves one from binds to bims. Example: NBR 3 with two
                // matching entries gives 2 BIM nodes and 1 NBR node.
                for (int i = 0; i < bims_enames.Length; i++)
                {
                    DtaFilePointer bi_fp0 = DtaFilePointer.open(DtaType.XDATA, DtaFilePointer.kReadWrite, bims_enames[i], null);

                    Ename bu_object = new Ename();
                    bi_fp0.get("BUILD", ref bu_object);
                    if (e0.Equals(bu_object))
                    {
                        string old_cpos = "";
                        if (bi_fp0.get("CPOS", ref old_cpos))
                        {
                            TreeNode newNode0 = treeNode.Nodes.Add(old_cpos);
                            newNode0.ImageIndex = newNode0.SelectedImageIndex = 6;
                            binds--;
                            bims++;
                            _map2.Add(newNode0, new object[] { e0, newNode0.FullPath, old_cpos, "BIM" });
                        }
                    }
                    if (bi_fp0 != null) { DtaFilePointer.close(ref bi_fp0); };
                }

                // The remaining slots become NBR placeholder nodes that all show the same CPOS,
                // and a binds value of zero or less adds none.
                for (int i = 0; i < binds; i++)
                {
                    TreeNode newNode1 = treeNode.Nodes.Add(cpos);
                    newNode1.ImageIndex = newNode1.SelectedImageIndex = 7;
                    _map2.Add(newNode1, new object[] { e0, newNode1.FullPath, cpos, "NBR" });
                }
                if (bu_fp != null) { DtaFilePointer.close(ref bu_fp); }
                if (bi_fp != null) { DtaFilePointer.close(ref bi_fp); }
            }
            // Because each decrement of binds pairs with an increment of bims, the stored count
            // equals the NBR value read.
            _map.Add(treeNode, new object[] { treeNode.FullPath, binds + bims });


            // Children are appended as lots first, then groups, which sets their order in the
            // tree.
            Ename[] lots = BuildAdminDlg.cpl_build_obj_lots(e0);
            Ename[] groups = BuildAdminDlg.cpl_build_obj_groups(e0);

            Ename[] items = new Ename[0];
            items = CplArray.Append(items, lots);
            items = CplArray.Append(items, groups);

            for (int i = 0; i < items.Length; i++)
            {
                createTree(treeNode, items[i]);
            }

        }

        /// <summary>
        /// A GUID takes priority over TYPE. Example: GUID present and logi2ProjectAvailable false
        /// gives 2, no GUID with TYPE "LOT" gives 4, and any other case gives 0.
        /// </summary>
        private int itemImageIndex(Ename e)
        {
            DtaFilePointer fp = DtaFilePointer.open(DtaType.USER_DATA, DtaFilePointer.kReadWrite, e);
            string guid = "";
            bool hasGUID = fp.get("GUID", ref guid);

            string pkz = "";
            fp.get(new object[] { "", "TYPE" }, ref pkz);

            DtaFilePointer.close(ref fp);

            int ret = 0;
            if (hasGUID)
            {
                if (cpl.logi2ProjectAvailable(e)) { ret = 1; }
                else { ret = 2; }
            }
            else if (pkz.Equals("PROJECT")) { ret = 3; }
            else if (pkz.Equals("LOT")) { ret = 4; }
            else if (pkz.Equals("GROUP")) { ret = 5; }
            return ret;
        }

        /// <summary>
        /// Adds each node's count to every name along its path, so an ancestor name collects the
        /// counts of its descendants, and then appends the total in brackets to the matching node
        /// texts. Example: "P" with 1 and "P.L1" with 2 become "P (3)" and "L1 (2)".
        /// </summary>
        private void TreeNodeCountInfo()
        {
            CplMap<string, int> founds = new CplMap<string, int>();

            foreach (
                object[] node0 in _map.Values)
            {
                string fullPath = (string)node0[0];
                int bindFound = (int)node0[1];

                string[] names1 = fullPath.Split(".".ToCharArray());

                // Segments are walked from leaf to root, but the sums do not depend on that order.
                for (int nodeCount1 = names1.Length - 1; nodeCount1 >= 0; nodeCount1--)
                {
                    string name0 = names1[nodeCount1];

                    if (founds.Keys.Contains(name0))
                    {
                        founds[name0] = founds[name0] + bindFound;
                    }
                    else
                    {
                        founds[name0] = bindFound;
                    }
                }
            }

            foreach (string name1 in founds.Keys)
            {
                foreach (TreeNode node1 in _map.Keys)
                {
                    if (node1.Text == name1)
                    {
                        // Each name key is visited once, so a node gets at most one bracketed
                        // suffix per run.
                        node1.Text = node1.Text + " (" + founds[name1] + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Reads the drop target and moved nodes from the tree view's fields and updates only their
        /// _map2 records. Node captions and _map are not changed here. Example: target path "P.L1"
        /// and value "X" give the path "P.L1.X".
        /// </summary>
        private void testTreeView1_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode target = testTreeView1._targetNode;
            // The Dictionary indexer throws KeyNotFoundException for any node that createTree did
            // not record.
            object[] bind_target = _map2[target];
            Ename bind_target_object = (Ename)bind_target[0];
            string bind_target_path = (string)bind_target[1];

            foreach (TreeNode child in testTreeView1._nodesToChange)
            {
                object[] bind = _map2[child];
                Ename bind_object = (Ename)bind[0];
                string bind_path = (string)bind[1];
                string bind_val = (string)bind[2];
                string bind_key = (string)bind[3];

                if (bind_key == "NBR")
                {
                    // Only NBR placeholders get a new position value, which buildPositionNew
                    // writes back through bind_val.
                    DalreLor.Main.buildPositionNew(ref bind_val, _projectEname, "ELEVATION");
                }
                bind[0] = bind_target_object;
                bind[1] = bind_target_path + "." + bind_val;
                bind[2] = bind_val;
                _map2[child] = bind;

            }
            updateTreeNodeText(target);
        }

        private void updateTreeNodeText(TreeNode target)
        {
        }

        /// <summary>
        /// Walks CFront's public properties and reads the name and CfgMapper path of each one that
        /// carries the attribute.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Reflection.PropertyInfo[] infos =
(typeof(CFront)).GetProperties();
            foreach (System.Reflection.PropertyInfo info in infos)
            {
                object[] attributes = info.GetCustomAttributes(true);
                foreach (object attribute in attributes)
                {
                    CfgMapperAttribute myAttribute = attribute as CfgMapperAttribute;
                    if (myAttribute != null)
                    {
                        object[] path = myAttribute.CfgPath;
                        string name = info.Name;
                    }
                }
            }
        }

        /// <summary>
        /// The tree is rebuilt only when a new object was created: the nodes are cleared first so
        /// DlgInit does not duplicate them.
        /// </summary>
        private void add_btn_Click(object sender, EventArgs e)
        {
            if (BuildObjNewDlg.ath_build_obj_new())
            {
                testTreeView1.Nodes.Clear();
                DlgInit();
            }
        }

        private void btn_OK_Click_1(object sender, EventArgs e)
        {

        }

        private void testTreeView1_Validated(object sender, EventArgs e)
        {
            
        }

        private void testTreeView1_Validating(object sender, CancelEventArgs e)
        {
            
        }

        #region Windows Form Designer *************************************************************************
        /// <summary>
        /// Releases the designer container, including imageList1, when disposing, then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions the inherited button panel, loads the tree view's SelectedNodes from the form
        /// resources and wires the drag, validation and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestForm));
            this.label1 = new System.Windows.Forms.Label();
            this.testTreeView1 = new SolriNia.Controls.TestTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.add_btn = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.SuspendLayout();

            this.panel4.Location = new System.Drawing.Point(21, 457);
            this.panel4.Margin = new System.Windows.Forms.Padding(5);

            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click_1);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 17);
            this.label1.TabIndex = 39;
            this.label1.Text = "Drag and Drop/ Multiselect";

            this.testTreeView1.AllowDrop = true;
            this.testTreeView1.Location = new System.Drawing.Point(25, 37);
            this.testTreeView1.Margin = new System.Windows.Forms.Padding(4);
            this.testTreeView1.Name = "testTreeView1";
            this.testTreeView1.SelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.testTreeView1.SelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.testTreeView1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("testTreeView1.SelectedNodes")));
            this.testTreeView1.Size = new System.Drawing.Size(297, 374);
            this.testTreeView1.TabIndex = 42;
            this.testTreeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.testTreeView1_DragDrop);
            this.testTreeView1.Validating += new System.ComponentModel.CancelEventHandler(this.testTreeView1_Validating);
            this.testTreeView1.Validated += new System.EventHandler(this.testTreeView1_Validated);

            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;

            this.add_btn.Location = new System.Drawing.Point(87, 420);
            this.add_btn.Margin = new System.Windows.Forms.Padding(4);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new System.Drawing.Size(160, 28);
            this.add_btn.TabIndex = 43;
            this.add_btn.Text = "Hinzufügen...";
            this.add_btn.Click += new System.EventHandler(this.add_btn_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(343, 495);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.testTreeView1);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "TestForm";
            this.Text = "Testform";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.testTreeView1, 0);
            this.Controls.SetChildIndex(this.add_btn, 0);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion ------------------------------------------------------------------------------------------
    }

    #region CfgMapperAttribute Implementation ***************************************************************
    //*********************************************************************************************************
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class CfgMapperAttribute : Attribute
    {
        /// <summary>
        /// The path array is stored as given, without a copy or a check.
        /// </summary>
        private object[] _cfgPath;
        public object[] CfgPath
        {
            get { return _cfgPath; }
            set { _cfgPath = value; }
        }

        public CfgMapperAttribute(object[] cfgPath)
        {
            CfgPath = cfgPath;
        }
    }
    #endregion -----------------------------------------------------------------------------------------------

    #region CFront Implementation ****************************************************************************
    //*********************************************************************************************************
    public class CFront
    {
        #region Attributes ********************************************************************************
        private string _label = "";
        private string _order = "";
        #endregion ------------------------------------------------------------------------------------------

        public CPfosten[] _pfosten = new CPfosten[0];

        #region Properties ********************************************************************************
        [CfgMapper(new object[] { "*FRONT_TEST*", "", "LABEL" })]
        public string Label
        {
            set { _label = value; }
            get { return _label; }
        }


        [CfgMapper(new object[] { "*FRONT_TEST*", "", "ORDER" })]
        public string Order
        {
            set { _order = value; }
            get { return _order; }
        }
        #endregion ------------------------------------------------------------------------------------------
    }
    #endregion -----------------------------------------------------------------------------------------------
}
