using System.Collections.Generic;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Controls
{
	/// <summary>
	/// Baum der Ordner eines Einstellungszweigs (z.B. *ATH_PIPE*). Ein Knoten ist ein Verzeichnis
	/// des Zweigs; der eigene Eintrag eines Verzeichnisses ("") und die Objekte darin (TYPE OBJECT
	/// in ihrem Eintrag, die PipeDlg in seiner Liste zeigt) sind keine Knoten. Knoten ohne Kinder
	/// sind die Objekte des Dialogs.
	/// </summary>
	public partial class CFGTreeControl : TreeView
	{
		private object[] m_cfgPath = new object[0];

		public void createTree(object root, string[] cfgPath)
		{
			m_cfgPath = cfgPath;
			this.Nodes.Clear();
			addNodes(this.Nodes, m_cfgPath);
		}

		private static object[] dir(object[] path)
		{
			object[] keys = null;
			if (!Main.cfgDir(path, ref keys))
				return new object[0];
			return keys ?? new object[0];
		}

		private static object[] append(object[] path, object key)
		{
			List<object> l = new List<object>(path);
			l.Add(key);
			return l.ToArray();
		}

		// Kinder, die selbst Verzeichnisse sind, ohne den eigenen Eintrag und die Objekte
		private static void addNodes(TreeNodeCollection nodes, object[] path)
		{
			foreach (object key in dir(path))
			{
				object[] sub = append(path, key);
				string type = "";
				Main.cfgGet(append(append(sub, ""), "TYPE"), ref type);
				if ("".Equals(key) || type == "OBJECT" || dir(sub).Length == 0)
					continue;
				TreeNode n = nodes.Add(key.ToString());
				n.Name = key.ToString();
				addNodes(n.Nodes, sub);
			}
		}

		//!< Knoten zum Pfad (Schluessel unterhalb des Zweigs) auswaehlen, soweit vorhanden
		public void setTreeNode(string[] stack)
		{
			TreeNodeCollection nodes = this.Nodes;
			TreeNode sel = null;
			foreach (string key in stack ?? new string[0])
			{
				TreeNode[] found = nodes.Find(key, false);
				if (found.Length == 0)
					break;
				sel = found[0];
				nodes = sel.Nodes;
			}
			this.SelectedNode = sel;
		}

		public string[] getPath(TreeNode node)
		{
			List<string> path = new List<string>();
			for (TreeNode n = node; n != null; n = n.Parent)
				path.Insert(0, n.Name);
			return path.ToArray();
		}
	}
}
