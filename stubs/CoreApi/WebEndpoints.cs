// Replacement for the operator's servers: the SolmeDex site and web services (geo-blocking, balance,
// player message, logout, web login, placeholder pages), the configuration feed and the auth proxy
// with the identity verification page it links to.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;

namespace CoreApi
{
    public static class WebEndpoints
    {
        private const string JsonType = "application/json; charset=utf-8";

        public static void Map(WebApplication app, CoreApiState state)
        {
            #region Configuration feed

            app.MapGet("/configuration", () => Results.Content(state.Configuration.ToString(Formatting.None), JsonType));

            #endregion

            #region SolmeDex web services

            // Geo-blocking from the caller's address: loopback (while allowed) and listed addresses.
            app.MapGet("/solmedex/api/geoblocking", (HttpContext context) =>
                Json(new JObject { ["authorized"] = state.IsAuthorizedAddress(context.Connection.RemoteIpAddress) }));

            // The user of the bearer token: balance in minor units of the preferred currency.
            app.MapGet("/solmedex/api/balance", (HttpContext context) =>
            {
                lock (state.Sync)
                {
                    var account = state.FindBySportToken(BearerToken(context.Request));
                    if (account == null)
                        return Results.Unauthorized();
                    var amount = account.Balances.FirstOrDefault(b => b.CurrencyId == account.PreferredCurrencyId)?.Amount ?? 0;
                    return Json(new JObject
                    {
                        ["id"] = account.UserId,
                        ["active"] = !account.Excluded && !account.Suspended,
                        ["coreId"] = account.UserId,
                        ["username"] = account.UserName,
                        ["currency"] = account.PreferredCurrencyId,
                        ["balance"] = (long)Math.Round(amount * 100),
                        ["balanceCurrency"] = amount
                    });
                }
            });

            // Message for the user of the bearer token and whether the user may bet.
            app.MapGet("/solmedex/api/playermessage", (HttpContext context) =>
            {
                lock (state.Sync)
                {
                    var account = state.FindBySportToken(BearerToken(context.Request));
                    if (account == null)
                        return Results.Unauthorized();
                    var message = account.PlayerMessage ?? "";
                    if (account.Excluded)
                        message = "Your account is self-excluded: betting is not allowed.";
                    else if (account.Suspended)
                        message = "Your account is suspended: betting is not allowed.";
                    return Json(new JObject
                    {
                        ["message"] = message,
                        ["permissions"] = new JObject { ["bet"] = new JObject { ["allowed"] = !account.Excluded && !account.Suspended } }
                    });
                }
            });

            // With a bearer token: logout, which ends the session of its user and every token of
            // that session. Without: the site's base page.
            app.MapGet("/solmedex", (HttpContext context) =>
            {
                var token = BearerToken(context.Request);
                if (token == null)
                    return Page("SolmeDex", "<p><a href=\"/solmedex/login\">Sign in</a></p>");
                lock (state.Sync)
                {
                    var account = state.FindBySportToken(token);
                    if (account == null)
                        return Results.Unauthorized();
                    state.EndSession(account.UserId);
                }
                return Page("Signed out", "<p>You are signed out.</p>");
            });

            #endregion

            #region SolmeDex web login

            app.MapGet("/solmedex/login", () => LoginPage(null, null));

            // Username and password; with codes on for the account, a second step with the code sent
            // by SMS. Signed in: a session opens and cookie "usertoken" holds a sport auth token.
            app.MapPost("/solmedex/login", async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                string username = form["username"], password = form["password"], code = form["code"];
                lock (state.Sync)
                {
                    var account = state.FindByIdentifier(username);
                    if (!string.IsNullOrEmpty(code))
                    {
                        if (account == null || state.UseCode(account.UserId, code, c => c.Purpose == CoreApiState.PurposeWebLogin) == null)
                            return LoginPage(username, "The code is wrong or has expired.");
                    }
                    else
                    {
                        if (account == null || account.Password != password)
                            return LoginPage(null, "Wrong username or password.", StatusCodes.Status401Unauthorized);
                        if (account.OtpOn)
                        {
                            var channel = account.Tel != null ? (int)OtpChannel.TelephoneSms : (int)OtpChannel.Email;
                            state.IssueCode(account, CoreApiState.PurposeWebLogin, channel, CoreApiState.DestinationOf(account, channel), state.OtpLength);
                            return LoginPage(account.UserName, null);
                        }
                    }

                    var session = state.OpenSession(account, context.Connection.RemoteIpAddress?.ToString());
                    var token = state.IssueSportToken(session);
                    context.Response.Cookies.Append("usertoken", token.ToString(), new CookieOptions
                    {
                        Path = "/solmedex/",
                        Expires = session.ExpirationDate,
                        SameSite = SameSiteMode.Lax
                    });
                    return Page("Signed in", $"<p>Signed in as {Html(account.UserName)}.</p>");
                }
            });

            // The link sent by e-mail: confirms the address it was sent to.
            app.MapGet("/solmedex/verify-email", (HttpContext context) =>
            {
                lock (state.Sync)
                {
                    uint.TryParse(context.Request.Query["user"], out var userId);
                    var account = state.FindById(userId);
                    var code = account == null ? null : state.UseCode(userId, context.Request.Query["code"],
                        c => c.Purpose == CoreApiState.PurposeEmailVerification && c.Destination == account.Email);
                    if (code == null)
                        return Page("E-mail verification", "<p>This link is wrong or has expired.</p>", StatusCodes.Status400BadRequest);
                    account.EmailVerified = true;
                    return Page("E-mail verification", $"<p>The address {Html(account.Email)} is confirmed.</p>");
                }
            });

            // Every other page of the site (deposit, withdraw, faq, limits, sign-up ...) is a placeholder.
            app.MapGet("/solmedex/{**path}", (string path) =>
            {
                var name = path.TrimEnd('/').Split('/').Last().Replace('-', ' ');
                var title = name.Length == 0 ? "SolmeDex" : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(name);
                return Page(title, $"<p>SolmeDex page /solmedex/{Html(path)}</p>");
            });

            #endregion

            #region Auth proxy and identity verification

            // The verification URL for the user named by header X-UserID and body {"user_id":N},
            // who must be signed in.
            app.MapPost("/authproxy/cbs/website/api/user/eligible_campaigns", async (HttpContext context) =>
            {
                string body;
                using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
                    body = await reader.ReadToEndAsync();
                uint? userId;
                try
                {
                    userId = (uint?)JObject.Parse(body)["user_id"];
                }
                catch (JsonException)
                {
                    return Results.BadRequest(new { error = "The body is not a JSON object." });
                }
                if (userId == null || context.Request.Headers["X-UserID"].ToString() != userId.ToString())
                    return Results.BadRequest(new { error = "X-UserID and user_id must name the same user." });

                lock (state.Sync)
                {
                    if (state.FindById(userId.Value) == null)
                        return Results.BadRequest(new { error = "Unknown user." });
                    var session = state.GetSession(userId.Value);
                    if (session == null)
                        return Results.Unauthorized();
                    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
                    state.VerificationTokens[token] = new SportToken { UserId = userId.Value, Expires = session.ExpirationDate };
                    return Json(new JObject
                    {
                        ["url"] = $"{CoreApiServer.BaseUrl(context.Request)}/jumio/verify?user={userId}&token={token}"
                    });
                }
            });

            app.MapGet("/jumio/verify", (HttpContext context) =>
            {
                lock (state.Sync)
                {
                    uint.TryParse(context.Request.Query["user"], out var userId);
                    var token = context.Request.Query["token"].ToString();
                    var account = state.FindById(userId);
                    if (account == null || !state.VerificationTokens.TryGetValue(token, out var entry)
                        || entry.UserId != userId || entry.Expires <= DateTime.UtcNow)
                        return Page("Identity verification", "<p>This link is wrong or has expired.</p>", StatusCodes.Status400BadRequest);
                    // This stub only shows a text page and captures no document photo or selfie,
                    // unlike the identity verification service whose web flow the real link opens,
                    // where the user takes those photos.
                    return Page("Identity verification",
                        $"<p>Identity verification for {Html(account.UserName)}: take a photo of your document and a selfie.</p>");
                }
            });

            #endregion
        }

        #region Helpers

        /// <summary>
        /// The token of an "Authorization: Bearer ..." header, or null.
        /// </summary>
        private static string BearerToken(HttpRequest request)
        {
            var header = request.Headers.Authorization.ToString();
            return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
        }

        private static IResult Json(JObject json)
        {
            return Results.Content(json.ToString(Formatting.None), JsonType);
        }

        private static string Html(string text)
        {
            return WebUtility.HtmlEncode(text ?? "");
        }

        private static IResult Page(string title, string body, int status = StatusCodes.Status200OK)
        {
            var html = $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{Html(title)}</title></head>"
                + $"<body><h1>{Html(title)}</h1>{body}</body></html>";
            return Results.Content(html, "text/html; charset=utf-8", Encoding.UTF8, status);
        }

        /// <summary>
        /// The login form; with a username given, its second step asking for the code.
        /// </summary>
        private static IResult LoginPage(string codeFor, string error, int status = StatusCodes.Status200OK)
        {
            var body = new StringBuilder();
            if (error != null)
                body.Append($"<p class=\"error\">{Html(error)}</p>");
            body.Append("<form method=\"post\" action=\"/solmedex/login\">");
            if (codeFor == null)
            {
                body.Append("<label>Username <input name=\"username\" autocomplete=\"username\"></label><br>");
                body.Append("<label>Password <input name=\"password\" type=\"password\" autocomplete=\"current-password\"></label><br>");
            }
            else
            {
                body.Append($"<p>A code was sent to you.</p><input type=\"hidden\" name=\"username\" value=\"{Html(codeFor)}\">");
                body.Append("<label>Code <input name=\"code\" inputmode=\"numeric\" autocomplete=\"one-time-code\"></label><br>");
            }
            body.Append("<button type=\"submit\">Sign in</button></form>");
            return Page("Sign in", body.ToString(), status);
        }

        #endregion
    }
}
