using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Sets a user's gender.
    /// </summary>
    [DataContract]
    public struct ChangeGenderRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "changeGender";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// A bare number; callers pass their own gender list's ID rather than the Gender enum.
        /// </summary>
        [DataMember(Name="gender")]
        public uint Gender { get; set; }
    }
}
