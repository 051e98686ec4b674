/*
 * Base class that every response in this folder derives from, holding the status code and
 * per-field errors, plus a reflective text dump of whatever properties are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class CoreClientResponse
    {
        [DataMember(Name = "StatusCode")]
        public StatusCode? StatusCode { get; set; }

        /// <summary>
        /// Each list entry maps a field name to the status code reported for that field.
        /// </summary>
        [DataMember(Name = "fieldErrorList")]
        public List<Dictionary<string, StatusCode>>? FieldErrors { get; set; }


        /// <summary>
        /// Lists each non-null public property as Name=url-encoded value, joined by newline and
        /// tab; for example, a Language of "en gb" prints as "Language=en+gb".
        /// </summary>
        public override string ToString()
        {
            return String.Join("\n\t", GetType().GetProperties().Where(p => p.GetValue(this, null) != null)
                .Select(p => p.Name + "=" + HttpUtility.UrlEncode(p.GetValue(this, null)!.ToString())).ToArray());
        }
    }
}
