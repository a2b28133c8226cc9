/*
 * Starts the WinForms application: it installs an assembly resolver, applies the standard visual
 * style settings, loads Settings and runs FormStart until that form closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Text.Json.Nodes;
using Microsoft.Win32;

namespace Dallatix.AppBlaster
{
    static class Program
    {
        /// <summary>
        /// Resource assembly requests get null, and an assembly already loaded under the same full
        /// name is reused. Anything else is loaded from the simple name plus .dll under Tools\Bin,
        /// a path relative to the current directory; for example "Foo, Culture=neutral" loads
        /// Tools\Bin\Foo.dll. Any load failure returns null.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains(".resources"))
            {
                return null;
            }

            Assembly existing = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == args.Name);
            if (existing != default(Assembly))
            {
                return existing;
            }

            string assemblyFileName = args.Name.Split(new char[] {','})[0] + ".dll";
            string assemblyPath = Path.Combine(@".\Tools\Bin", assemblyFileName);

            try
            {
                return Assembly.LoadFrom(assemblyPath);
            }
            catch (Exception)
            {
                return null;  // just fail
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before anything else runs, so that later failed loads can fall back to
            // it.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            Application.EnableVisualStyles(); 
            Application.SetCompatibleTextRenderingDefault(false);
            Settings.Load();
            Application.Run(new FormStart());
        }
    }
}
