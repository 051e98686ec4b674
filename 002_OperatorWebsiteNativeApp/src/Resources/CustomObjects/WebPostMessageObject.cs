/*
 * Message shapes made of an action string and a data object holding credentials, a telephone
 * number, an optional status code and per-field error texts.
 */
using System.Collections.Generic;
using Singular.CorePlatform.NativeClientAPI.Models;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class WebPostMessageObject
    {
        public string action { get; set; }
        public WebPostMessageDataObject data { get; set; }
    }

    public class WebPostMessageDataObject
    {
        public string Password { get; set; }
        public string Username { get; set; }
        public string Telephone { get; set; }
        /// <summary>
        /// StatusCode is nullable, so null means no status was supplied.
        /// </summary>
        public StatusCode? StatusCode { get; set; }
        public Dictionary<string, string> fieldErrorList { get; set; }
    }
}
