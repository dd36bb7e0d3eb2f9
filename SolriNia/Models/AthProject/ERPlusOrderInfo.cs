using DalreLor;
using System;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// Informationen zur ERPlus-Bestellung
    /// </summary>
    public class ERPlusOrderInfo
    {
        /// <summary>
        /// Datum der Bestellung
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Bestell-ID im ERPlus
        /// </summary>
        public string OrderID { get; set; }
    }
}
