/*
 * The response's Data is a JSON string, and the second class models that JSON's URL and Data
 * fields. Callers therefore deserialize Data a second time to reach the URL.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetExternalAuthServiceAuthenticationUrlResponse : CoreClientResponse
    {
        /// <summary>
        /// This is JSON object with following structure {"URL":"...", "Data":"..."}
        /// </summary>
        [DataMember(Name = "Data")]
        public string Data { get; set; }
    }

    /// <summary>
    /// Target type for that second deserialization of the outer Data string.
    /// </summary>
    [DataContract]
    public class GetExternalAuthServiceAuthenticationUrlDataResponse
    {
        [DataMember(Name = "URL")]
        public string Url { get; set; }

        [DataMember(Name = "Data")]
        public string Data { get; set; }
    }
}
