// Replacement for the operator's servers: builds the one program that answers for the core platform
// API (/core/), the auth proxy (/authproxy/), the SolmeDex site and services (/solmedex/), the
// configuration feed (/configuration) and the outbox (/outbox).
using System;
using System.IO;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Singular.CorePlatform.NativeClientAPI.Models.API.Common;

namespace CoreApi
{
    /// <summary>
    /// Start: <c>dotnet run --project stubs/CoreApi -- --urls http://127.0.0.1:5080</c>. Tests call
    /// Build with "--urls http://127.0.0.1:0", StartAsync, and read the bound address from Urls.
    /// </summary>
    public static class CoreApiServer
    {
        /// <summary>
        /// Answers in the core API's wire format: Newtonsoft with the DataMember names, enums as
        /// numbers, members that are null left out.
        /// </summary>
        public static readonly JsonSerializerSettings WireSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore
        };

        /// <summary>
        /// Builds the app with its state seeded from the data file: the one given, else the
        /// "DataFile" setting (e.g. --DataFile path), else data.json beside the program. The state
        /// is registered as the CoreApiState service.
        /// </summary>
        public static WebApplication Build(string[] args, string dataFile = null)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args ?? Array.Empty<string>(),
                ContentRootPath = AppContext.BaseDirectory
            });
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);

            dataFile ??= builder.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
            var state = CoreApiState.Load(dataFile);
            builder.Services.AddSingleton(state);

            var app = builder.Build();
            var handlers = new CoreApiHandlers(state);

            app.MapPost("/core", async (HttpContext context) =>
            {
                string body;
                using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
                    body = await reader.ReadToEndAsync();

                string req;
                try
                {
                    req = (string)JObject.Parse(body)[CoreApiWireFormat.RequestTypeMember];
                }
                catch (JsonException)
                {
                    return Results.BadRequest(new { error = "The body is not a JSON object." });
                }

                var response = handlers.Handle(req, body, context.Connection.RemoteIpAddress?.ToString(), BaseUrl(context.Request));
                if (response == null)
                    return Results.BadRequest(new { error = $"Unknown request \"{req}\"." });
                return Results.Content(JsonConvert.SerializeObject(response, WireSettings), "application/json; charset=utf-8");
            });

            app.MapGet("/outbox", () =>
            {
                lock (state.Sync)
                    return Results.Content(JsonConvert.SerializeObject(state.Outbox), "application/json; charset=utf-8");
            });

            WebEndpoints.Map(app, state);
            return app;
        }

        /// <summary>
        /// Scheme and host the caller used, e.g. "http://127.0.0.1:5080".
        /// </summary>
        public static string BaseUrl(HttpRequest request)
        {
            return $"{request.Scheme}://{request.Host}";
        }
    }
}
