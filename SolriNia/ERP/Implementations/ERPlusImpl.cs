/*
 * Connects to an installed ERP system through late binding. Init finds the installation via the
 * registry, loads its .NET assembly, starts its server through a ServerManager, and caches the
 * reflected methods, type and property it needs; Connect then calls ConnectERPlus on that server.
 * The calls must come in the order Init, then Connect, after which FindItem can open the article
 * selection and wrap the chosen article number in an ERPItem. Connection state is a single flag,
 * which Disconnect and the finalizer only clear. Failures come back as a false result plus an out
 * message instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

using DalreLor;
using SolriNia.ERP.Implementations.AthERPData;
using SolriNia.ERP.Interfaces;
using SolriNia.Models.AthProject;

namespace SolriNia.ERP.Implementations
{
    internal class ERPlusImpl : IERPSystem
    {
        ~ERPlusImpl()
        {
            if (this.IsConnected())
                this.Disconnect();
        }

        /// <summary>
        /// Returns null with a message when the file is missing or Assembly.LoadFrom throws. On
        /// success the message is empty.
        /// </summary>
        private Assembly LoadAssembly(string aAssemblyName, out string aErrorMessageIfNok)
        {
            // Test: Dateiexistenz
            if (!File.Exists(aAssemblyName))
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_001", "Can't find assembly file");
                return null;
            }

            // Load
            aErrorMessageIfNok = "";
            Assembly lAss = null;
            try
            {
                lAss = Assembly.LoadFrom(aAssemblyName);
            }
            catch (System.Exception lEx)
            {
                aErrorMessageIfNok = lEx.Message;
                return null;
            }

            return lAss;
        }

        public string Id()
        {
            return "TODO: generate unique id";
        }

        // nach Auffinden des Systems (oder Abbruch durch den Benutzer) muss „Init“ ausgeführt werden
        // die Initialisierung kann zum Fehler führen, wenn beispielsweise Dlls nicht gefunden werden
        public bool Init(out string aErrorMessageIfNok)
        {
            _IsConnected = false;
            aErrorMessageIfNok = "";

            // The 64-bit registry view is tried first, then the Wow6432Node view used by 32-bit
            // installations.
            RegistryKey lKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RenveBex\ERPlus");
            if (lKey == null)
                lKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\RenveBex\ERPlus");
            if (lKey == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_002", "Can't find ERPlus installation");
                return false;
            }
            string lAppDirParam = (string)lKey.GetValue("AppDir");
            if (string.IsNullOrEmpty(lAppDirParam))
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_003", "Can't find \"AppDir\" registry parameter for ERPlus");
                return false;
            }

            // AppDir is expected without a trailing separator: an AppDir of X gives
            // X\bin\ERPlusNET.Ath.dll.
            string lAppDir = lAppDirParam + "\\bin\\";
            string lAssemblyName = "ERPlusNET.Ath.dll";

            // Load Erp AssemblyDll
            Assembly lErpAssembly = LoadAssembly(lAppDir + lAssemblyName, out aErrorMessageIfNok);

            // Fall, dass .Net Version 3.5 verwendet wird:
            if (lErpAssembly == null)
            {
                // The fallback assembly's error, if any, is appended on a new line so that both
                // load failures are reported.
                string lErrorMessageIfNoNok;
                lAssemblyName = "ERPlusNET.Ath.3.5.dll";
                lErpAssembly = LoadAssembly(lAppDir + lAssemblyName, out lErrorMessageIfNoNok);
                if (!string.IsNullOrEmpty(lErrorMessageIfNoNok))
                    aErrorMessageIfNok += "\n" + lErrorMessageIfNoNok;
            }

            if (lErpAssembly == null)
            {
                // Keeps the load messages collected above and only falls back to a generic text
                // when none was recorded.
                if (string.IsNullOrEmpty(aErrorMessageIfNok))
                    aErrorMessageIfNok = Main.msgGet("ATH_ERP_004", "Can't load assembly");
                return false;
            }

            // Hole die Typen aus der Dll:
            Type lTServerManager = lErpAssembly.GetType("ERPlusNET.Interfaces.Athena.ServerManager");
            // From here each step needs the one before it. Init returns false at the first missing
            // type, instance, method or property, and fields assigned before the failure keep
            // their values.
            if (lTServerManager == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_005", "Can't get server manager type");
                return false;
            }

            // Hole Objekt-Instanz:
            object o = System.Activator.CreateInstance(lTServerManager);
            if (o == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_006", "Can't create server manager instance");
                return false;
            }

            // Hole das MethodenInfo-Objekt:
            MethodInfo lMInfoStartServer = lTServerManager.GetMethod("StartServer");
            if (lMInfoStartServer == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_007", "Can't get method 'StartServer'");
                return false;
            }

            Type lTServer = lErpAssembly.GetType("ERPlusNET.Interfaces.Athena.IAthenaServer");
            if (lTServer == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_008", "Can't get server interface");
                return false;
            }

            // rufe die Methode für ein bestimmtes Objekt auf:
            object lResult = lMInfoStartServer.Invoke(o, new object[] { });
            if (lResult == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_009", "Can't call method 'StartServer'");
                return false;
            }
            _Server = System.Convert.ChangeType(lResult, lTServer);
            if (_Server == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_010", "Can't get server interface from 'StartServer'");
                return false;
            }

            _MethodConnectERPlus = lTServer.GetMethod("ConnectERPlus");
            if (_MethodConnectERPlus == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_011", "Can't get method 'ConnectERPlus'");
                return false;
            }

            _MShowInsertSingleArticle = lTServer.GetMethod("ShowInsertSingleArticle");
            if (_MShowInsertSingleArticle == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_012", "Can't get method 'ShowInsertSingleArticle'");
                return false;
            }

            // Init also requires ShowImportPieceList to exist on the server interface.
            _MShowImportPieceList = lTServer.GetMethod("ShowImportPieceList");
            if (_MShowImportPieceList == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_013", "Can't get method 'ShowImportPieceList'");
                return false;
            }

            // FindItem converts its server result to this type and reads ArticleNumber through the
            // cached property.
            _TArticel = lErpAssembly.GetType("ERPlusNET.Interfaces.Athena.ArticleExchangeItem");
            if (_TArticel == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_014", "Can't get type 'ArticleExchangeItem'");
                return false;
            }
            _PIArticleNumber = _TArticel.GetProperty("ArticleNumber");
            if (_PIArticleNumber == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_015", "Can't get property info 'ArticleNumber'");
                return false;
            }

            return true;
        }

        // nach Init wird Connect ausgeführt, danach kann das System genutzt werden
        public bool Connect(out string aErrorMessageIfNok)
        {
            _IsConnected = false;
            aErrorMessageIfNok = "";

            // Only these two fields are checked, so Connect needs at least the part of Init that
            // starts the server and resolves ConnectERPlus.
            if (_Server == null || _MethodConnectERPlus == null)
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_016", "Server is not initialized");
                return false;
            }

            try
            {
                object result = _MethodConnectERPlus.Invoke(_Server, new object[] { });
                // Convert.ToBoolean turns a null result into false. Any exception from the
                // reflected call, including one raised inside the server, leads to the connection
                // error message.
                _IsConnected = Convert.ToBoolean(result);
            }
            catch
            {
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_017", "Connection error to ERPlus server");
                _IsConnected = false;
            }

            // A call that returned false without throwing gets the generic can't-connect message
            // instead.
            if (!_IsConnected && string.IsNullOrEmpty(aErrorMessageIfNok))
                aErrorMessageIfNok = Main.msgGet("ATH_ERP_018", "Can't connect to ERPlus system");
            return _IsConnected;
        }
        // nach Connect kann getrennt werden
        public void Disconnect()
        {
            // Only clears the flag and calls nothing on the server.
            _IsConnected = false;
        }

        /// <summary>
        /// Passes both parameters unchanged to ShowInsertSingleArticle. It returns null when not
        /// connected, when the call throws or returns null, or when the article number is missing
        /// or empty; otherwise it wraps the number with this system's Id as source.
        /// </summary>
        public IArticelItem FindItem(string Param1, string Param2)
        {
            if (!this.IsConnected())
                return null;

            // serveraufruf
            if (_MShowInsertSingleArticle == null || _Server == null)
                return null;

            Object result = null;
            try
            {
                result = Convert.ChangeType(_MShowInsertSingleArticle.Invoke(_Server, new Object[] { Param1, Param2 }), _TArticel);
            }
            catch
            {
                result = null;
            }

            // verarbeiten
            if (result == null)
                return null;
            String lArticleNumber = null;
            try
            {
                // Calling ToString on a null property value throws and is caught here, so a
                // missing number ends up null like an empty one.
                lArticleNumber = _PIArticleNumber.GetValue(result, new object[] { }).ToString();
            }
            catch
            {
                lArticleNumber = null;
            }
            if (string.IsNullOrEmpty(lArticleNumber))
                return null;

            return new ERPItem(lArticleNumber, this.Id());
        }

        public bool IsConnected()
        {
            return _IsConnected;
        }

        public ERPResult SendOrder(Project Project, project AdditionalData)
        {
            return new ERPResult() { Status = ResultStatus.Cancel };
        }

        public IArticelItem GetItem(string Number)
        {
            throw new NotSupportedException();
        }

        public ICollection<string> GetProjectNames()
        {
            return new List<string>();
        }

        // Private Data
        private object _Server = null;
        /// <summary>
        /// These members and _Server come from the dynamically loaded assembly and stay null until
        /// Init reaches the step that sets them.
        /// </summary>
        private MethodInfo _MethodConnectERPlus = null;
        private MethodInfo _MShowInsertSingleArticle = null;
        private MethodInfo _MShowImportPieceList = null;
        private bool _IsConnected = false;

        private Type _TArticel = null;
        private PropertyInfo _PIArticleNumber = null;
    }
}
