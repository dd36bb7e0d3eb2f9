/*
 * A tree view that lists projects as top-level nodes with their tagged objects beneath them. Two
 * dictionaries map each node to its Ename id and back. createTree reads every object in the
 * "CPL_BIM" directory, groups the objects by their PROJECT id, builds and sorts the nodes, then
 * refills both maps in display order. The index-based methods rely on that order, since they read
 * positions from the key or value order of _treeMapInvers. Selection is mirrored into the
 * "*ELEVATION*" config entries OBJ (the id) and ACT (its position).
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Controls
{
	public class ElevationTreeView : TreeView
	{
		/// <summary>
		/// While defaults() runs this is true, and action() then returns without writing the
		/// config.
		/// </summary>
		public bool m_defaults_is_running;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Keyed by node; covers project nodes and object nodes alike.
		/// </summary>
		public System.Collections.Generic.Dictionary<TreeNode, DalreLor.Ename> _treeMap =
			new System.Collections.Generic.Dictionary<TreeNode, DalreLor.Ename>();

		public System.Collections.Generic.Dictionary<DalreLor.Ename, TreeNode> _treeMapInvers =
			new System.Collections.Generic.Dictionary<DalreLor.Ename, TreeNode>();

		/// <summary>
		/// Scratch list filled by getSortedTreeNodeList during createTree, holding nodes in
		/// pre-order display order.
		/// </summary>
		private System.Collections.Generic.List<TreeNode> _treeNodeList = new System.Collections.Generic.List<TreeNode>();

		public ElevationTreeView()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Returns -1 with no selection, otherwise the node's position among the map's values, or 0
		/// when the node is not mapped.
		/// </summary>
		public int getSelectedIndex()
	{
		if (SelectedNode == null)
			return -1;
		var ftreeMap = new TreeNode[_treeMapInvers.Values.Count];
		_treeMapInvers.Values.CopyTo(ftreeMap, 0);
		int i = CplArray.IndexOf<TreeNode>(ftreeMap, SelectedNode);
		if (i != -(1))
			return i;
		return 0;
	}

		public DalreLor.Ename getSelectedItem()
		{
			if (SelectedNode == null)
				return null;
			// The first root node counts as having no item.
			if (SelectedNode == Nodes[0])
				return null;
			return _treeMap[SelectedNode];
		}

		/// <summary>
		/// The index is a position in the key order of _treeMapInvers, as written to ACT, so it
		/// must lie between 0 and count minus one.
		/// </summary>
		public bool selectItem(int index)
	{
		var ftreeMap = new DalreLor.Ename[_treeMapInvers.Keys.Count];
		_treeMapInvers.Keys.CopyTo(ftreeMap, 0);
		DalreLor.Ename e = ftreeMap[index];
		return selectItem(e);
	}
		public bool selectItem(DalreLor.Ename e)
		{
			// With null, the stored OBJ is selected if it is mapped, otherwise the first root. The
			// tree takes focus, and the result is false either way.
			if (e == null)
			{
				var daObj = new DalreLor.Ename();
				bool rc = DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref daObj);
				if (rc && _treeMapInvers != null && _treeMapInvers.ContainsKey(daObj))
					selectItem(daObj);
				else
					SelectedNode = Nodes[0];
				Select();
				return false;
			}
			if (!_treeMapInvers.ContainsKey(e))
			{
				SelectedNode = Nodes[0];
				return false;
			}
			var item = _treeMapInvers[e];
			if (item == null)
				return false;
			SelectedNode = item;
			return true;
		}

		public void createTree()
		{
			_treeMap = new System.Collections.Generic.Dictionary<TreeNode, DalreLor.Ename>();
			_treeMapInvers = new System.Collections.Generic.Dictionary<DalreLor.Ename, TreeNode>();
			var dict = new DalreLor.DataItem();
			// The first pass groups object ids under their PROJECT id. A project id that is seen a
			// second time gets the object appended to its existing array.
			var daObjs = DalreLor.Main.objDictDir("CPL_BIM");
			foreach (var ent in daObjs)
			{
				var fp = DalreLor.DtaFilePointer.open(DalreLor.DtaType.SERVER, DtaFilePointer.kReadWrite,
					ent, null);
				var prID = new DalreLor.Ename();
				if (fp.get("PROJECT", ref prID))
				{
					var entList = new DalreLor.Ename[0];
					dict.get(prID, ref entList);
					dict.set(prID, CplArray.Append(entList, ent));
				}
				DalreLor.DtaFilePointer.close(ref fp);
			}
			Nodes.Clear();
			{
				var prIDs = new object[0];
				dict.getKeyList(ref prIDs);

				foreach (var prID in prIDs)
				{
					var fp = DtaFilePointer.open(DtaType.SERVER, DtaFilePointer.kReadWrite, prID, null);
					var prName = "";
					// A project without a NAME gets no node, and its objects are skipped.
					if (fp.get("NAME", ref prName))
					{
						var treeNode = Nodes.Add(prName);

						_treeMap.Add(treeNode, (DalreLor.Ename) prID);
						_treeMapInvers.Add((DalreLor.Ename) prID, treeNode);


						var daObjIDs = new DalreLor.Ename[0];
						dict.get(prID, ref daObjIDs);
						foreach (var daObjID in daObjIDs)
						{
							var fp2 = DtaFilePointer.open(DtaType.SERVER, DtaFilePointer.kReadWrite, daObjID, null);
							{
								var daObjTAG = "";
								// Objects without a TAG are left out of the tree.
								if (fp2.get("TAG", ref daObjTAG))
								{
									var fp3 = DtaFilePointer.open(DtaType.GEOMETRY, DtaFilePointer.kReadWrite, daObjID,
										null);
									DataItem geo = fp3.get(null);
									geo.set("TXTGEN", 33676);

									var daObj = SolriNia.Ath.ObjLabel(geo, "-1");
									DtaFilePointer.close(ref fp3);

									// The label joins the TAG and the ObjLabel text with four
									// spaces between them.
									var item = treeNode.Nodes.Add((daObjTAG + "    " + daObj));
									_treeMap.Add(item, daObjID);
									_treeMapInvers.Add(daObjID, item);
								}
							}
							DalreLor.DtaFilePointer.close(ref fp2);
						}
					}
					DalreLor.DtaFilePointer.close(ref fp);
				}
			}
			Sort();
			_treeNodeList.Clear();
			// Starting at the first root reaches every root, because the walk follows NextNode.
			if (Nodes.Count > 0)
				getSortedTreeNodeList(Nodes[0]);
			{
				// The maps are refilled in sorted pre-order, so positions in their key order match
				// the visible order, for example root P1, then P1's object A, then root P2.
				var _treeMap_copy =
					new System.Collections.Generic.Dictionary<TreeNode, DalreLor.Ename>(_treeMap);
				_treeMap = new System.Collections.Generic.Dictionary<TreeNode, DalreLor.Ename>();
				_treeMapInvers = new System.Collections.Generic.Dictionary<DalreLor.Ename, TreeNode>();
				foreach (var step in _treeNodeList)
				{
					var daObj = _treeMap_copy[step];
					_treeMap.Add(step, daObj);
					_treeMapInvers.Add(daObj, step);
				}
			}
		}

		/// <summary>
		/// Pre-order depth-first walk: the node, then its children, then its next sibling. The
		/// Contains check keeps each node from being added twice.
		/// </summary>
		private void getSortedTreeNodeList(TreeNode node)
		{
			if (!_treeNodeList.Contains(node))
				_treeNodeList.Add(node);
			if (node.Nodes.Count != 0)
			{
				foreach (TreeNode step in node.Nodes)
					getSortedTreeNodeList(step);
			}
			if (node.NextNode != null)
				getSortedTreeNodeList(node.NextNode);
		}

		/// <summary>
		/// Flattens *ELEV_TREE* into each project id followed by its object ids, and picks the
		/// entry at ACT. For {P1:{A,B}} with ACT=2, the list is [P1,A,B] and the pick is B. When
		/// the pick differs from OBJ, OBJ is rewritten and ACT is recomputed as the id's position
		/// in the tree's key order.
		/// </summary>
		public void chkCurrentItem()
		{
			var elev_tree = DalreLor.Main.cfgGet("*ELEV_TREE*");
			var prIDs = new object[0];
			if (elev_tree != null)
				elev_tree.getKeyList(ref prIDs);
			var entIdList = new DalreLor.Ename[0];
			foreach (var prID in prIDs)
			{
				entIdList = CplArray.Append(entIdList, (DalreLor.Ename) prID);
				var daObj = elev_tree.get(prID);
				var daObjsIDs = new object[0];
				if (daObj != null)
					daObj.getKeyList(ref daObjsIDs);
				foreach (var daObjsID in daObjsIDs)
					entIdList = CplArray.Append(entIdList, (DalreLor.Ename) daObjsID);
			}
			var elev_act_obj = new DalreLor.Ename();
			DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elev_act_obj);
			var elev_act_idx = 0;
			DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref elev_act_idx);
			var formActEnt = new DalreLor.Ename();
			// An out-of-range ACT leaves formActEnt as a fresh Ename.
			if (elev_act_idx >= 0 && entIdList.Length > elev_act_idx)
				formActEnt = entIdList[elev_act_idx];
			if (!object.Equals(elev_act_obj, formActEnt))
			{
				DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "OBJ" }, formActEnt);
				var ftreeMap = new DalreLor.Ename[_treeMap.Keys.Count];
				_treeMapInvers.Keys.CopyTo(ftreeMap, 0);
				var nIx = CplArray.IndexOf<DalreLor.Ename>(ftreeMap, formActEnt);
				DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, nIx);
			}
		}

		public void action()
		{
			if (m_defaults_is_running)
				return;
			Ename elev_act_obj = null;
			// With nothing selected, or with the first root selected, OBJ is written as null.
			if (getSelectedItem() != null)
			{
				elev_act_obj = new Ename();
				elev_act_obj = getSelectedItem();
			}
			DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "OBJ" }, elev_act_obj);
			var ftreeMap = new Ename[_treeMap.Keys.Count];
			_treeMapInvers.Keys.CopyTo(ftreeMap, 0);
			int idx = CplArray.IndexOf(ftreeMap, elev_act_obj);
			DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, idx);
		}

		/// <summary>
		/// Restores the tree selection from the stored OBJ only when that id is present in the
		/// tree.
		/// </summary>
		public void defaults()
		{
			m_defaults_is_running = true;
			var daObj = new DalreLor.Ename();
			bool rc = DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref daObj);
			if (rc)
			{
				if (_treeMapInvers != null && _treeMapInvers.ContainsKey(daObj))
					selectItem(daObj);
			}
			m_defaults_is_running = false;
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ElevationTreeView
			// 
			this.HideSelection = false;
			this.LineColor = System.Drawing.Color.Black;
			this.ResumeLayout(false);

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
