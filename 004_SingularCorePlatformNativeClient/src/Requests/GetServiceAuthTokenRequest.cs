/*
 * Message named "getServiceAuthToken" that asks for a token for one user and one provider.
 */
using System.Runtime.Serialization;
using System;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetServiceAuthTokenRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getServiceAuthToken";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// The provider ID is a Guid here, whereas the payment and transaction messages pass it as
        /// a string.
        /// </summary>
        [DataMember(Name="providerID")]
        public Guid ProviderId { get; set; }
    }
}
