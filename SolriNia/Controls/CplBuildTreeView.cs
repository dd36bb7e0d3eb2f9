using System.Collections.Generic;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Controls
{
	/// <summary>
	/// Baum der Bauvorhaben (Verzeichnis BUILD_PROJECT der Zeichnung oder der mit m_fileID
	/// geoeffneten Datei), auf Wunsch mit ihren Gruppen. Map / MapInv ordnen Knoten und Objekte zu;
	/// action() merkt die Auswahl in *BUILD* OBJ, defaults() waehlt sie wieder.
	/// </summary>
	public partial class CplBuildTreeView : TreeView
	{
		public bool _groupsVisible = false;
		public static long? m_fileID = null;
		public static string m_fileName = null;

		public Dictionary<TreeNode, Ename> Map = new Dictionary<TreeNode, Ename>();
		public Dictionary<Ename, TreeNode> MapInv = new Dictionary<Ename, TreeNode>();

		public void reload()
		{
			Map.Clear();
			MapInv.Clear();
			this.Nodes.Clear();
			Ename[] projects = m_fileID != null ? Main.dwgDictDir(m_fileID.Value, "BUILD_PROJECT") : Main.objDictDir("BUILD_PROJECT");
			foreach (Ename project in projects ?? new Ename[0])
			{
				TreeNode node = addNode(this.Nodes, project, 1);
				if (!_groupsVisible)
					continue;
				// die Gruppen: die Elemente (EL) des Bauvorhabens vom Typ GROUP
				Ename[] groups = null;
				DtaFilePointer fp = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kRead, project, null);
				if (fp != null)
					fp.get("EL", ref groups);
				DtaFilePointer.close(ref fp);
				foreach (Ename group in System.Array.FindAll(groups ?? new Ename[0], cpl.buildGroupType))
					addNode(node.Nodes, group, 2);
			}
			this.ExpandAll();
			defaults();
		}

		private TreeNode addNode(TreeNodeCollection nodes, Ename e, int image)
		{
			string name = "";
			DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kRead, e);
			if (fp != null)
				fp.lobjGet(new object[] { "", "NAME" }, ref name);
			DtaFilePointer.close(ref fp);
			TreeNode node = nodes.Add(name);
			node.ImageIndex = node.SelectedImageIndex = image;
			Map[node] = e;
			MapInv[e] = node;
			return node;
		}

		//!< gemerkte Auswahl (*BUILD* OBJ) waehlen
		public void defaults()
		{
			Ename obj = new Ename();
			if (Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref obj) && MapInv.ContainsKey(obj))
				this.SelectedNode = MapInv[obj];
		}

		//!< Auswahl merken (*BUILD* OBJ, ACT 1 wenn gewaehlt)
		public void action()
		{
			Ename obj = getSelectedItem();
			Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, obj);
			Main.cfgSet(new object[] { "*BUILD*", "ACT" }, obj == null ? 0 : 1);
		}

		public Ename getSelectedItem()
		{
			if (this.SelectedNode == null || !Map.ContainsKey(this.SelectedNode))
				return null;
			return Map[this.SelectedNode];
		}
	}
}
