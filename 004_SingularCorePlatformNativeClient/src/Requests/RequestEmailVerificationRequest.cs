using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Asks for a confirmation message to the user's e-mail address.
    /// </summary>
    [DataContract]
    public struct RequestEmailVerificationRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "requestEmailVerification";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
