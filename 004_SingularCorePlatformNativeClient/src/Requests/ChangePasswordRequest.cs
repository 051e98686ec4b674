/*
 * Serializable message that asks to change one user's password. Its "req" key always returns the
 * literal "changePassword", and the message carries the old and new passwords plus a one-time
 * code.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct ChangePasswordRequest
    {
        /// <summary>
        /// The property is get-only and expression-bodied, so callers cannot change the request
        /// name.
        /// </summary>
        [DataMember(Name = "req")]
        public string RequestType => "changePassword";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        [DataMember(Name = "oldPassword")]
        public string OldPassword { get; set; }

        [DataMember(Name = "newPassword")]
        public string NewPassword { get; set; }

        [DataMember(Name = "otp")]
        public string Otp { get; set; }
    }
}
