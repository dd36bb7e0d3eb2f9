/*
 * Lets this AutoCAD extension load the assemblies it references from a folder named in the
 * registry. The constructor hooks the handler onto the current AppDomain, so it runs whenever the
 * runtime cannot find an assembly. The handler builds a registry key from two environment
 * variables and reads its Applic value, first per-user and then machine-wide. It loads the DLL
 * from that folder only when the requested name matches one of this assembly's references.
 * Initialize creates a Control and its handle, and Terminate does nothing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Autodesk.AutoCAD.Runtime;

namespace NetCommands
{
    public class AthCommandsPlugin : IExtensionApplication
    {
        private static Control syncCtrl;

        /// <summary>
        /// Any instance must be constructed before AutoCAD can call Initialize on it, so the
        /// resolver is registered before that code runs.
        /// </summary>
        public AthCommandsPlugin()
        {
            //handles the MyResolveEventHandler
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
        }
        /// <summary>
        /// Returns null when no folder is configured or the requested name is not one of this
        /// assembly's references, so the runtime then reports its usual load failure.
        /// </summary>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            // get the binaries folder using the registry (<root>\<CPL_BASE_PATH>\CPL\<CPL_CURVER>\Applic)
            string current_cpl_version = System.Environment.GetEnvironmentVariable("CPL_CURVER");
            string cpl_brilanix_platform_path = System.Environment.GetEnvironmentVariable("CPL_BASE_PATH");
            string binFolderDir = (string)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER" + @"\" + cpl_brilanix_platform_path + @"\CPL\" + current_cpl_version, "Applic", string.Empty);

            // Falls back to the local machine value only when the current user value is missing or
            // empty.
            if (string.IsNullOrEmpty(binFolderDir))
            {
                binFolderDir = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE" + @"\" + cpl_brilanix_platform_path + @"\CPL\" + current_cpl_version, "Applic", string.Empty);
            }
            if (string.IsNullOrEmpty(binFolderDir))
            {
                return null;
            }

            // Expands environment variable references such as %NAME% in the stored path before it
            // is turned into a full path.
            string base_path = new DirectoryInfo(System.Environment.ExpandEnvironmentVariables(binFolderDir)).FullName;

            // search for the referenced assemblies

            AssemblyName[] referencedAssemblies = System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies();

            // Keeps only the simple name before the first comma, so version and culture are
            // ignored; a name without a comma is used as it is.
            int argsComma = args.Name.IndexOf(",");
            string argsName = argsComma < 0 ? args.Name : args.Name.Substring(0, argsComma);

            foreach (AssemblyName assemblyName in referencedAssemblies)
            {
                if (assemblyName.FullName.Substring(0, assemblyName.FullName.IndexOf(",")) == argsName)
                {
                    return System.Reflection.Assembly.LoadFrom(base_path + argsName + ".dll");
                }
            }
            return null;
        }
        void IExtensionApplication.Initialize()
        {
            // The control is created on the thread that runs Initialize and kept in a static field
            // for the life of the plugin.
            syncCtrl = new Control();
            syncCtrl.CreateControl();
        }

        void IExtensionApplication.Terminate() 
        {
        }
    }
}
