/*
 * Carries a changeFullName call: the fixed req name, a uint user ID and the two name strings.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Changes a user's first name and surname together.
    /// </summary>
    [DataContract]
    public struct ChangeFullNameRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "changeFullName";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// Unlike ChangeAddressRequest, this request has no otp member, so no one-time code is
        /// sent.
        /// </summary>
        [DataMember(Name="name")]
        public string Name { get; set; }

        [DataMember(Name="surname")]
        public string Surname { get; set; }
    }
}
