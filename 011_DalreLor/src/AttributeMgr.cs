using System;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // AttributeMgr
    //
    // attributes of an object type ("GRID", "WELD", or "LDR" with a subtype), kept in the
    // configuration section "*<type>*" (["*LDR*", subtype]) and carried to and from objects
    //
    public partial class AttributeMgr
    {
        private DataItem m_data = new DataItem();

        private object[] m_section;

        private String m_type;

        public AttributeMgr(String type)
        {
            m_type = type;
            m_section = new object[] { "*" + type + "*" };
            init();
        }

        public AttributeMgr(String type, String subtype)
        {
            m_type = type;
            m_section = new object[] { "*" + type + "*", subtype };
            init();
        }

        //
        // init
        //
        // attributes from the configuration, those set since over them (the dialogs set STACK,
        // MAT ... and then init)
        public void init()
        {
            DataItem cfg = Main.cfgGet(m_section);
            m_data = (cfg ?? new DataItem()).mergeFrom(m_data, true);
        }

        // attributes from the configuration alone
        public void att_reset()
        {
            DataItem cfg = Main.cfgGet(m_section);
            m_data = cfg ?? new DataItem();
        }

        public DataItem att_get(object key)
        {
            return m_data.get(key);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_get<T>(object key, ref T val)
        {
            return m_data.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_set(object key, object val)
        {
            return m_data.set(key, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_remove(object key)
        {
            return m_data.set(key, null);
        }

        // takes over the entries of "data" that the attributes lack
        public void preset(DataItem data)
        {
            if (data != null)
            {
                m_data.mergeFrom(data, false);
            }
        }

        //
        // gen_from_cfg
        //
        // generic object data of the type: its TYPE and a copy of the attributes
        // (all: the configuration's entries with the edited attributes over them, else as edited)
        public DataItem gen_from_cfg([MarshalAs(UnmanagedType.U1)] bool all)
        {
            DataItem gen = all ? (Main.cfgGet(m_section) ?? new DataItem()).mergeFrom(m_data, true) : new DataItem().mergeFrom(m_data, true);
            gen.set("TYPE", m_type);
            return gen;
        }

        public DataItem gen_from_cfg()
        {
            return gen_from_cfg(false);
        }

        // writes "gen" (without its TYPE) as the attributes to the configuration; all: replaces them
        [return: MarshalAs(UnmanagedType.U1)]
        public bool gen_to_cfg(DataItem gen, [MarshalAs(UnmanagedType.U1)] bool all)
        {
            if (gen == null)
            {
                return false;
            }
            DataItem data = all ? new DataItem() : (Main.cfgGet(m_section) ?? new DataItem());
            data.mergeFrom(gen, true);
            data.set("TYPE", null);
            m_data = data;
            return Main.cfgSet((object)m_section, data);
        }

        // generic data to / from the object data of "obj"
        [return: MarshalAs(UnmanagedType.U1)]
        public bool gen_to_obj(DataItem gen, DtaFilePointer obj)
        {
            return gen != null && obj != null && obj.set("GEN", gen);
        }

        public DataItem gen_from_obj(DtaFilePointer obj)
        {
            return obj == null ? null : obj.get("GEN");
        }

        // generic data of the extension record of object "e"
        public DataItem gen_from_exr(Ename e)
        {
            DtaFilePointer ptr = DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kRead);
            DataItem gen = ptr == null ? null : ptr.get("GEN");
            DtaFilePointer.close(ref ptr);
            return gen;
        }

        // attributes into the object data / object data as attributes (saved to the configuration)
        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_to_obj(ref DtaFilePointer obj)
        {
            return obj != null && obj.set(null, m_data);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_from_obj(ref DtaFilePointer obj)
        {
            DataItem data = obj == null ? null : obj.get(null);
            if (data == null)
            {
                return false;
            }
            m_data = data;
            return Main.cfgSet((object)m_section, data);
        }

        //
        // get_edit_flags
        //
        // edit settings of field "clue": entries TYPE PREC FLAG BASE_UNITS DISP_UNITS MIN MAX of
        // configuration section ... "EDIT" clue
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get_edit_flags<T1, T2, T3, T4, T5, T6, T7>(object clue, ref T1 type, ref T2 prec, ref T3 flag, ref T4 baseUnits, ref T5 dispUnits, ref T6 min, ref T7 max)
        {
            object[] path = new object[m_section.Length + 2];
            m_section.CopyTo(path, 0);
            path[path.Length - 2] = "EDIT";
            path[path.Length - 1] = clue;
            DataItem edit = Main.cfgGet(path);
            if (edit == null)
            {
                return false;
            }
            edit.get("TYPE", ref type);
            edit.get("PREC", ref prec);
            edit.get("FLAG", ref flag);
            edit.get("BASE_UNITS", ref baseUnits);
            edit.get("DISP_UNITS", ref dispUnits);
            edit.get("MIN", ref min);
            edit.get("MAX", ref max);
            return true;
        }
    }
}
