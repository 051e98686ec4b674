using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    /// <summary>
    /// Response from CoreClient for GetServiceAuthToken API
    /// </summary>
    [DataContract]
    public class GetServiceAuthTokenResponse : CoreClientResponse
    {
        /// <summary>
        /// Not nullable, so a missing token reads as Guid.Empty.
        /// </summary>
        [DataMember(Name = "Token")]
        public Guid Token { get; set; }
    }
}
