/*
 * Mirrors a project object of an externally loaded type through reflection. Initialize must run
 * first: it caches the PropertyInfo objects for ProjectName, ProjectNumber and Completed in static
 * fields shared by every caller. Create then copies those three values from an instance of exactly
 * that type into a new ProjectItem, and the remaining properties keep their defaults.
 */
using System;

namespace SolriNia.ERP.Implementations
{
    internal class ProjectItem
    {
        public static bool IsInitialized { get { return _IsInitialized; } }

        public string ProjectNumber { get; set; }
        public string ProjectName { get; set; }
        public int ProjectType { get; set; }
        public string ClientMatchcode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Technician { get; set; }
        public string ProjectLeader { get; set; }
        public bool Completed { get; set; }

        protected ProjectItem()
        {
        }

        static Type _OriginalType = null;
        static System.Reflection.PropertyInfo _ProjectNameProp = null;
        static System.Reflection.PropertyInfo _ProjectNumberProp = null;
        static System.Reflection.PropertyInfo _CompletedProp = null;
        static bool _IsInitialized = false;

        /// <summary>
        /// True only when the type and all three properties were found.
        /// </summary>
        static private bool ArePropertyInfosInitialized()
        {
            return
                _OriginalType != null &&
                _ProjectNameProp != null &&
                _ProjectNumberProp != null &&
                _CompletedProp != null;
        }

        static private void ResetPropertyInfos()
        {
            _ProjectNameProp = null;
            _ProjectNumberProp = null;
            _CompletedProp = null;
            _OriginalType = null;
        }

        static private void ReadPropertyInfos(Type t)
        {
            _OriginalType = t;
            _ProjectNameProp = t.GetProperty("ProjectName");
            _ProjectNumberProp = t.GetProperty("ProjectNumber");
            _CompletedProp = t.GetProperty("Completed");
        }

        /// <summary>
        /// A null type or any missing property leaves IsInitialized false and resets every cached
        /// member to null. A failed call therefore also discards an earlier successful
        /// initialization.
        /// </summary>
        static public bool Initialize(Type t, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (t != null)
            {
                ReadPropertyInfos(t);
                if (!ArePropertyInfosInitialized())
                {
                    errorMsg = "Can't get Properties of type ProjectItem";
                    _IsInitialized = false;
                }
                else
                {
                    _IsInitialized = true;
                }
            }
            else
            {
                errorMsg = "Can't get ProjectItem type";
                _IsInitialized = false;
            }

            if (!IsInitialized)
                ResetPropertyInfos();

            return ProjectItem.IsInitialized;
        }

        static public ProjectItem Create(object source)
        {
            if (!IsInitialized)
                return null;

            // The exact type is required, so an instance of a derived type returns null.
            if (source.GetType() != _OriginalType)
                return null;

            ProjectItem result = null;
            try
            {
                // A null name or number becomes an empty string. If Completed is null or not a
                // bool, the cast throws, the exception is swallowed and Create returns null.
                result = new ProjectItem()
                {
                    ProjectNumber = _ProjectNumberProp.GetValue(source) as string ?? string.Empty,
                    ProjectName = _ProjectNameProp.GetValue(source) as string ?? string.Empty,
                    Completed = (bool)_CompletedProp.GetValue(source),
                };
            }
            catch { }

            return result;
        }

    }
}
