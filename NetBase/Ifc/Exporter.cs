using System.Collections.Generic;
using System.IO;
using DalreLor;

namespace NetBase.Ifc
{
    /// <summary>
    /// The IFC export with the settings of the IFC export dialog (*IFC_EXPORT*): the objects
    /// (SOLIDS) of the chosen orders (ORDERS) are written to TARGET, each labelled with the texts
    /// of its type (TYPE/GEN).
    /// </summary>
    public class Exporter
    {
        public void ExportIfc()
        {
            string file = "";
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "TARGET" }, ref file);
            // Without a chosen file TARGET holds the drawing folder; the file gets the drawing's name.
            if (Directory.Exists(file))
            {
                file = Path.Combine(file, Path.GetFileNameWithoutExtension((string)Main.acadGetVar("dwgname")) + ".ifc");
            }

            string[] orders = { };
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "ORDERS" }, ref orders);

            Converter.ObjectToExport build = new Converter.ObjectToExport("", "BUILD", new Dictionary<string, string>(),
                new List<KeyValuePair<Color, Ename>>(), new Matrix3d());
            foreach (string order in orders)
            {
                Ename[] solids = { };
                Main.cfgGet(new object[] { "*IFC_EXPORT*", "ORDER", order, "SOLIDS" }, ref solids);
                foreach (Ename solid in solids)
                {
                    build.AddSubItem(objectToExport(solid));
                }
            }

            new Converter(false).SaveFile(build, file);
        }

        /// <summary>
        /// One object of the drawing: its TYPE, NAME and LABEL from its data, the label texts of
        /// its type as attributes, and its solid in its colour.
        /// </summary>
        private Converter.ObjectToExport objectToExport(Ename solid)
        {
            DtaFilePointer fp = DtaFilePointer.open(DtaType.LISP, DtaFilePointer.kReadWrite, solid, null);
            DataItem data = fp.get(null);
            DtaFilePointer.close(ref fp);

            string typ = "";
            data.get("TYPE", ref typ);
            string name = "";
            data.get("NAME", ref name);
            string label = "";
            data.get("LABEL", ref label);
            Color color = new Color();
            int colorIndex = 0;
            if (data.get("COLOR", ref colorIndex)) color.setColorIndex(colorIndex);

            Dictionary<string, string> attributes = new Dictionary<string, string>();
            foreach (string[] row in IfcTools.labelTab(data))
            {
                attributes[row[0]] = row[1];
            }

            List<KeyValuePair<Color, Ename>> solids = new List<KeyValuePair<Color, Ename>>();
            solids.Add(new KeyValuePair<Color, Ename>(color, solid));
            Converter.ObjectToExport item = new Converter.ObjectToExport(name, typ, attributes, solids, new Matrix3d());
            item.m_Label = label;
            return item;
        }
    }
}
