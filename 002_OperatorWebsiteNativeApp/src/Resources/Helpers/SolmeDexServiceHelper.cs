/*
 * Calls a remote service over HTTP for a geo-blocking check, the signed-in user's balance, a
 * player message and a logout, each with a new HttpClient and URLs taken from SolmeDexStaticData.
 * The three authenticated calls send SystemResources.Resources.SportAuthToken as a Bearer token,
 * and LoadBalance and Logout skip the request when that token is null or empty. Responses are
 * deserialized with Newtonsoft.Json through an error handler that swallows member-level errors.
 * Every method catches exceptions, logs them through SystemResources.LogError and returns a
 * fallback value instead of throwing. LoadBalance also calls CoreClientHelper.SignOut when it
 * cannot produce a balance.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.CustomObjects;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public class SolmeDexServiceHelper
    {

        /// <summary>
        /// Returns the authorized flag from the response. Any failure gives false, including a null
        /// deserialization result, because reading authorized then throws and the exception is
        /// caught.
        /// </summary>
        public static async Task<bool> GetIsGeoBlocking()
        {
            try
            {
                using HttpClient client = new HttpClient();

                string json = await client.GetStringAsync(SolmeDexStaticData.GetUrl(UrlType.GeoBlocking));

                var result = JsonConvert.DeserializeObject<RenvavexGeoBlockingInfoObject>(json, new JsonSerializerSettings
                {
                    Error = delegate (object sender, ErrorEventArgs error)
                    {
                        // Marking each error handled makes Json.NET skip the bad member and
                        // continue, so malformed fields keep their default values instead of
                        // aborting the whole parse.
                        error.ErrorContext.Handled = true;
                    }
                });

                return result.authorized;
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }

            return false;
        }

        public static async Task<BalanceObject> LoadBalance()
        {
            try
            {
                // With no token the method makes no request, does not sign out and returns null.
                if (!string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                {
                    using HttpClient client = new HttpClient();

                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SystemResources.Resources.SportAuthToken);

                    string json = await client.GetStringAsync(SolmeDexStaticData.GetUrl(UrlType.Balance));
                    var result = JsonConvert.DeserializeObject<SolmeDexUserInfoObject>(json, new JsonSerializerSettings()
                    {
                        Error = delegate (object sender, ErrorEventArgs error)
                        {
                            error.ErrorContext.Handled = true;
                        }
                    });

                    if (result != null)
                    {
                        // Balance is divided by 100.0, so 1250 becomes 12.5. CurrencyItem is null
                        // when the config has no currency list or no entry's Id matches
                        // result.Currency.
                        var res = new BalanceObject()
                        {
                            Id = result.Id,
                            Username = result.Username,
                            BalanceAmount = result.Balance / 100.0,
                            CurrencyItem = ConfigHelper.Static.Config.Currencies?.FirstOrDefault(s => s.Id == result.Currency),
                        };

                        return res;
                    }
                    else
                    {
                        // A null result leads to the same SignOut(true) call as the exception path
                        // below.
                        CoreClientHelper.SignOut(true);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, whether from the network or from parsing, triggers the sign-out
                // before it is logged, and the method then returns null.
                CoreClientHelper.SignOut(true);
                SystemResources.LogError(e);
                
            }

            return null;
        }

        public static async Task<PlayerMessageObject> GetPlayerMessage()
        {
            try
            {
                using HttpClient client = new HttpClient();

                // Unlike LoadBalance, this method does not check the token before the request. A
                // non-success status makes GetStringAsync throw, which ends in a logged error and
                // a null result.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SystemResources.Resources.SportAuthToken);

                var playerMessageUrl = SolmeDexStaticData.GetUrl(UrlType.PlayerMessage);

                string json = await client.GetStringAsync(SolmeDexStaticData.GetUrl(UrlType.PlayerMessage));

                var result = JsonConvert.DeserializeObject<PlayerMessageObject>(json, new JsonSerializerSettings
                {
                    Error = delegate (object sender, ErrorEventArgs error)
                    {
                        error.ErrorContext.Handled = true;
                    }
                });

                return result;
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }

            return null;
        }



        /// <summary>
        /// Sends a GET to the login base URL with the Bearer token and does not use the response
        /// body. Errors are only logged, so callers cannot tell whether the request succeeded.
        /// </summary>
        public static async Task Logout()
        {
            try
            {
                if (!string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                {
                    using HttpClient client = new HttpClient();

                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SystemResources.Resources.SportAuthToken);

                    string json = await client.GetStringAsync(SolmeDexStaticData.GetBaseUrl(BaseUrlType.Login));
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

    }
}
