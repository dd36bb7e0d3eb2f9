namespace SolriNia.ERP.Implementations.ERPlusData
{
    //!< Einheit eines Teils (Attribut unit)
    public enum PIECEUnit
    {
        piece
    }
}
