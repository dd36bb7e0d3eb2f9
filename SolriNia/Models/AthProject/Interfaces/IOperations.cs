/*
 * Declares the tree edits the project browser can request: creating projects, groups, items,
 * references and copies, attaching and detaching drawing entities, moving, removing and editing
 * values. The Create methods return the new entries, and the others report success.
 */
using System.Collections.Generic;
using DalreLor;

namespace SolriNia.Models.AthProject.Interfaces
{
	/// <summary>
	/// Aenderungen am Projektbaum und an den Zeichnungsdaten dahinter.
	/// </summary>
	public interface IOperations
	{
		Project CreateProject(Project target);
		Project CreateSubProject(Project target);
		Group CreateGroup(Node target);
		Item CreateItem(Node target);
		ISet<TreeItem> CreateReferences(ISet<TreeItem> positions, Node target);
		ISet<TreeItem> CreateCopies(ISet<TreeItem> what, Node target);
		bool AttachEntity(Item item);
		bool Detach(ISet<Item> items);
		bool MoveTo(ISet<TreeItem> what, Node target);
		bool Remove(ISet<TreeItem> items);
		bool Edit(TreeItem item);
		bool EditLen(Ename e, double value);
		bool EditWidth(Ename e, double value);
		bool EditCount(IPositionable pos, uint value);
	}
}
