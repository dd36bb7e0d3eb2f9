/*
 * Chooses one ERP client for the process and caches it. The static constructor probes once through
 * GetClient and records whether any client could be initialised. GetClient tries ERPlus2Impl first
 * and falls back to ERPlusImpl, then keeps whichever Init succeeds in a shared static field that
 * later calls reuse. Create never connects, so its callers must connect.
 */
using SolriNia.ERP.Implementations;
using SolriNia.ERP.Implementations.AthERPData;
using SolriNia.ERP.Interfaces;
using SolriNia.Models.AthProject;
using System;

namespace SolriNia.ERP
{
    public class ERPFactory
    {
        private static readonly bool _IsERPAvailable;
        private static IERPSystem _Client;

        static ERPFactory()
        {
            string ErrorMsg;
            // Fixed when the type initialises: it keeps the probed value even if GetClient later
            // clears _Client after a failed Connect.
            _IsERPAvailable = !(GetClient(out ErrorMsg, false) == null);
        }

        public static bool IsERPAvailable
        {
            get
            {
                return _IsERPAvailable;
            }
        }

        /// <summary>
        /// The form the commands call: the client without a connection; the caller connects.
        /// </summary>
        public static IERPSystem Create(ref string ErrorMsg)
        {
            return GetClient(out ErrorMsg, false);
        }

        public static IERPSystem GetClient(out string ErrorMsg, bool WithConnection)
        {
            ErrorMsg = "";
            if (_Client == null)
            {
                try
                {
                    _Client = new ERPlus2Impl();

                    // If Init fails on the newer client, ERPlusImpl is tried next, and ErrorMsg
                    // then holds the fallback's message.
                    if (!_Client.Init(out ErrorMsg))
                    {
                        _Client = new ERPlusImpl();
                        if (!_Client.Init(out ErrorMsg))
                        {
                            _Client = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorMsg = ex.Message;
                    _Client = null;
                }
            }

            if (_Client != null)
            {
                if (WithConnection)
                {
                    if (!_Client.IsConnected())
                    {
                        if (!_Client.Connect(out ErrorMsg))
                        {
                            // Dropping the cached client makes the next call run Init again from
                            // scratch.
                            _Client = null;
                        }
                    }
                }
            }
            return _Client;
        }
    }
}
