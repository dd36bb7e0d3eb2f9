/*
 * View model for one named folder entry. Every Path assignment reruns validation, which classifies
 * the path as PathIsValid, PathDoesNotExist or PathIsInvalid. It also notifies Path together with
 * ExistingPath and IsPathModified, both of which are computed from it. The path passed to the
 * constructor is kept as the baseline that IsPathModified compares against.
 */
using System.IO;
using System.Linq;
using DalreLor;

namespace SolriNia.BRAVATEC.VMs {
    public class FolderPickerVM : BaseVM {

        string m_UnmodifiedPath;
        string m_Name;
        string m_Path;
        Errors m_ValidationCode;

        public FolderPickerVM( string Name, string Path ) {
            // The baseline is stored before Path is set, so the first round of notifications
            // already compares against it and reports the path as unmodified.
            m_UnmodifiedPath = Path;
            this.Name = Name;
            this.Path = Path;
        }

        public string Name {
            get {
                return m_Name;
            }

            set {
                m_Name = value;
                NotifyPropertyChanged( "Name" );
            }
        }

        public string Path {
            get {
                return m_Path;
            }

            set {
                m_Path = value;
                Validate();
                NotifyPropertyChanged( "Path" );
                NotifyPropertyChanged( "ExistingPath" );
                NotifyPropertyChanged( "IsPathModified" );
            }
        }

        public string ExistingPath {
            get {
                // A missing folder yields an empty string rather than the typed path, so bindings
                // to ExistingPath show a blank.
                if( IsPathExistent() )
                    return Path;
                else
                    return "";
            }
        }

        private bool IsPathExistent() {
            return Directory.Exists( Path );
        }

        private void Validate() {
            // The syntax check comes first. When the combined test fails, syntax is checked again
            // to tell a well-formed but absent folder apart from a malformed path.
            var isPathValid = IsPathSyntaxValid() && IsPathExistent();
            if( isPathValid ) {
                ValidationCode = Errors.PathIsValid;
            } else {
                if( IsPathSyntaxValid() ) {
                    ValidationCode = Errors.PathDoesNotExist;
                } else {
                    ValidationCode = Errors.PathIsInvalid;
                }
            }
        }

        private bool IsPathSyntaxValid() {
            var invalidPathChars = System.IO.Path.GetInvalidPathChars();
            foreach( var invalidPathChar in invalidPathChars ) {
                // A null Path throws here, before the try block below is reached.
                if( Path.Contains( invalidPathChar ) )
                    return false;
            }

            try {
                // Only rooted paths pass: "C:\temp" is accepted, while a relative path such as
                // "docs\a" is rejected. Any exception from IsPathRooted is treated as an invalid
                // path.
                return System.IO.Path.IsPathRooted( Path );
            } catch {
                return false;
            }
        }

        public Errors ValidationCode {
            get {
                return m_ValidationCode;
            }

            set {
                m_ValidationCode = value;
                NotifyPropertyChanged( "ValidationCode" );
            }
        }

        public bool IsPathModified {
            get {
                return m_UnmodifiedPath != Path;
            }
        }

        public override bool IsValid() {
            // Any ValidationCode other than the Errors member with value zero counts as valid.
            if( ValidationCode != default( Errors ) ) {
                return true;
            } else {
                return false;
            }
        }
    }
}
