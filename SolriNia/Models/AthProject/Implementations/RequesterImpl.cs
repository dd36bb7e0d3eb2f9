/*
 * Decides which tree entry class a drawing object becomes and whether a requested tree change may
 * go ahead. CreateTreeItem maps the TYPE string to an entry, with several strings sharing one
 * class. GetRootProject finds the outermost root project above an entry, and the Can... checks use
 * it so that references and moves stay inside one building project. Each check tests for empty
 * input first and returns at the first entry that fails.
 */
using System.Collections.Generic;
using System.Linq;
using DalreLor;
using SolriNia.Models.AthProject.Interfaces;

namespace SolriNia.Models.AthProject.Implementations
{
	/// <summary>
	/// Legt die Eintraege des Projektbaums nach dem Objekttyp (TYPE) an und prueft die Aenderungen
	/// am Baum. Die Can...-Abfragen liefern 0 (erlaubt), 1 (nichts zu tun), 2 (Ziel ungeeignet) oder
	/// 3 (Eintrag gesperrt).
	/// </summary>
	public class RequesterImpl : IRequester
	{
		public const int Allowed = 0, Empty = 1, WrongTarget = 2, Locked = 3;

		public TreeItem CreateTreeItem(Ename build, string type, bool isRoot)
		{
			switch (type)
			{
				// Only a project receives isRoot; the item classes that take a flag always get
				// true.
				case "PROJECT": return new Project(build, isRoot);
				case "LOGI_PROJECT": return new LogiProject(build);
				case "GROUP": return new Group(build);
				case "BAR":
				case "PIPE": return new Bar(build, true);
				case "BGR": return new Bgr(build, true);
				case "BANISTER": return new Banister(build, true);
				case "ITEM":
				case "BLOCK": return new Block(build);
				case "DRILL": return new Drill(build, true);
				case "ESHEET":
				case "FSHEET":
				case "SHEET": return new ESheet(build, true);
				case "ELEVATION": return new Elevation(build, true);
				case "LOGI_ELEM": return new LogiElem(build);
				case "EXTRUSION": return new Extrusion(build, true);
				case "NORM":
				case "DIN": return new DinBar(build, true);
				case "DIN_PIECE": return new DinPiece(build, true);
				case "PANEL": return new Panel(build, true);
				case "SCORD": return new Scord(build, true);
				case "SOLID": return new Solid(build, true);
				// Unknown types give null, so ReadItem skips that object.
				default: return null;
			}
		}

		// --- ------------------------------------------------
		//!< oberstes Bauvorhaben ueber dem Eintrag (der Eintrag selbst, wenn er eines ist)
		public Project GetRootProject(TreeItem item)
		{
			Project root = null;
			// The loop runs to the top and keeps the last match, so the outermost root wins: an
			// entry under root sub-project A inside root project B yields B. Projects with an
			// empty Id are skipped, and null comes back when none qualifies.
			for (TreeItem t = item; t != null; t = t.Parent)
			{
				Project p = t as Project;
				if (p != null && p.IsRoot && !Ename.isNullOrEmpty(p.Id))
					root = p;
			}
			return root;
		}

		// --- ------------------------------------------------
		//!< Referenzen nur auf Positionen, in einen Behaelter desselben Bauvorhabens
		public int CanCreateReferences(ISet<TreeItem> positions, Node target)
		{
			if (positions is null || positions.Count == 0)
				return Empty;
			if (target is null || Ename.isNullOrEmpty(target.Id))
				return WrongTarget;

			Project root = GetRootProject(target);
			foreach (TreeItem t in positions)
			{
				// Only unique, non-reference positions qualify, and neither the target itself nor
				// an entry that contains it.
				if (!(t is IPositionable) || t.IsReference || !t.IsIdUnique || t == target || t.Has(target))
					return WrongTarget;
				// Two entries that have no root project both give null and so pass this test.
				if (GetRootProject(t) != root)
					return WrongTarget;
			}
			return Allowed;
		}

		// --- ------------------------------------------------
		public int CanCreateCopies(ISet<TreeItem> what, Node target)
		{
			if (what is null || what.Count == 0)
				return Empty;
			if (target is null || Ename.isNullOrEmpty(target.Id))
				return WrongTarget;
			if (what.Any(t => t is Project && ((Project)t).IsRoot))
				return WrongTarget;
			return Allowed;
		}

		// --- ------------------------------------------------
		public int CanDetach(ISet<Item> items)
		{
			if (items is null || items.Count == 0)
				return Empty;
			if (items.Any(t => t.IsReference || !t.HasAttachment))
				return Locked;
			return Allowed;
		}

		// --- ------------------------------------------------
		//!< Verschieben in einen anderen Behaelter desselben Bauvorhabens, nicht in sich selbst
		public int CanMoveTo(ISet<TreeItem> what, Node target)
		{
			if (what is null || what.Count == 0)
				return Empty;
			if (target is null || Ename.isNullOrEmpty(target.Id))
				return WrongTarget;

			Project root = GetRootProject(target);
			foreach (TreeItem t in what)
			{
				// An entry that already sits directly in the target is rejected as well.
				if (t == target || t.Has(target) || t.Parent == target)
					return WrongTarget;
				if (t is Project && ((Project)t).IsRoot)
					return WrongTarget;
				if (GetRootProject(t) != root)
					return WrongTarget;
			}
			return Allowed;
		}

		// --- ------------------------------------------------
		//!< Eintraege, auf die noch Referenzen zeigen, bleiben
		public int CanRemove(ISet<TreeItem> items)
		{
			if (items is null || items.Count == 0)
				return Empty;
			foreach (TreeItem t in items)
			{
				if (t.Parent is null)
					return WrongTarget;
				// A reference blocks removal only if it is not in the set itself, so a position
				// can be removed together with all its references.
				if (t.References.Any(r => !items.Contains(r)))
					return Locked;
			}
			return Allowed;
		}
	}
}
