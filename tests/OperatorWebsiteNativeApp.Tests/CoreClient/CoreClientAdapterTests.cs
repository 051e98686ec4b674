/*
 * Checks the core client adapter and its connector against a real HTTP listener on a loopback
 * port, with no app involved. Each test starts a LoopbackServer whose handler records the request
 * and returns a fixed status, content type and body. The connector is built from CreateClient,
 * which sets the /core/ base address and an origin header. The tests then check the request as it
 * went out (method, path, JSON fields, headers) and how the answer or a failure comes back to the
 * caller.
 */
using Newtonsoft.Json.Linq;
using Singular.CorePlatform.NativeClientAPI.Connectors;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Singular.CorePlatform.NativeClientAPI.Services;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.CoreClient
{
    public class CoreClientAdapterTests
    {
        [Fact]
        public async Task LoginIsPostedAsJsonAndTheFailingAnswerComesBackTyped()
        {
            // The handler writes these on the server's task; the assertions read them only after
            // the awaited call has returned its response.
            string method = null, path = null, contentType = null, origin = null, body = null;
            using (var server = new LoopbackServer(request =>
            {
                method = request.HttpMethod;
                path = request.Url.AbsolutePath;
                contentType = request.ContentType;
                origin = request.Headers["origin"];
                body = request.Body;
                // A failing login answer: code 113 in the status, the error code and the password
                // field error, with IsLoggedOn false.
                return (200, "application/json",
                    "{\"StatusCode\":113,\"ErrorCode\":113,\"IsLoggedOn\":false,\"fieldErrorList\":[{\"password\":113}]}");
            }))
            {
                var adapter = new CoreClientAdapter(new CoreClientApiConnector(server.CreateClient()));

                var response = await adapter.LoginAsync(new LoginRequest
                {
                    UserIdentifier = "bob",
                    Password = "wrong",
                    OtpDeliveryChannel = OtpChannel.TelephoneSms
                });

                Assert.Equal("POST", method);
                Assert.Equal("/core/", path);
                Assert.StartsWith("application/json", contentType);
                // The origin value comes from the default header that CreateClient adds.
                Assert.Equal("http://app.test", origin);
                var sent = JObject.Parse(body);
                Assert.Equal("login", (string)sent["req"]);
                Assert.Equal("bob", (string)sent["userIdentifier"]);
                Assert.Equal("wrong", (string)sent["password"]);
                // The delivery channel goes out as a number: TelephoneSms is sent as 2.
                Assert.Equal(2, (int)sent["otpDeliveryChannel"]);

                Assert.Equal(StatusCode.InvalidUserPassword, response.StatusCode);
                Assert.Equal(StatusCode._113_AUTHENTIFICATION_FAILED, response.ErrorCode);
                Assert.False(response.IsLoggedOn);
                // Assert.Single requires exactly one field-error entry, and its password value is
                // mapped back to the same enum as the status code.
                Assert.Equal(StatusCode.InvalidUserPassword, Assert.Single(response.FieldErrors)["password"]);
            }
        }

        [Fact]
        public async Task TelephoneCheckIsSentAsATelephoneCheck()
        {
            string body = null;
            using (var server = new LoopbackServer(request =>
            {
                body = request.Body;
                return (200, "application/json", "{\"StatusCode\":0}");
            }))
            {
                var adapter = new CoreClientAdapter(new CoreClientApiConnector(server.CreateClient()));

                await adapter.CheckTelephoneAsync(new CheckTelephoneRequest { TelephoneNumber = 33612345678 });

                var sent = JObject.Parse(body);
                Assert.Equal("checkTelephone", (string)sent["req"]);
                // Unlike the login fields, this property goes out in Pascal case, as
                // TelephoneNumber.
                Assert.Equal(33612345678, (long)sent["TelephoneNumber"]);
            }
        }

        [Fact]
        public async Task NonSuccessHttpStatusIsThrownWithItsStatus()
        {
            using (var server = new LoopbackServer(request => (502, "text/html", "<html>Bad gateway</html>")))
            {
                var connector = new CoreClientApiConnector(server.CreateClient());

                // A 502 answer with an HTML body must end in HttpRequestException, not a parse of
                // the body.
                var exception = await Assert.ThrowsAsync<HttpRequestException>(() =>
                    connector.SendRequestToCoreApiAsync<GetUserInfoRequest, GetUserInfoResponse>(new GetUserInfoRequest { UserId = 7 }, null));

                // The exception carries the HTTP status, so callers can tell a bad gateway from
                // other failures.
                Assert.Equal(HttpStatusCode.BadGateway, exception.StatusCode);
            }
        }

        [Fact]
        public async Task UnreachableServerIsThrown()
        {
            // A port that was free a moment ago has nothing listening on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped right away, so the port number is known but nothing is
            // listening on it.
            listener.Stop();

            var client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/core/") };
            var adapter = new CoreClientAdapter(new CoreClientApiConnector(client));

            await Assert.ThrowsAsync<HttpRequestException>(() => adapter.GetUserInfoAsync(new GetUserInfoRequest { UserId = 7 }));
        }

        /// <summary>
        /// HTTP server on a free loopback port that answers every request with the handler's
        /// status, content type and body until disposed.
        /// </summary>
        private sealed class LoopbackServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();

            /// <summary>
            /// Called once per request, with the request already read, and returns the status,
            /// content type and body of the answer.
            /// </summary>
            private readonly Func<ReceivedRequest, (int Status, string ContentType, string Body)> _handler;

            public LoopbackServer(Func<ReceivedRequest, (int Status, string ContentType, string Body)> handler)
            {
                _handler = handler;
                // Takes a free port by binding port 0, then releases it so HttpListener can use
                // that port number.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
                _listener.Start();
                // The serve loop runs in the background for the server's lifetime; nothing awaits
                // it.
                _ = Task.Run(ServeAsync);
            }

            public int Port { get; }

            public HttpClient CreateClient()
            {
                var client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{Port}/core/") };
                client.DefaultRequestHeaders.Add("origin", "http://app.test");
                return client;
            }

            private async Task ServeAsync()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        // GetContextAsync throws once Dispose closes the listener, and returning
                        // here ends the loop.
                        context = await _listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    string body;
                    // The body is read in full first, so the handler gets it as a string.
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = await reader.ReadToEndAsync();

                    var answer = _handler(new ReceivedRequest(context.Request, body));
                    var bytes = Encoding.UTF8.GetBytes(answer.Body);
                    context.Response.StatusCode = answer.Status;
                    context.Response.ContentType = answer.ContentType;
                    // The content length is set before the body is written, so the client knows
                    // where the response ends.
                    context.Response.ContentLength64 = bytes.Length;
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                // Closing the listener ends ServeAsync through the exception in GetContextAsync.
                _listener.Close();
            }
        }

        /// <summary>
        /// Copies the request values the handler needs, together with the body already read, so the
        /// handler never touches the request stream.
        /// </summary>
        private sealed class ReceivedRequest
        {
            public ReceivedRequest(HttpListenerRequest request, string body)
            {
                HttpMethod = request.HttpMethod;
                Url = request.Url;
                ContentType = request.ContentType;
                Headers = request.Headers;
                Body = body;
            }

            public string HttpMethod { get; }

            public Uri Url { get; }

            public string ContentType { get; }

            public System.Collections.Specialized.NameValueCollection Headers { get; }

            public string Body { get; }
        }
    }
}
