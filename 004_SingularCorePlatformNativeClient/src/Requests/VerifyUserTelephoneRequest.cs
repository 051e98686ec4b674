using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Confirms the user's telephone number with the code that was sent to it.
    /// </summary>
    [DataContract]
    public struct VerifyUserTelephoneRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "verifyUserTelephone";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
