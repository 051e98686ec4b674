// Stand-in for android.webkit.CookieManager as bound by the Android runtime (Mono.Android): the
// web views' cookie store, kept in memory per host. No page is ever loaded here, so cookies are only
// those set through SetCookie.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Webkit
{
    /// <summary>
    /// Cookies of all web views of the app.
    /// </summary>
    [Register("android/webkit/CookieManager", DoNotGenerateAcw = true)]
    public class CookieManager : Java.Lang.Object
    {
        private static readonly CookieManager instance = new CookieManager();

        private readonly Dictionary<string, Dictionary<string, string>> cookiesByHost = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private CookieManager()
        {
        }

        public static CookieManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Stores a "name=value[; attributes]" cookie for the URL's host.
        /// </summary>
        public virtual void SetCookie(string url, string value)
        {
            string host = HostOf(url);
            if (host == null || string.IsNullOrEmpty(value))
                return;
            string pair = value.Split(';')[0];
            int separator = pair.IndexOf('=');
            if (separator <= 0)
                return;
            lock (cookiesByHost)
            {
                if (!cookiesByHost.TryGetValue(host, out Dictionary<string, string> cookies))
                {
                    cookies = new Dictionary<string, string>();
                    cookiesByHost[host] = cookies;
                }
                cookies[pair.Substring(0, separator).Trim()] = pair.Substring(separator + 1).Trim();
            }
        }

        /// <summary>
        /// The cookies for the URL's host as "name=value; name2=value2", or null when there are none.
        /// </summary>
        public virtual string GetCookie(string url)
        {
            string host = HostOf(url);
            if (host == null)
                return null;
            lock (cookiesByHost)
            {
                if (!cookiesByHost.TryGetValue(host, out Dictionary<string, string> cookies) || cookies.Count == 0)
                    return null;
                return string.Join("; ", cookies.Select(cookie => cookie.Key + "=" + cookie.Value));
            }
        }

        /// <summary>
        /// The store is in memory only, so there is nothing to write out.
        /// </summary>
        public virtual void Flush()
        {
        }

        private static string HostOf(string url)
        {
            if (url != null && System.Uri.TryCreate(url, UriKind.Absolute, out System.Uri uri))
                return uri.Host;
            return null;
        }
    }
}
