namespace SolriNia.ERP
{
    //!< Ergebnis einer Anfrage an das ERP-System
    public enum ResultStatus
    {
        Ok,
        Cancel,
        Error
    }
}
