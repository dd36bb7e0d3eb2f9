using System.Collections.Generic;
using DalreLor;

namespace SolriNia.Models.AthProject.Interfaces
{
	/// <summary>
	/// Legt die Eintraege des Projektbaums an und entscheidet, welche Aenderungen erlaubt sind.
	/// Die Can...-Abfragen liefern 0, wenn die Aenderung erlaubt ist, sonst den Grund der Ablehnung.
	/// </summary>
	public interface IRequester
	{
		TreeItem CreateTreeItem(Ename build, string type, bool isRoot);
		Project GetRootProject(TreeItem item);
		int CanCreateReferences(ISet<TreeItem> positions, Node target);
		int CanCreateCopies(ISet<TreeItem> what, Node target);
		int CanDetach(ISet<Item> items);
		int CanMoveTo(ISet<TreeItem> what, Node target);
		int CanRemove(ISet<TreeItem> items);
	}
}
