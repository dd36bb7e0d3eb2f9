/*
 * Answers the ERP interface with fixed results and no outside connection: setup and connection
 * calls succeed with no error text, and item lookups build items locally.
 */
using System.Collections.Generic;

using SolriNia.ERP.Implementations.AthERPData;
using SolriNia.ERP.Interfaces;
using SolriNia.Models.AthProject;

namespace SolriNia.ERP.Implementations
{
    class ERPlusSimulation : IERPSystem
    {
        public string Id()
        {
            return "";
        }

        public bool Init(out string ErrorMessageIfNok)
        {
            ErrorMessageIfNok = "";
            return true;
        }

        public bool Connect(out string ErrorMessageIfNok)
        {
            ErrorMessageIfNok = "";
            return true;
        }

        public void Disconnect()
        { }

        public bool IsConnected()
        {
            return true;
        }

        public IArticelItem FindItem(string Param1, string Param2)
        {
            // Ignores both parameters, so every lookup yields the same item number.
            return new ERPItem("1234567", "");
        }

        public ERPResult SendOrder(Project Project, project AdditionalData)
        {
            // The order is not transmitted, and every caller gets a Cancel status back.
            ERPResult res = new ERPResult
            {
                Status = ResultStatus.Cancel
            };
            return res;
        }

        public IArticelItem GetItem(string Number)
        {
            // Echoes the requested number and tags the item with this system's Id().
            return new ERPItem(Number, Id());
        }

        public ICollection<string> GetProjectNames()
        {
            // A new empty list on each call, so callers see no projects.
            return new List<string>();
        }
    }
}
