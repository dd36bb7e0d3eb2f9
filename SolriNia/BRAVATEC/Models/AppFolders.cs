/*
 * Holds the application's folder paths, each read through Main.regRead under an application name
 * and key, and writes changed ones back through Main.regWrite when Save is called. The constructor
 * reads the CPL entries, then the product application name via Main.cfgGet, then the product
 * entries under that name and two entries under "ATH". Callers change paths through SetCplFolders,
 * SetProductFolders or the CplMainPath setter. These edits live only in memory until Save, which
 * goes through every Folder. Each Folder persists only if its value changed.
 */
using System;
using System.IO;

using DalreLor;

namespace SolriNia.BRAVATEC.Models
{
    internal class AppFolders
    {
        public AppFolders()
        {
            _CplMainPath = new Folder("CPL", "Applic");
            _CplDataLocalPath = new Folder("CPL", "DataLocal");
            _CplDataGroupPath = new Folder("CPL", "DataGroup");

            // This must run before the product Folders below are built, because they use
            // _ProductApp as their application name.
            Main.cfgGet("*APPL*", ref _ProductApp);

            _ProductMainPath = new Folder(_ProductApp, "Applic");
            _ProductDataLocalPath = new Folder(_ProductApp, "DataLocal");
            // The ATH entries are read on their own, but the ProductDataLocalPath and
            // ProductDataGroupPath setters give them the same value as their product entries.
            _ProductDataLocalPath_ATH = new Folder("ATH", "DataLocal");
            _ProductDataGroupPath = new Folder(_ProductApp, "DataGroup");
            _ProductDataGroupPath_ATH = new Folder("ATH", "DataGroup");
            _ProductProfilePath = new Folder(_ProductApp, "P_Path");
            _ProductUserPath = new Folder(_ProductApp, "U_Path");
        }

        /// <summary>
        /// The bool each Folder.Save returns is ignored here, so a failed folder does not stop the
        /// rest. It stays marked changed for the next call.
        /// </summary>
        public void Save()
        {
            _CplMainPath.Save();
            _CplDataGroupPath.Save();
            _CplDataLocalPath.Save();
            _ProductMainPath.Save();
            _ProductDataGroupPath.Save();
            _ProductDataGroupPath_ATH.Save();
            _ProductDataLocalPath.Save();
            _ProductDataLocalPath_ATH.Save();
            _ProductProfilePath.Save();
            _ProductUserPath.Save();
        }

        /// <summary>
        /// This is the only way to set the CPL group and local paths, since their setters are
        /// private. Nothing reaches storage until Save.
        /// </summary>
        public void SetCplFolders(string CplMainPath, string CplDataGroupPath, string CplDataLocalPath)
        {
            this.CplMainPath = CplMainPath;
            this.CplDataGroupPath = CplDataGroupPath;
            this.CplDataLocalPath = CplDataLocalPath;
        }

        public void SetProductFolders(string ProductMainPath, string ProductDataGroupPath, string ProductDataLocalPath, string ProductProfilePath, string ProductUserPath)
        {
            this.ProductMainPath = ProductMainPath;
            this.ProductDataGroupPath = ProductDataGroupPath;
            this.ProductDataLocalPath = ProductDataLocalPath;
            this.ProductProfilePath = ProductProfilePath;
            this.ProductUserPath = ProductUserPath;
        }

        public string CplMainPath
        {
            get
            {
                return _CplMainPath.Value;
            }
            set
            {
                _CplMainPath.Value = value;
            }
        }

        public string ProductApp
        {
            get
            {
                return _ProductApp;
            }
        }

        #region Private

        /// <summary>
        /// Wraps one stored path under an application name and key, tracking whether it was edited
        /// since it was loaded or last saved.
        /// </summary>
        private class Folder
        {
            public Folder(string App, string Key)
            {
                _App = App;
                _Key = Key;
                // A null read becomes an empty string, so Value is never null after construction.
                _Value = Main.regRead(_App, _Key) ?? "";
            }

            public string Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    // Assigning the same string leaves _Changed false, so Save skips it. For
                    // example, setting "D:\Work\" when that is already stored writes nothing.
                    if (_Value != value)
                    {
                        _Changed = true;
                        _Value = value;
                    }
                }
            }

            public bool Save()
            {
                // An unchanged folder reports success without touching the disk or storage.
                if (!_Changed)
                    return true;

                try
                {
                    // With the Windows separator, "D:\Work" becomes "D:\Work\" before it is
                    // created and stored.
                    string s = System.IO.Path.DirectorySeparatorChar.ToString();
                    // ensure ending character
                    if (!_Value.EndsWith(s))
                        _Value += s;

                    // Directory.CreateDirectory also creates any missing parent folders and does
                    // nothing if the folder exists.
                    System.IO.Directory.CreateDirectory(_Value);

                    // The value is written only after the directory exists. If either step throws,
                    // _Changed stays true and false is returned, so a later Save tries again.
                    Main.regWrite(_App, _Key, _Value);

                    _Changed = false;

                    return true;
                }
                catch
                {
                    return false;
                }
            }

            private string _App;
            private string _Key;
            private bool _Changed = false;
            private string _Value = "";
        }

        private Folder _CplMainPath;
        private readonly string _ProductApp;
        public string CplDataGroupPath
        {
            get
            {
                return _CplDataGroupPath.Value;
            }
            private set
            {
                _CplDataGroupPath.Value = value;
            }
        }
        public string CplDataLocalPath
        {
            get
            {
                return _CplDataLocalPath.Value;
            }
            private set
            {
                _CplDataLocalPath.Value = value;
            }
        }

        public string ProductMainPath
        {
            get
            {
                return _ProductMainPath.Value;
            }
            private set
            {
                _ProductMainPath.Value = value;
            }
        }

        public string ProductDataGroupPath
        {
            get
            {
                return _ProductDataGroupPath.Value;
            }
            private set
            {
                _ProductDataGroupPath.Value = value;
                // The ATH data group entry is kept equal to the product one, and both are saved.
                _ProductDataGroupPath_ATH.Value = value;
            }
        }

        public string ProductDataLocalPath
        {
            get
            {
                return _ProductDataLocalPath.Value;
            }
            private set
            {
                _ProductDataLocalPath.Value = value;
                // The ATH data local entry mirrors the product data local path in the same way.
                _ProductDataLocalPath_ATH.Value = value;
            }
        }

        public string ProductProfilePath
        {
            get
            {
                return _ProductProfilePath.Value;
            }
            private set
            {
                _ProductProfilePath.Value = value;
            }
        }

        public string ProductUserPath
        {
            get
            {
                return _ProductUserPath.Value;
            }
            private set
            {
                _ProductUserPath.Value = value;
            }
        }

        private Folder _CplDataGroupPath;
        private Folder _CplDataLocalPath;
        private Folder _ProductMainPath;
        private Folder _ProductDataGroupPath;
        private Folder _ProductDataGroupPath_ATH;
        private Folder _ProductDataLocalPath;
        private Folder _ProductDataLocalPath_ATH;
        private Folder _ProductProfilePath;
        private Folder _ProductUserPath;
        #endregion
    }
}
