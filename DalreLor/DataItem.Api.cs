using System;
using System.Runtime.InteropServices;
using DalreLor;
namespace DalreLor {
	/// <summary>
	/// Zugriff auf die Eintraege eines DataItem. Ein Schluessel ist ein String, eine Position (int),
	/// ein Pfad (object[], string[]) oder ein DataKey.
	/// </summary>
	public partial class DataItem {
		/// <summary>
		/// Liest den Eintrag "key" als T (Kopie). Liefert false und laesst val unveraendert, wenn
		/// der Eintrag fehlt oder nicht als T lesbar ist.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool get<T>(object key, ref T val) {
			return CplNative.Fetch(CplNative.Get<CplNative.Node>(m_pItem), key, ref val);
		}
		/// <summary>
		/// Eintrag "key" als DataItem (Kopie), null wenn nicht vorhanden.
		/// </summary>
		public DataItem get(object key) {
			DataItem res = null;
			return this.get(key, ref res) ? res : null;
		}
		/// <summary>
		/// Schreibt "val" unter "key" (eine Kopie); null loescht den Eintrag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool set(object key, object val) {
			CplNative.Node n = CplNative.Get<CplNative.Node>(m_pItem);
			if (n == null)
				return false;
			CplNative.Put(n, key, val);
			return true;
		}
		/// <summary>
		/// Pfad aus allen Argumenten ausser dem letzten, das letzte ist der Wert.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool set(params object[] keyAndVal) {
			if (keyAndVal == null || keyAndVal.Length == 0)
				return false;
			object[] path = new object[keyAndVal.Length - 1];
			Array.Copy(keyAndVal, path, path.Length);
			return this.set(path, keyAndVal[keyAndVal.Length - 1]);
		}
		/// <summary>
		/// Schluessel (bei Positions-Eintraegen der Index) der Eintraege unter "key".
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool getKeyList(ref object[] keys, object key) {
			object[] res = CplNative.Keys(CplNative.Walk(CplNative.Get<CplNative.Node>(m_pItem), key, false));
			// an empty list is nil: no keys, as for a missing entry
			if (res == null || res.Length == 0)
				return false;
			keys = res;
			return true;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool getKeyList(ref object[] keys) {
			return this.getKeyList(ref keys, null);
		}
		/// <summary>
		/// Uebernimmt die Eintraege von "from"; vorhandene werden nur mit "overwrite" ersetzt.
		/// </summary>
		unsafe public DataItem mergeFrom(DataItem from, [MarshalAs(UnmanagedType.U1)] bool overwrite) {
			CplNative.Node src = CplNative.NodeOf(from), dst = CplNative.Get<CplNative.Node>(m_pItem);
			if (src == null || dst == null || !src.IsDir)
				return this;
			if (!dst.IsDir)
				dst.Items = new System.Collections.Generic.List<CplNative.Node>();
			foreach (CplNative.Node c in src.Items) {
				CplNative.Node old = c.Key == null ? null : CplNative.Walk(dst, new object[] { c.Key }, false);
				if (old == null)
					dst.Items.Add(c.Copy());
				else if (overwrite)
					dst.Items[dst.Items.IndexOf(old)] = c.Copy();
			}
			return this;
		}
		/// <summary>
		/// Anzahl der Eintraege.
		/// </summary>
		unsafe public int len() {
			CplNative.Node n = CplNative.Get<CplNative.Node>(m_pItem);
			return n == null || !n.IsDir ? 0 : n.Items.Count;
		}
	}
	public partial class DataKey {
		unsafe public DataKey() {
			m_pKey = (CCplDataKey*)CplNative.Ptr(new CplNative.KeyRec());
		}
		/// <summary>
		/// Schluessel aus den Pfad-Elementen.
		/// </summary>
		public DataKey(params object[] path) : this() {
			this.set(path);
		}
		/// <summary>
		/// Setzt den Pfad des Schluessels.
		/// </summary>
		unsafe public DataKey set(params object[] path) {
			CplNative.Get<CplNative.KeyRec>(m_pKey).path = CplNative.PathOf(path);
			return this;
		}
		public override int GetHashCode() {
			return 0;
		}
	}
}
