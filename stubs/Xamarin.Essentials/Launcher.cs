// Stand-in for the Xamarin.Essentials library: Launcher, which opens an address only when an app of the stand-in device handles its scheme.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        static readonly object locker = new object();
        static readonly DeviceOutput<Uri> opened = new DeviceOutput<Uri>();
        static HashSet<string> installedSchemes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "http", "https" };

        /// <summary>
        /// URI schemes that some app on the stand-in device handles. By default only a browser is
        /// installed (http, https); a test or the run can add schemes such as "twitter".
        /// </summary>
        public static ICollection<string> InstalledSchemes
        {
            get
            {
                lock (locker)
                {
                    return new List<string>(installedSchemes);
                }
            }
            set
            {
                lock (locker)
                {
                    installedSchemes = new HashSet<string>(value ?? new string[0], StringComparer.OrdinalIgnoreCase);
                }
            }
        }

        /// <summary>
        /// Every address the device opened through an app, oldest first.
        /// </summary>
        public static IReadOnlyList<Uri> Opened => opened.Snapshot();

        /// <summary>
        /// Opens the address in the app that handles its scheme and returns true; returns false
        /// when no app on the device handles it.
        /// </summary>
        public static Task<bool> TryOpenAsync(Uri uri)
        {
            if (uri == null)
                throw new ArgumentNullException(nameof(uri));

            bool handled;
            lock (locker)
            {
                handled = installedSchemes.Contains(uri.Scheme);
            }

            if (!handled)
            {
                Console.WriteLine("no app on the device handles " + uri.OriginalString);
                return Task.FromResult(false);
            }

            opened.Add(uri, "the device would open " + uri.OriginalString + " in the app for " + uri.Scheme);
            return Task.FromResult(true);
        }
    }
}
