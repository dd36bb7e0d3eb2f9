using System;

using DalreLor;

namespace DalreLor
{
    // Rückgabewerte der nativen Dialoge (MfcDlg): kFine = mit OK beendet
    public enum lRetWerte
    {
        kFine = 1
    }

    //////////////////////////////////////////////////////////////////////
    //
    // engine API of the bar, build and C3d dialogs
    //
    public partial class Main
    {
        //
        // dlFolder
        //
        // folder selection: the stand-in host asks for the folder at its command line, starting
        // from "path"; false (and "path" unchanged) when nothing is entered
        public static bool dlFolder(ref String path, String title)
        {
            AcadHost.Host host = AcadHost.Host.Current;
            if (host == null)
            {
                return false;
            }
            host.Output.Write(title + " <" + path + ">: ");
            String name = host.ReadLine();
            if (String.IsNullOrEmpty(name))
            {
                return false;
            }
            path = name;
            return true;
        }

        //
        // barPlanangp / barGlazingp / barExchgp / barStretchp / barStrutp / barSurfacep
        //
        // does the bar data "bar" hold the parameter group (plane angle, glazing, exchange parts,
        // stretch, strut, surface of the whole bar or of one of its parts BT)
        private static bool barHas(DtaFilePointer bar, params String[] keys)
        {
            if (bar == null)
            {
                return false;
            }
            foreach (String key in keys)
            {
                if (bar.get(key) != null)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool barPlanangp(DtaFilePointer bar)
        {
            return barHas(bar, "PLANANG", "PLANANG_DEF");
        }

        public static bool barGlazingp(DtaFilePointer bar)
        {
            return barHas(bar, "GLAZING");
        }

        public static bool barExchgp(DtaFilePointer bar)
        {
            return barHas(bar, "EXCHG");
        }

        public static bool barStretchp(DtaFilePointer bar)
        {
            return barHas(bar, "STRETCH");
        }

        public static bool barStrutp(DtaFilePointer bar)
        {
            return barHas(bar, "STRUT");
        }

        public static bool barSurfacep(DtaFilePointer bar)
        {
            if (barHas(bar, "SURFACE"))
            {
                return true;
            }
            object[] bts = new object[] { };
            DataItem bt = bar == null ? null : bar.get("BT");
            if (bt != null && bt.isDir())
            {
                bt.getKeyList(ref bts);
            }
            foreach (object key in bts)
            {
                if (bar.get(new object[] { "BT", key, "SURFACE" }) != null)
                {
                    return true;
                }
            }
            return false;
        }

        //
        // barBtLabel0 / barBtOrder0
        //
        // designation (LABEL, translated) and article (ORDER) of the part "bt" in group "grp" of
        // the bar data "obj"
        public static String barBtLabel0(DataItem obj, String grp, String bt)
        {
            String label = "";
            if (obj != null)
            {
                obj.get(new object[] { grp, bt, "LABEL" }, ref label);
            }
            return bezGet(label);
        }

        public static String barBtOrder0(DataItem obj, String grp, String bt)
        {
            String order = "";
            if (obj != null)
            {
                obj.get(new object[] { grp, bt, "ORDER" }, ref order);
            }
            return order;
        }

        //
        // lobjUnit
        //
        // length unit (entry UNIT) of the object data "obj"
        public static bool lobjUnit(DataItem obj, ref lUnit unit)
        {
            int val = 0;
            if (obj == null || !obj.get("UNIT", ref val))
            {
                return false;
            }
            unit = (lUnit)val;
            return true;
        }

        // The engine's preview renderer is not part of the stand-in engine (as gdx_image_obj):
        // the bar images stay empty.
        public static GdxInterface gdx_image_bar(DtaFilePointer lobj, DtaFilePointer parm)
        {
            return new GdxInterface();
        }

        public static GdxInterface gdx_image_bar_surface(DtaFilePointer surface, DtaFilePointer obj)
        {
            return new GdxInterface();
        }
    }
}

//////////////////////////////////////////////////////////////////////
//
// cpl: the engine's build helpers under their LISP names
//
public static partial class cpl
{
    // Namen (NAME) der Gruppen (GROUPS) des Bauvorhabens project
    public static string[] buildGroupNames(Ename project)
    {
        Ename[] groups = null;
        DtaFilePointer fp = Ename.isNullOrEmpty(project) ? null : DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kRead, project);
        if (fp != null)
            fp.get(new object[] { "", "GROUPS" }, ref groups);
        DtaFilePointer.close(ref fp);
        string[] names = new string[] { };
        foreach (Ename group in groups ?? new Ename[0])
        {
            string name = "";
            DtaFilePointer gp = DtaFilePointer.open(DtaType.BUILD_GROUP, DtaFilePointer.kRead, group);
            if (gp != null)
                gp.get("NAME", ref name);
            DtaFilePointer.close(ref gp);
            names = CplArray.Append(names, name);
        }
        return names;
    }

    // Bezeichnung (LABEL) des Teils bt der Gruppe grp, übersetzt für das Land country
    public static string bar_bt_label0(DtaFilePointer obj, string grp, string bt, string country)
    {
        string label = "";
        if (obj != null)
            obj.lobjGet(new object[] { grp, bt, "LABEL" }, ref label);
        return Main.bezGet(label, country);
    }
}
