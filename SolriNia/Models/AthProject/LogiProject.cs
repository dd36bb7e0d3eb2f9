/*
 * Decides whether this project's source is available by looking up its GUID in a configuration
 * list matched by "*LOGI_PROJECT*". The constructor reads the GUID from the project data file,
 * then runs the first check with FastMode forced on and restores the previous value afterwards.
 * The result is cached and a change notification is raised only when it flips.
 */
using DalreLor;
using System;
using System.Linq;

namespace SolriNia.Models.AthProject
{
    public class LogiProject : Project
    {
        public const string NameOfIsSourceAvailable = "IsSourceAvailable";

        // -----------------------------------------------------------------------------
        #region Kontruktoren
        // -----------------------------------------------------------------------------

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public LogiProject(
            Ename build)
            : base(build, true)
        {
            // The condition reduces to "Id is non-empty and this is a root project"; in any other
            // case _Guid stays null when the lookup runs.
            if (!(Ename.isNullOrEmpty(this.Id) || !_IsRoot))
            {
                var dtaFilePointer = DtaFilePointer.open(DtaType.Project, DtaFilePointer.kRead, this.Id);
                dtaFilePointer.get(_KeyGUID, ref _Guid);
                DtaFilePointer.close(ref dtaFilePointer);
            }
            var fastMode = this.FastMode;
            this.FastMode = true;
            this.UpdateSourceAvailable();
            this.FastMode = fastMode;
        }
        #endregion

        // -----------------------------------------------------------------------------
        #region Properties
        // -----------------------------------------------------------------------------

        public bool IsSourceAvailable { get { return _IsSourceAvailable; } }
        #endregion

        // -----------------------------------------------------------------------------
        #region Update SourceAvailable
        // -----------------------------------------------------------------------------

        private static object[] availableLogiProjects = new object[] { };

        private static readonly DataKey _KeyGUID = new DataKey("GUID");

        private string _Guid;

        private bool _IsSourceAvailable;

        public void UpdateSourceAvailable()
        {
            bool isSourceAvailable;
            // cfgDir fills the static array by reference, so every instance shares and overwrites
            // the same buffer; a false return counts as unavailable.
            if (DalreLor.Main.cfgDir("*LOGI_PROJECT*", ref availableLogiProjects))
            {
                isSourceAvailable = availableLogiProjects.Contains(this._Guid);
            }
            else
            {
                isSourceAvailable = false;
            }

            // The flag starts false, so a first check that also yields false raises no
            // notification.
            if (this._IsSourceAvailable != isSourceAvailable)
            {
                this._IsSourceAvailable = isSourceAvailable;
                this.NotifyPropertyChanged(NameOfIsSourceAvailable);
            }
        }
        #endregion
    }

}
