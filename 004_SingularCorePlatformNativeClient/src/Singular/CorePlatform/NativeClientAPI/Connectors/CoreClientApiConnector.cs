using Newtonsoft.Json;
using Singular.CorePlatform.NativeClientAPI.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models.API.Common;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Singular.CorePlatform.NativeClientAPI.Connectors
{
    /// <summary>
    /// Typed HttpClient of the core platform API. Wire format, for this client and any server
    /// answering it:
    /// <list type="bullet">
    /// <item>Every call is one HTTP POST to the client's BaseAddress itself (no path is added), with
    /// header Content-Type "application/json; charset=utf-8" and the headers set on the client
    /// (e.g. origin).</item>
    /// <item>The body is the request serialized by Newtonsoft.Json under its DataMember names; the
    /// member "req" names the call (e.g. {"req":"login","userIdentifier":"bob","password":"...",
    /// "otpDeliveryChannel":2}). Enums go as numbers, dates as ISO 8601 strings.</item>
    /// <item>The answer is HTTP 200 with a JSON object read into the response type under its
    /// DataMember names: "StatusCode" holds the StatusCode number (10 for success),
    /// "fieldErrorList" an optional array of objects mapping a field name to a StatusCode number
    /// (e.g. [{"password":113}]), next to the members of the response type.</item>
    /// </list>
    /// Refusals are answered with HTTP 200 and a refusing StatusCode. Anything else is thrown to the
    /// caller: an unreachable server (HttpRequestException or a timeout's
    /// TaskCanceledException), an HTTP status outside 2xx (HttpRequestException carrying that
    /// status) and a body that is not JSON (JsonException).
    /// </summary>
    public class CoreClientApiConnector
    {
        private readonly HttpClient _httpClient;

        private readonly CoreClientLogger _logger;

        /// <summary>
        /// The HttpClient comes configured from the service collection: BaseAddress, default
        /// headers and message handlers. The logger is optional.
        /// </summary>
        public CoreClientApiConnector(HttpClient httpClient, CoreClientLogger logger = null)
        {
            _httpClient = httpClient;
            _logger = logger;
        }

        /// <summary>
        /// Posts the request as JSON to the base address and reads the JSON answer into
        /// TResponse, status code and field errors included. The extra headers, when not null,
        /// are added to this request only.
        /// </summary>
        public async Task<TResponse> SendRequestToCoreApiAsync<TRequest, TResponse>(TRequest request, IDictionary<string, string> additionalHeaders)
            where TResponse : CoreClientResponse
        {
            var requestType = typeof(TRequest).Name;
            try
            {
                _logger?.LogRequest(requestType);

                // A null URI makes HttpClient send to its BaseAddress.
                using (var message = new HttpRequestMessage(HttpMethod.Post, (Uri)null))
                {
                    message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, CoreApiWireFormat.ContentType);
                    if (additionalHeaders != null)
                    {
                        foreach (var header in additionalHeaders)
                            message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }

                    using (var response = await _httpClient.SendAsync(message).ConfigureAwait(false))
                    {
                        var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new HttpRequestException($"Core API answered {requestType} with HTTP {(int)response.StatusCode} {response.ReasonPhrase}.",
                                null, response.StatusCode);
                        }

                        var result = JsonConvert.DeserializeObject<TResponse>(body);
                        _logger?.LogResponse(requestType, response.StatusCode, result?.StatusCode);
                        return result;
                    }
                }
            }
            catch (Exception exception)
            {
                _logger?.LogError(requestType, exception);
                throw;
            }
        }
    }
}
