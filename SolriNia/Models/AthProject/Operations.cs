using System;
using System.Collections.Generic;
using System.Linq;
using DalreLor;
using SolriNia.Models.AthProject.Interfaces;

namespace SolriNia.Models.AthProject
{
	/// <summary>
	/// Aenderungen am Projektbaum und an den Zeichnungsdaten dahinter. Jeder Eintrag des Baums ist
	/// ein Objekt der Zeichnung:
	///  - Objekttyp in den Elementdaten ("" TYPE, bei einer Referenz "" SUBTYPE XREF),
	///  - Projektdaten (kXref): ITEMS (Kinder eines Behaelters), NBR (Anzahl), XREF (Ziel einer
	///    Referenz), BUILD OWN (zugeordnete Zeichnungsobjekte),
	///  - Objektdaten (kGeneric): TYPE, NAME, CPOS, ORDER, WEIGHT, LEN, WIDTH ...
	/// Die Bauvorhaben stehen im Verzeichnis BUILD_PROJECT der Zeichnung.
	/// </summary>
	public class Operations : IOperations, IDBItemOperations
	{
		static readonly IRequester _Req = Model.Requester;

		static readonly DataKey _KeyTYPE = new DataKey("", "TYPE");
		static readonly DataKey _KeySUBTYPE = new DataKey("", "SUBTYPE");
		static readonly DataKey _KeyITEMS = new DataKey("ITEMS");
		static readonly DataKey _KeyXREF = new DataKey("XREF");
		static readonly DataKey _KeyNBR = new DataKey("NBR");
		static readonly DataKey _KeyBUILDOWN = new DataKey("BUILD", "OWN");

		static readonly string _XrefSUBTYPE = "XREF";

		// --- ------------------------------------------------
		#region Zeichnungsdaten
		//!< Objekttyp aus den Elementdaten, sonst aus den Objektdaten
		protected static string TypeOf(Ename e)
		{
			string type = "";
			DtaFilePointer fp = DtaFilePointer.open(DtaType.Ent, DtaFilePointer.kRead, e);
			fp.get(_KeyTYPE, ref type);
			DtaFilePointer.close(ref fp);
			if (type.Length == 0)
			{
				fp = DtaFilePointer.open(DtaType.kGeneric, DtaFilePointer.kRead, e);
				fp.get("TYPE", ref type);
				DtaFilePointer.close(ref fp);
			}
			return type;
		}

		static T GetXr<T>(Ename e, DataKey key, T def)
		{
			T val = def;
			DtaFilePointer fp = DtaFilePointer.open(DtaType.kXref, DtaFilePointer.kRead, e);
			fp.get(key, ref val);
			DtaFilePointer.close(ref fp);
			return val;
		}

		static void SetData(DtaType type, Ename e, object key, object val)
		{
			DtaFilePointer fp = DtaFilePointer.open(type, DtaFilePointer.kReadWrite, e);
			fp.set(key, val);
			DtaFilePointer.close(ref fp);
		}

		static Ename[] Children(Ename node)
		{
			return GetXr(node, _KeyITEMS, new Ename[0]);
		}

		static void SetChildren(Ename node, IEnumerable<Ename> items)
		{
			if (!Ename.isNullOrEmpty(node))
				SetData(DtaType.kXref, node, _KeyITEMS, items.ToArray());
		}

		//!< neues Objekt der Zeichnung vom Typ "type" (Referenz auf "xref", wenn angegeben)
		static Ename NewObject(string type, string name, Ename xref)
		{
			DataItem gen = new DataItem();
			gen.set("TYPE", type);
			if (name != null)
				gen.set("NAME", name);
			Ename e = Main.obj_make(gen, null);
			WriteObject(e, type, name, xref);
			return e;
		}

		static void WriteObject(Ename e, string type, string name, Ename xref)
		{
			SetData(DtaType.Ent, e, _KeyTYPE, type);
			SetData(DtaType.kGeneric, e, "TYPE", type);
			if (name != null)
				SetData(DtaType.kGeneric, e, "NAME", name);
			if (xref != null)
			{
				SetData(DtaType.Ent, e, _KeySUBTYPE, _XrefSUBTYPE);
				SetData(DtaType.kXref, e, _KeySUBTYPE, _XrefSUBTYPE);
				SetData(DtaType.kXref, e, _KeyXREF, xref);
			}
		}

		//!< Kopie eines Objekts samt seinen Kindern; eine Referenz bleibt Referenz auf dasselbe Ziel
		static Ename CopyObject(Ename e)
		{
			Ename xref = GetXr<Ename>(e, _KeyXREF, null);
			Ename copy = NewObject(TypeOf(e), null, xref);
			DtaFilePointer fp = DtaFilePointer.open(DtaType.kGeneric, DtaFilePointer.kRead, e);
			DataItem gen = fp.get();
			DtaFilePointer.close(ref fp);
			object[] keys = new object[0];
			if (gen != null && gen.getKeyList(ref keys))
				foreach (object k in keys)
					SetData(DtaType.kGeneric, copy, k, gen.get(k));
			SetData(DtaType.kXref, copy, _KeyNBR, GetXr(e, _KeyNBR, 1));
			SetChildren(copy, Children(e).Select(CopyObject).ToList());
			return copy;
		}

		static string NewName(Node target, string text)
		{
			int n = target.Items.Count + 1;
			while (target.Items.OfType<Node>().Any(i => i.Name == text + " " + n))
				n++;
			return text + " " + n;
		}
		#endregion

		// --- ------------------------------------------------
		#region Lesen
		/// <summary>
		/// Liest das Objekt "e" mit seinen Kindern als Eintrag unter "parent" ein. Unbekannte
		/// Objekttypen liefern null.
		/// </summary>
		public TreeItem ReadItem(Ename e, Node parent)
		{
			if (Ename.isNullOrEmpty(e) || parent is null)
				return null;

			Ename xref = GetXr<Ename>(e, _KeyXREF, null);
			string type = TypeOf(Ename.isNullOrEmpty(xref) ? e : xref);
			TreeItem item = _Req.CreateTreeItem(e, type, Ename.isNullOrEmpty(parent.Id));
			if (item is null)
				return null;

			parent.Add(item);
			item.Update(true);

			Node node = item as Node;
			if (node != null && !item.IsReference)
			{
				foreach (Ename child in Children(e))
					ReadItem(child, node);
			}

			item.FastMode = parent.FastMode;
			return item;
		}

		/// <summary>
		/// Eintraege fuer die gewaehlten Zeichnungsobjekte; sie werden in den Daten von "target"
		/// eingetragen, aber nicht in den Baum gehaengt.
		/// </summary>
		public IList<Item> CreateItems(IList<Ename> ids, Node target)
		{
			if (ids is null || target is null)
				return null;

			IList<Item> items = new List<Item>();
			List<Ename> children = Children(target.Id).ToList();
			foreach (Ename id in ids)
			{
				if (children.Contains(id))
					continue;
				Item item = _Req.CreateTreeItem(id, TypeOf(id), false) as Item;
				if (item is null)
					continue;
				children.Add(id);
				SetData(DtaType.kXref, id, _KeyNBR, 1);
				item.Update(true);
				item.FastMode = false;
				items.Add(item);
			}
			SetChildren(target.Id, children);
			return items;
		}

		public void RegisterReference(TreeItem reference, TreeItem item)
		{
			if (reference is null || item is null)
				return;
			reference.RegisterReference(item);
			item.ReferencedItem = reference;
		}
		#endregion

		// --- ------------------------------------------------
		#region Anlegen
		public virtual Project CreateProject(Project target)
		{
			if (target is null)
				return null;
			string name = NewName(target, Main.msgGet("PB_001", "Projekt"));
			Ename e = Main.dictObj(new string[] { "BUILD_PROJECT", name }, true);
			WriteObject(e, "PROJECT", name, null);
			return ReadItem(e, target) as Project;
		}

		Node CreateNode(Node target, string type, string name)
		{
			if (target is null || Ename.isNullOrEmpty(target.Id))
				return null;
			Ename e = NewObject(type, name, null);
			SetChildren(target.Id, Children(target.Id).Concat(new[] { e }));
			return ReadItem(e, target) as Node;
		}

		public virtual Project CreateSubProject(Project target)
		{
			return target is null ? null : CreateNode(target, "PROJECT", NewName(target, Main.msgGet("PB_002", "Teilprojekt"))) as Project;
		}

		public virtual Group CreateGroup(Node target)
		{
			return target is null ? null : CreateNode(target, "GROUP", NewName(target, Main.msgGet("PB_003", "Gruppe"))) as Group;
		}

		public virtual Item CreateItem(Node target)
		{
			if (target is null || Ename.isNullOrEmpty(target.Id))
				return null;
			Ename e = NewObject("ITEM", null, null);
			SetData(DtaType.kXref, e, _KeyNBR, 1);
			SetChildren(target.Id, Children(target.Id).Concat(new[] { e }));
			return ReadItem(e, target) as Item;
		}

		public virtual ISet<TreeItem> CreateReferences(ISet<TreeItem> positions, Node target)
		{
			ISet<TreeItem> refs = new HashSet<TreeItem>();
			if (positions is null || target is null)
				return refs;

			List<Ename> children = Children(target.Id).ToList();
			foreach (TreeItem pos in positions)
			{
				Ename e = NewObject(TypeOf(pos.OrigId), null, pos.OrigId);
				SetData(DtaType.kXref, e, _KeyNBR, 1);
				children.Add(e);
				SetChildren(target.Id, children);
				TreeItem r = ReadItem(e, target);
				if (r != null)
				{
					RegisterReference(pos, r);
					refs.Add(r);
				}
			}
			return refs;
		}

		public virtual ISet<TreeItem> CreateCopies(ISet<TreeItem> what, Node target)
		{
			ISet<TreeItem> copies = new HashSet<TreeItem>();
			if (what is null || target is null)
				return copies;

			List<Ename> children = Children(target.Id).ToList();
			foreach (TreeItem t in what)
			{
				Ename e = CopyObject(t.Id);
				children.Add(e);
				SetChildren(target.Id, children);
				TreeItem c = ReadItem(e, target);
				if (c is null)
					continue;
				if (c.IsReference)
					RegisterReference(t.ReferencedItem, c);
				copies.Add(c);
			}
			return copies;
		}
		#endregion

		// --- ------------------------------------------------
		#region Zuordnen
		/// <summary>
		/// Ordnet dem Eintrag ein Zeichnungsobjekt zu, das an der Befehlszeile gewaehlt wird
		/// (BUILD OWN der Projektdaten). Referenzen und schon zugeordnete Objekte gehen nicht.
		/// </summary>
		public virtual bool AttachEntity(Item item)
		{
			if (item is null || item.IsReference)
				return false;

			Ename e = new Ename();
			if (!Main.entsel(ref e, Main.msgGet("PB_058", "Objekt auswählen")) || Ename.isNullOrEmpty(e))
				return false;

			Ename[] own = GetXr(item.Id, _KeyBUILDOWN, new Ename[0]);
			if (Equals(e, item.Id) || own.Contains(e))
				return false;

			SetData(DtaType.kXref, item.Id, _KeyBUILDOWN, own.Concat(new[] { e }).ToArray());
			item.Attach(e);
			return true;
		}

		public virtual bool Detach(ISet<Item> items)
		{
			if (items is null || items.Count == 0)
				return false;

			foreach (Item item in items)
			{
				SetData(DtaType.kXref, item.Id, _KeyBUILDOWN, null);
				item.Detach();
			}
			return true;
		}
		#endregion

		// --- ------------------------------------------------
		#region Verschieben / Entfernen
		public virtual bool MoveTo(ISet<TreeItem> what, Node target)
		{
			if (what is null || what.Count == 0 || target is null)
				return false;

			foreach (TreeItem t in what)
			{
				Node from = t.Parent;
				if (from != null)
				{
					SetChildren(from.Id, Children(from.Id).Where(c => !Equals(c, t.Id)));
					from.Remove(t);
				}
				SetChildren(target.Id, Children(target.Id).Concat(new[] { t.Id }));
				target.Add(t);
			}
			return true;
		}

		public virtual bool Remove(ISet<TreeItem> items)
		{
			return Remove(items, true);
		}

		/// <summary>
		/// Nimmt die Eintraege aus dem Baum. Mit deleteData werden auch ihre Daten entfernt:
		/// der Eintrag beim Behaelter, Referenzen und Behaelter als Objekte der Zeichnung,
		/// auch Bauvorhaben. Ohne deleteData (das Objekt ist in der Zeichnung schon
		/// geloescht) nur der Baum.
		/// </summary>
		public bool Remove(ISet<TreeItem> items, bool deleteData)
		{
			if (items is null || items.Count == 0)
				return false;

			foreach (TreeItem t in items)
			{
				Node parent = t.Parent;
				if (deleteData)
				{
					if (parent != null)
						SetChildren(parent.Id, Children(parent.Id).Where(c => !Equals(c, t.Id)));
					if (t is Node || t.IsReference)
					{
						// ohne Typ wird das Objekt (auch ein Eintrag in BUILD_PROJECT) nicht mehr gelesen
						Main.entDel(t.Id);
						SetData(DtaType.Ent, t.Id, _KeyTYPE, null);
						SetData(DtaType.kGeneric, t.Id, "TYPE", null);
					}
				}

				if (t.ReferencedItem != null)
					t.ReferencedItem.RemoveReference(t);
				foreach (TreeItem r in t.References.ToList())
					r.ReferencedItem = null;

				if (parent != null)
					parent.Remove(t);
			}
			return true;
		}
		#endregion

		// --- ------------------------------------------------
		#region Bearbeiten
		//!< Eintrag zum Bearbeiten merken (*BUILD* OBJ) und seine Daten neu lesen
		public virtual bool Edit(TreeItem item)
		{
			if (item is null || Ename.isNullOrEmpty(item.OrigId))
				return false;
			Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, item.OrigId);
			return true;
		}

		public virtual bool EditLen(Ename e, double value)
		{
			return EditValue(e, "LEN", value);
		}

		public virtual bool EditWidth(Ename e, double value)
		{
			return EditValue(e, "WIDTH", value);
		}

		static bool EditValue(Ename e, string key, double value)
		{
			if (Ename.isNullOrEmpty(e) || value <= 0.0)
				return false;
			SetData(DtaType.kGeneric, e, key, value);
			return true;
		}

		//!< Anzahl in den Projektdaten des Eintrags (bei Referenzen der Referenz selbst)
		public virtual bool EditCount(IPositionable pos, uint value)
		{
			TreeItem item = pos as TreeItem;
			if (item is null || Ename.isNullOrEmpty(item.Id) || value == 0)
				return false;
			SetData(DtaType.kXref, item.Id, _KeyNBR, (int)value);
			return true;
		}
		#endregion
	}
}
