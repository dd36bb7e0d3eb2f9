namespace SolriNia.ERP.Implementations
{
    /// <summary>
    /// Zweite Anbindung an ERPlus, die ERPFactory zuerst versucht. Sie geht denselben Weg wie
    /// ERPlusImpl (Installation aus der Registry, Server-Assembly laden, StartServer).
    /// </summary>
    internal class ERPlus2Impl : ERPlusImpl
    {
    }
}
