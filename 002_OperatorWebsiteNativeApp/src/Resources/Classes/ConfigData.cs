using Operator.Website.NativeApp.Resources.Helpers;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Addresses of the servers the app talks to, all under the operator's domain from the loaded
    /// config (Domain.Current), e.g. "https://example.com" gives the core API at
    /// "https://example.com/core/".
    /// </summary>
    public static class ConfigData
    {
        private static string Domain => ConfigHelper.Static.Config.Domain.Current.TrimEnd('/');

        /// <summary>
        /// The core platform API, the base address of CoreClientApiConnector.
        /// </summary>
        public static string BaseUrl => $"{Domain}/core/";

        /// <summary>
        /// Sent as the origin header by both API clients.
        /// </summary>
        public static string BaseOriginUrl => Domain;

        public static string AuthProxyBaseUrl => $"{Domain}/authproxy/";

        /// <summary>
        /// The web site; callers append a path that starts with a slash.
        /// </summary>
        public static string BaseWebUrl => Domain;

        /// <summary>
        /// The configuration feed that LocalData.UpdateConfigurations syncs into SQLite.
        /// </summary>
        public static string ConfigurationUrl => $"{Domain}/configuration";
    }
}
