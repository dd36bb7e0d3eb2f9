using System;
using SolriNia.BRAVATEC.VMs;

namespace SolriNia.VMs
{
    /// <summary>
    /// View-Model der Hinweislinien-Ansicht (AthLeaderView); die Ansicht schliesst sich ueber
    /// CloseAction.
    /// </summary>
    public class AthLeaderVM : BaseVM
    {
        public Action CloseAction { get; set; }
    }
}
