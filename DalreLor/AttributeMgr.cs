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
        private object[] m_section;

        private String m_type;

        public AttributeMgr(String type)
        {
            m_type = type;
            m_section = new object[] { "*" + type + "*" };
        }

        public AttributeMgr(String type, String subtype)
        {
            m_type = type;
            m_section = new object[] { "*" + type + "*", subtype };
        }

        // the attributes are the configuration section itself: what att_set writes is read there
        // by the dialog, the next manager of the type and the caller after the dialog
        // (AthCommands sets MODE on the closed BanisterDlg's manager, LogiElemDlg_Elevation reads
        // the NBR it set from *LOGI_ELEM*)
        private DataItem section()
        {
            return Main.cfgGet(m_section) ?? new DataItem();
        }

        //
        // init
        //
        // attributes from the configuration: the section is read where it stands, so the entries
        // set before (the dialogs set STACK, MAT ... and then init) are kept
        public void init()
        {
        }

        // back to the installed attributes, none where the product installs none (the dialogs'
        // reset buttons then show their defaults)
        public void att_reset()
        {
            Main.cfgSet((object)m_section, CplNative.CfgInstalled(m_section));
        }

        public DataItem att_get(object key)
        {
            return Main.cfgGet(new object[] { m_section, key });
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_get<T>(object key, ref T val)
        {
            return Main.cfgGet(new object[] { m_section, key }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_set(object key, object val)
        {
            return Main.cfgSet(new object[] { m_section, key }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_remove(object key)
        {
            return Main.cfgSet(new object[] { m_section, key }, null);
        }

        // takes over the entries of "data" that the attributes lack
        public void preset(DataItem data)
        {
            if (data != null)
            {
                Main.cfgSet((object)m_section, section().mergeFrom(data, false));
            }
        }

        //
        // gen_from_cfg
        //
        // generic object data of the type: its TYPE and a copy of the attributes
        public DataItem gen_from_cfg([MarshalAs(UnmanagedType.U1)] bool all)
        {
            DataItem gen = section();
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
            DataItem data = all ? new DataItem() : section();
            data.mergeFrom(gen, true);
            data.set("TYPE", null);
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
            return obj != null && obj.set(null, section());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_from_obj(ref DtaFilePointer obj)
        {
            DataItem data = obj == null ? null : obj.get(null);
            if (data == null)
            {
                return false;
            }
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
