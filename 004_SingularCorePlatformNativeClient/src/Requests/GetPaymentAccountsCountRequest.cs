/*
 * Message named "getPaymentAccountsCount" whose three filters can each be left null.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetPaymentAccountsCountRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getPaymentAccountsCount";

        /// <summary>
        /// The user ID is nullable. The provider ID is a string and the provider service ID is a
        /// nullable uint, so each filter can be left unset.
        /// </summary>
        [DataMember(Name="userID")]
        public uint? UserId { get; set; }

        [DataMember(Name="providerID")]
        public string ProviderId { get; set; }

        [DataMember(Name="providerServiceID")]
        public uint? ProviderServiceId { get; set; }
    }
}
