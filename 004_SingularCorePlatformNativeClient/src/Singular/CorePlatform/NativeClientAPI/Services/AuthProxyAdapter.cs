/*
 * Wraps another instance of the same type, supplied at construction and kept for the object's
 * lifetime.
 */
using System.Net.Http;
using System.Web;

namespace Singular.CorePlatform.NativeClientAPI.Services
{
    public class AuthProxyAdapter
    {
        private readonly AuthProxyAdapter _authProxyAdapter;

        /// <summary>
        /// Stores the given instance as is, with no null check.
        /// </summary>
        public AuthProxyAdapter(AuthProxyAdapter authProxyAdapter)
        {
            _authProxyAdapter = authProxyAdapter;
        }
    }
}
