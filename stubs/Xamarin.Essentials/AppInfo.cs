// Stand-in for the Xamarin.Essentials library: AppInfo, read from the app's assembly.
using System.Reflection;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        /// <summary>
        /// The app's package name: the name of the assembly of the running Xamarin.Forms
        /// application, or of the program that was started while no application is loaded.
        /// </summary>
        public static string PackageName => AppAssembly?.GetName().Name ?? string.Empty;

        /// <summary>
        /// The app's version: the informational version of its assembly without build metadata,
        /// else the assembly version.
        /// </summary>
        public static string VersionString
        {
            get
            {
                var assembly = AppAssembly;
                if (assembly == null)
                    return string.Empty;

                string informational = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
                if (!string.IsNullOrEmpty(informational))
                {
                    int metadata = informational.IndexOf('+');
                    return metadata >= 0 ? informational.Substring(0, metadata) : informational;
                }
                return assembly.GetName().Version?.ToString() ?? string.Empty;
            }
        }

        static Assembly AppAssembly => Application.Current?.GetType().Assembly ?? Assembly.GetEntryAssembly();
    }
}
