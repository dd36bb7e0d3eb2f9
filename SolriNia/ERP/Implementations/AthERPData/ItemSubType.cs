namespace SolriNia.ERP.Implementations.AthERPData
{
    //!< Art eines Einzelteils in der ATH-ERP-Ausgabe (Attribut subtype)
    public enum ItemSubType
    {
        item
    }
}
