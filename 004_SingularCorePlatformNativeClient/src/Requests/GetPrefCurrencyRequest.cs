/*
 * Message named "getPrefCurrency" that sends only the numeric ID of the user whose preferred
 * currency is wanted.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetPrefCurrencyRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getPrefCurrency";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
