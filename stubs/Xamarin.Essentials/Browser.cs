// Stand-in for the Xamarin.Essentials library: Browser, which records and prints the pages the device would open.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        static readonly DeviceOutput<Uri> opened = new DeviceOutput<Uri>();

        /// <summary>
        /// Every address the device was asked to open in a browser, oldest first.
        /// </summary>
        public static IReadOnlyList<Uri> Opened => opened.Snapshot();

        public static Task OpenAsync(string uri)
        {
            return OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        }

        /// <summary>
        /// Opens the address in the device's browser: in-app for SystemPreferred, the external
        /// browser app for External.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            if (string.IsNullOrWhiteSpace(uri))
                throw new ArgumentNullException(nameof(uri));

            var address = new Uri(uri);
            string where = launchMode == BrowserLaunchMode.External ? "the external browser" : "the in-app browser";
            opened.Add(address, "the device would open " + address.AbsoluteUri + " in " + where);
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }
}
