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
}
