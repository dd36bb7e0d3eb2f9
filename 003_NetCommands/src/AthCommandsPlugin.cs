/*
 * Makes this plugin's referenced assemblies load from a folder named in the registry when the
 * runtime cannot find them itself. The constructor hooks an assembly-resolve handler into the
 * current domain. The handler reads the "Applic" value under a key built from the CPL_BASE_PATH
 * and CPL_CURVER environment variables, trying HKEY_CURRENT_USER before HKEY_LOCAL_MACHINE. On
 * initialization the plugin creates a Control and keeps it in a static field.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Microsoft.Win32;



namespace NetCommands
{
    public class AthCommandsPlugin : IExtensionApplication
    {
        private static Control syncCtrl;

        #region AnyCAD wrappe 

        public AthCommandsPlugin()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Subscribing in the constructor puts the handler in place before Initialize runs, and
            // no shown code removes it.
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
        }

        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            string environmentVariable = Environment.GetEnvironmentVariable("CPL_CURVER");
            string environmentVariable2 = Environment.GetEnvironmentVariable("CPL_BASE_PATH");
            string text = (string)Microsoft.Win32.Registry.GetValue(string.Concat(new string[]
            {
                "HKEY_CURRENT_USER\\",
                environmentVariable2,
                "\\CPL\\",
                environmentVariable,
            }), "Applic", string.Empty);
            // An empty or missing user value falls back to the machine-wide value.
            if (string.IsNullOrEmpty(text))
            {
                text = (string)Microsoft.Win32.Registry.GetValue(string.Concat(new string[]
                {
                    "HKEY_LOCAL_MACHINE\\",
                    environmentVariable2,
                    "\\CPL\\",
                    environmentVariable,
                }), "Applic", string.Empty);
            }
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // FullName is joined with no separator, so the stored path must end with a backslash:
            // "C:\App\" with name "Foo" gives "C:\App\Foo.dll".
            string fullName = new DirectoryInfo(Environment.ExpandEnvironmentVariables(text)).FullName;
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            AssemblyName[] referencedAssemblies = executingAssembly.GetReferencedAssemblies();
            // Only the simple name before the first comma is compared, so version, culture and key
            // are ignored; a name with no comma is used as it is.
            int num = args.Name.IndexOf(",");
            string text2 = num < 0 ? args.Name : args.Name.Substring(0, num);
            // Only names this assembly references are redirected; any other request returns null,
            // so the load goes on failing as it would have.
            foreach (AssemblyName assemblyName in referencedAssemblies)
            {
                string text3 = assemblyName.FullName.Substring(0, assemblyName.FullName.IndexOf(","));
                if (text3 == text2)
                {
                    string text4 = fullName + text2 + ".dll";
                    // A missing file makes LoadFrom throw out of the handler.
                    Assembly assembly = Assembly.LoadFrom(text4);
                    return assembly;
                }
            }
            return null;
        }

        #endregion AnyCAD wrappe 



        #region IExtensionApplication 

        // Creates the synchronization control 
        void IExtensionApplication.Initialize()
        {
            // A second Initialize would replace the control held in the static field.
            syncCtrl = new Control();
            syncCtrl.CreateControl();
        }

        // No work to be done on termination 
        void IExtensionApplication.Terminate()
        {
        }

        #endregion IExtensionApplication 
    }
}
