using System.Net.Http;
using System.Threading.Tasks;

namespace Singular.CorePlatform.NativeClientAPI.Connectors
{
    /// <summary>
    /// Typed HttpClient of the auth proxy. The caller builds the whole request (method, path
    /// relative to the client's BaseAddress, body and headers) and reads the answer itself.
    /// </summary>
    public class AuthProxyConnector
    {
        private readonly HttpClient _httpClient;

        public AuthProxyConnector(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Sends the request as given and hands back the answer whatever its HTTP status; only an
        /// unreachable server throws. The caller owns and disposes the answer.
        /// </summary>
        public async Task<HttpResponseMessage> SendRequestToAuthProxyAsync(HttpRequestMessage request)
        {
            return await _httpClient.SendAsync(request).ConfigureAwait(false);
        }
    }
}
