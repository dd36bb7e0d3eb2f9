using System;
using System.Runtime.InteropServices;

namespace DalreLor
{
    // DtaFilePointer: Zeiger auf eine Datendatei (Konfiguration, Objektdaten eines Elements,
    // Daten eines DataItem) und auf einen Eintrag darin.
    public partial class DtaFilePointer
    {
        public unsafe DtaFilePointer(DataItem d, object path, int flag)
        {
            // an item that holds an element name (as cfgGet gives back a stored Ename) opens that element's data
            CplNative.Node n = CplNative.NodeOf(d);
            Ename e = n == null ? null : n.Value as Ename;
            m_pFilePtr = e != null ? new DtaFilePointer(e, path, flag).m_pFilePtr : CplNative.OpenFile(n, path, flag, false);
        }

        public unsafe DtaFilePointer(string str, object path, int flag)
        {
            m_pFilePtr = CplNative.OpenFile(CplNative.FileRoot(str), path, flag, false);
        }

        public unsafe DtaFilePointer(Ename e, object path, int flag)
        {
            m_pFilePtr = CplNative.OpenFile(CplNative.FileRoot("ENAME:" + e.e0 + ":" + e.e1), path, flag, false);
        }

        //
        // open
        //
        // Oeffnet die Daten vom Typ "type" zu "def" (Element, Name, DataItem oder nichts),
        // positioniert auf "path".
        public static unsafe DtaFilePointer open(DtaType type, int flag, object def, object path)
        {
            DtaFilePointer ptr;
            if (def is DataItem)
                ptr = new DtaFilePointer((DataItem)def, path, flag);
            else if (def is Ename)
                ptr = new DtaFilePointer(CplNative.FileRoot(type + ":ENAME:" + ((Ename)def).e0 + ":" + ((Ename)def).e1), path, flag);
            else if (type == DtaType.kCfg && def is String)
                // a section of the configuration store ("*STAIR_STYLE_EDIT*")
                ptr = new DtaFilePointer(CplNative.FileRoot(type.ToString()), new object[] { def, path }, flag);
            else
                ptr = new DtaFilePointer(CplNative.FileRoot(def == null ? type.ToString() : type + ":" + def), path, flag);
            return ptr.m_pFilePtr == null ? null : ptr;
        }

        private unsafe DtaFilePointer(CplNative.Node root, object path, int flag)
        {
            m_pFilePtr = CplNative.OpenFile(root, path, flag, false);
        }

        private unsafe CplNative.FileRec rec()
        {
            return CplNative.FileOf(m_pFilePtr);
        }

        private unsafe void _dispose()
        {
            CplNative.deallocate(m_pFilePtr);
            m_pFilePtr = null;
        }

        //
        // get
        //
        // Eintrag "key" als DataItem (Kopie), null wenn nicht vorhanden
        public DataItem get(object key)
        {
            CplNative.FileRec f = rec();
            DataItem res = null;
            if (f != null && CplNative.Fetch(f.node, key, ref res))
                return res;
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object key, ref T val)
        {
            CplNative.FileRec f = rec();
            return f != null && CplNative.Fetch(f.node, key, ref val);
        }

        //
        // set
        //
        // Schreibt "val" unter "key"; null loescht den Eintrag
        [return: MarshalAs(UnmanagedType.U1)]
        public bool set(object key, object val)
        {
            CplNative.FileRec f = rec();
            if (f == null)
                return false;
            CplNative.Put(f.node, key, val);
            CplNative.Changed(f);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool set(DataItem val)
        {
            return set(null, val);
        }

        //
        // dir
        //
        // Schluessel der Eintraege unter "key"
        [return: MarshalAs(UnmanagedType.U1)]
        public bool dir(object key, ref object[] keyLst)
        {
            CplNative.FileRec f = rec();
            object[] keys = f == null ? null : CplNative.Keys(CplNative.Walk(f.node, key, false));
            if (keys == null)
                return false;
            keyLst = keys;
            return true;
        }

        //
        // lobjGet
        //
        // Zeiger auf das Objekt "key" dieser Datei (angelegt, wenn "create")
        public unsafe DtaFilePointer lobjGet(object key, [MarshalAs(UnmanagedType.U1)] bool create)
        {
            CplNative.FileRec f = rec();
            if (f == null)
                return null;
            CplNative.Node n = CplNative.Walk(f.node, key, create);
            if (n == null)
                return null;
            DtaFilePointer ptr = new DtaFilePointer();
            ptr.m_pFilePtr = (BRAVATEC.CDtaFilePointer*)CplNative.Ptr(new CplNative.FileRec { root = f.root, node = n, isCfg = f.isCfg });
            return ptr;
        }
    }
}
