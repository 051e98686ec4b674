/*
 * Turns JSON message strings into typed response objects. GetResponse reads a "payload" field and
 * an "action" name, while GetRenvavexResponse reads a "command" string and a nested "parameters"
 * object. Both parse through Json.NET's dynamic view with an error handler that marks each error
 * handled, so the parser carries on past bad tokens instead of throwing. Any exception that still
 * escapes is logged, and the caller gets a default-constructed object.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using System;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public static class WebResponseHelper
    {
        public static SportsWebResponse GetResponse(string response)
        {
            try
            {
                // If parsing yields null, the member access below throws a runtime binder
                // exception, which the outer catch logs.
                dynamic json = JsonConvert.DeserializeObject<dynamic>(response, new JsonSerializerSettings { Error = (sender, error) => error.ErrorContext.Handled = true });

                SportsWebResponse sportsWebResponse = new SportsWebResponse();

                if (json.payload != null)
                {
                    // Value is read to tell a plain JSON scalar (link, number, flag) apart from an
                    // object payload, which has no Value. Json.NET reads a number as long or double.
                    dynamic payloadValue = json.payload?.Value;

                    if (payloadValue is string)
                    {
                        // A string payload is stored as the URL.
                        sportsWebResponse.Url = payloadValue.ToString();
                    }
                    else if (payloadValue is long || payloadValue is double)
                    {
                    }
                    else if (payloadValue is bool)
                    {
                        sportsWebResponse.Status = payloadValue;
                    }
                    else
                    {
                        // A payload that is neither string, number nor bool is an object, so its
                        // JSON text is deserialized into a new SportsWebResponse that replaces the
                        // empty one.
                        sportsWebResponse = JsonConvert.DeserializeObject<SportsWebResponse>(json.payload?.ToString(), new JsonSerializerSettings { Error = (sender, error) => error.ErrorContext.Handled = true });
                    }
                }


                try
                {
                    // The match is case-insensitive. A missing action, a non-string value or an
                    // unknown name throws here and is swallowed, so Action keeps its default while
                    // the payload result is still returned.
                    sportsWebResponse.Action = (SportsWebTypesEnum)Enum.Parse(typeof(SportsWebTypesEnum), json.action.Value, true);
                }
                catch 
                {

                }

                return sportsWebResponse;
                 
            }
            catch (Exception error)
            {
                SystemResources.LogError(error);
            }

            // Reached only after an exception was logged.
            return new SportsWebResponse();
        }

        public static RenvavexRegisterFinishResponse GetRenvavexResponse(string response)
        {
            try
            {
                dynamic json = JsonConvert.DeserializeObject<dynamic>(response, new JsonSerializerSettings { Error = (sender, error) => error.ErrorContext.Handled = true });

                RenvavexRegisterFinishResponse renvavexRegisterFinishResponse = new RenvavexRegisterFinishResponse();

                // Parameters are read only when a command field exists; otherwise the empty
                // response is returned.
                if (json.command != null)
                {
                    dynamic commandValue = json.command?.Value;

                    if (commandValue is string)
                    {
                        renvavexRegisterFinishResponse.Command = commandValue?.ToString();
                    }

                    if (json.parameters != null)
                    {
                        // Because each field is read with a null-conditional ToString, a missing
                        // userId, montant or codePromo stays null, and numbers come back as text.
                        dynamic values = JsonConvert.DeserializeObject<dynamic>(json.parameters.ToString(), new JsonSerializerSettings { Error = (sender, error) => error.ErrorContext.Handled = true });

                        renvavexRegisterFinishResponse.UserId = values.userId?.ToString();

                        renvavexRegisterFinishResponse.Montant = values.montant?.ToString();

                        renvavexRegisterFinishResponse.CodePromo = values.codePromo?.ToString();
                    }
                }


                return renvavexRegisterFinishResponse;

            }
            catch (Exception error)
            {
                SystemResources.LogError(error);
            }

            return new RenvavexRegisterFinishResponse();
        }
    }
}
