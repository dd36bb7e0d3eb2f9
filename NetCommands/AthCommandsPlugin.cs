/*
 * Registers an AutoCAD extension whose constructor hooks assembly resolution before Initialize
 * runs. The resolver reads an install directory from the registry, under a key path built from two
 * environment variables. From that directory it loads any failed assembly that this assembly
 * itself references. Initialize builds a WinForms control and then calls Module1.acedDefunAll.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using System.Windows.Forms;

[assembly: ExtensionApplication(typeof(NetCommands.AthCommandsPlugin))]

namespace NetCommands
{
    public class AthCommandsPlugin : IExtensionApplication
    {
        private static System.Windows.Forms.Control syncCtrl;

        public AthCommandsPlugin() 
		{

            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);

		}

        static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            string runver   = @Environment.GetEnvironmentVariable("BRAVATEC_CURVER");
            string basedir  = @Environment.GetEnvironmentVariable("BRAVATEC_BASE_PATH");
            // The per-user value wins; the machine-wide key is read only if the user value is
            // missing or empty.
            string acpreg = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\" + basedir + @"\CPL\" + runver, "Applic", String.Empty);
            if (String.IsNullOrEmpty(acpreg))
            {
                acpreg = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + basedir + @"\CPL\" + runver, "Applic", String.Empty);
            }
            if (String.IsNullOrEmpty(acpreg))
            {
                return null;
            }
            // The file name is appended directly to this path, so the stored path must end in a
            // separator.
            string Locn_BRAVATEC_Dir = new DirectoryInfo(Environment.ExpandEnvironmentVariables(acpreg)).FullName;
            AssemblyName[] AsyRefs = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
            int comma = args.Name.IndexOf(",");
            string basename = comma < 0 ? args.Name : args.Name.Substring(0, comma);
            foreach (AssemblyName oasyrefname in AsyRefs)
            {
                // Names this assembly does not reference fall through to null.
                if (oasyrefname.FullName.Substring(0, oasyrefname.FullName.IndexOf(",")) == basename)
                {
                    return System.Reflection.Assembly.LoadFrom(Locn_BRAVATEC_Dir + basename + ".dll");
                }
            }
            return null;
        }

        void IExtensionApplication.Initialize()
        {
            syncCtrl = new System.Windows.Forms.Control();
            // Forces the window handle to exist on the thread running Initialize.
            syncCtrl.CreateControl();
            Module1.acedDefunAll();
        }

        void IExtensionApplication.Terminate()
        {

        }
    }
}
