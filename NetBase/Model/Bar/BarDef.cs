using System.Collections.Generic;

namespace NetBase.Model.Bar
{
    //!< Teil (Stabtyp) einer Stabdefinition: Bezeichnung und Auftrag
    public interface IBarPartDef
    {
        string Label { get; set; }
        string Order { get; set; }
    }

    public class BarPartDef : IBarPartDef
    {
        public string Label { get; set; } = "";
        public string Order { get; set; } = "";
    }

    /// <summary>
    /// Definition eines Stabs aus seinen Teilen (Objektdaten BT 1, 2, ...).
    /// </summary>
    public class BarDef
    {
        public List<IBarPartDef> Parts { get; } = new List<IBarPartDef>();
    }
}
