/*
 * Creates one folder picker per application folder, each seeded with the current path from a
 * shared AppFolders instance, and writes the edited paths back only when every picker is valid.
 * Save copies the eight paths into AppFolders in two groups, persists them, then invokes
 * CloseAction with 1; cancel invokes it with 0 without writing anything. Both commands are created
 * on first access and reused afterwards.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DalreLor;
using SolriNia.BRAVATEC.Models;
using SolriNia.BRAVATEC.VMs;

namespace SolriNia.VMs
{
    /// <summary>
    /// Verzeichnisse der Anwendung (AppFolders, Registry): je Ordner ein FolderPickerVM. Speichern
    /// schreibt nur, wenn alle Ordner gueltig sind, und schliesst dann die Ansicht (CloseAction mit
    /// dem Rueckgabewert 1, Abbrechen mit 0).
    /// Profil- und Benutzerordner gibt es nur fuer ein Produkt (*APPL*).
    /// </summary>
    public class AthPathsVM : BaseVM
    {
        /// <summary>
        /// The same AppFolders instance supplies the initial paths in the constructor and receives
        /// the edited ones in Save, so reading and writing go through one object.
        /// </summary>
        private readonly AppFolders _Folders = new AppFolders();
        private ICommand _CmdSave, _CmdCancel;

        public AthPathsVM()
        {
            CplMain = new FolderPickerVM(Main.msgGet("ath_dcl_init_047", "Programm"), _Folders.CplMainPath);
            CplDataGroup = new FolderPickerVM(Main.msgGet("ath_dcl_init_048", "Gruppendaten"), _Folders.CplDataGroupPath);
            CplDataLocal = new FolderPickerVM(Main.msgGet("ath_dcl_init_049", "Lokale Daten"), _Folders.CplDataLocalPath);
            ProductMain = new FolderPickerVM(Main.msgGet("ath_dcl_init_047", "Programm"), _Folders.ProductMainPath);
            ProductDataGroup = new FolderPickerVM(Main.msgGet("ath_dcl_init_048", "Gruppendaten"), _Folders.ProductDataGroupPath);
            ProductDataLocal = new FolderPickerVM(Main.msgGet("ath_dcl_init_049", "Lokale Daten"), _Folders.ProductDataLocalPath);
            ProductProfile = new FolderPickerVM(Main.msgGet("ath_dcl_init_050", "Profil"), _Folders.ProductProfilePath);
            ProductUser = new FolderPickerVM(Main.msgGet("ath_dcl_init_051", "Benutzer"), _Folders.ProductUserPath);
        }

        public FolderPickerVM CplMain { get; }
        public FolderPickerVM CplDataGroup { get; }
        public FolderPickerVM CplDataLocal { get; }
        public FolderPickerVM ProductMain { get; }
        public FolderPickerVM ProductDataGroup { get; }
        public FolderPickerVM ProductDataLocal { get; }
        public FolderPickerVM ProductProfile { get; }
        public FolderPickerVM ProductUser { get; }

        public Action<int> CloseAction { get; set; }

        public Visibility ExtentedFoldersVisibility
        {
            // Collapsed when ProductApp is null or empty; this getter raises no change
            // notification of its own, so the view only sees a new value when it reads the
            // property again.
            get { return string.IsNullOrEmpty(_Folders.ProductApp) ? Visibility.Collapsed : Visibility.Visible; }
        }

        public override bool IsValid()
        {
            // All eight pickers are checked, including those hidden through
            // ExtentedFoldersVisibility, and a single invalid picker makes the whole result false.
            return new[] { CplMain, CplDataGroup, CplDataLocal, ProductMain, ProductDataGroup, ProductDataLocal, ProductProfile, ProductUser }.All(f => f.IsValid());
        }

        //!< alle Ordner gueltig: in die Registry schreiben und schliessen
        public bool Save()
        {
            if (!IsValid())
                return false;
            // The paths must be set on AppFolders before _Folders.Save runs, otherwise the old
            // values would be persisted.
            _Folders.SetCplFolders(CplMain.Path, CplDataGroup.Path, CplDataLocal.Path);
            _Folders.SetProductFolders(ProductMain.Path, ProductDataGroup.Path, ProductDataLocal.Path, ProductProfile.Path, ProductUser.Path);
            _Folders.Save();
            // The view closes only after a successful write; when validation fails, Save returns
            // false and the view stays open.
            CloseAction?.Invoke(1);
            return true;
        }

        public ICommand CmdSave
        {
            // The can-execute check reuses IsValid, so the command is disabled while any folder is
            // invalid, and Save checks again itself.
            get { return _CmdSave ?? (_CmdSave = new RelayCommand(o => Save(), o => IsValid())); }
        }

        public ICommand CmdCancel
        {
            // Nothing is written to AppFolders here, and when CloseAction is unset the command
            // does nothing.
            get { return _CmdCancel ?? (_CmdCancel = new RelayCommand(o => CloseAction?.Invoke(0))); }
        }
    }
}
