using System;
using System.Linq;
using DalreLor;

namespace NetBase.Model.Bar
{
    /// <summary>
    /// Liest die Stabdefinition aus den Objektdaten eines Stabs: je Eintrag unter BT (1, 2, ...)
    /// ein Teil mit LABEL und ORDER, in der Reihenfolge der Nummern.
    /// </summary>
    public class BarDefReader
    {
        public BarDef ReadFromXR(Ename bar)
        {
            BarDef def = new BarDef();
            DtaFilePointer fp = Ename.isNullOrEmpty(bar) ? null : DtaFilePointer.lobjOpen(bar, null, DtaFilePointer.kRead);
            object[] parts = Main.lobjDir(fp, "BT") ?? new object[0];
            foreach (object bt in parts.OrderBy(p => { int n; return int.TryParse(Convert.ToString(p), out n) ? n : int.MaxValue; }))
            {
                string label = "", order = "";
                fp.get(new object[] { "BT", bt, "LABEL" }, ref label);
                fp.get(new object[] { "BT", bt, "ORDER" }, ref order);
                def.Parts.Add(new BarPartDef() { Label = label, Order = order });
            }
            DtaFilePointer.close(ref fp);
            return def;
        }
    }
}
