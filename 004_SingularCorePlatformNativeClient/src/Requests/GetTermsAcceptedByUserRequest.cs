/*
 * Message named "getTermsAcceptedByUser" that carries just the numeric ID of the user whose
 * accepted terms are wanted.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetTermsAcceptedByUserRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getTermsAcceptedByUser";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
