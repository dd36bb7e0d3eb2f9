using System.Collections.Generic;
using SolriNia.ERP.Implementations.AthERPData;
using SolriNia.Models.AthProject;

namespace SolriNia.ERP.Interfaces
{
    /// <summary>
    /// Anbindung an ein ERP-System: nach dem Finden Init, dann Connect; Artikel suchen und lesen,
    /// Auftraege senden.
    /// </summary>
    public interface IERPSystem
    {
        string Id();
        bool Init(out string ErrorMessageIfNok);
        bool Connect(out string ErrorMessageIfNok);
        void Disconnect();
        bool IsConnected();
        IArticelItem FindItem(string Param1, string Param2);
        ERPResult SendOrder(Project Project, project AdditionalData);
        IArticelItem GetItem(string Number);
        ICollection<string> GetProjectNames();
    }

    //!< Artikel des ERP-Systems
    public interface IArticelItem
    {
        string Number { get; }
        ArticelQuantityType QuantityType { get; }
        bool IsEmpty();
    }

    //!< Mengeneinheit eines Artikels
    public enum ArticelQuantityType
    {
        Piece,
        Length,
        Area,
        Weight
    }
}
