/*
 * Lets the program load its own referenced assemblies from an installation directory recorded in
 * the registry. initEventHandler subscribes MyResolveEventHandler to the AppDomain's
 * AssemblyResolve event, which the runtime raises only when normal probing fails. The handler
 * builds a registry key from the CPL_BASE_PATH and CPL_CURVER environment variables, reads
 * "Applic" from HKCU and then HKLM, and loads "<directory><name>.dll" when the requested simple
 * name matches one of this assembly's references.
 */
using DalreLor;
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.IO;

namespace SolriNia.Basics
{
    public static class LoadDLL
    {
        /// <summary>
        /// Must run before the first use of a type whose assembly needs this lookup, since only
        /// loads that fail after subscribing reach the handler.
        /// </summary>
        public static void initEventHandler()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
        }

        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {            
            string version = Environment.GetEnvironmentVariable("CPL_CURVER");
            string cpl_base = Environment.GetEnvironmentVariable("CPL_BASE_PATH");                            
            // With CPL_BASE_PATH "Software\X" and CPL_CURVER "5" this gives
            // "HKEY_CURRENT_USER\Software\X\CPL\5".
            String keyHKCU = ("HKEY_CURRENT_USER" + "\\" + cpl_base + "\\CPL\\") + version;
            String keyHKLM = ("HKEY_LOCAL_MACHINE" + "\\" + cpl_base + "\\CPL\\") + version;            
            string applic = (string)Microsoft.Win32.Registry.GetValue(keyHKCU, "Applic", string.Empty);
            // GetValue returns null when the key is absent and the given default (empty) when only
            // the value is missing, so both cases fall through to HKLM.
            if (string.IsNullOrEmpty(applic))
                applic = (string)Microsoft.Win32.Registry.GetValue(keyHKLM, "Applic", string.Empty);
            if (string.IsNullOrEmpty(applic))
                return null;
            string examples = new DirectoryInfo(Environment.ExpandEnvironmentVariables(applic)).FullName;
            Assembly dll = null;
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            AssemblyName[] refs = thisAssembly.GetReferencedAssemblies();
            String path = "";
            int comma = args.Name.IndexOf(",");
            String key = comma < 0 ? args.Name : args.Name.Substring(0, comma);
            foreach (AssemblyName refAssemblyName in refs)
            {
                String val = refAssemblyName.FullName.Substring(0, refAssemblyName.FullName.IndexOf(","));
                if (val == key)
                {
                    // The name is appended directly to the full directory path, with no separator
                    // inserted.
                    path = (examples + key) + ".dll";
                    dll = System.Reflection.Assembly.LoadFrom(path);
                    break;
                }
            }
            // Stays null when the name is not a reference of this assembly, so the runtime reports
            // the load failure as usual.
            return dll;
        }
    }
}
