using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Sets which notifications a user receives.
    /// </summary>
    [DataContract]
    public struct UpdateActiveNotificationsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "updateActiveNotifications";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// Bit set of the chosen notifications, read back as GetUserInfoResponse.ActiveNotifications.
        /// </summary>
        [DataMember(Name="activeNotifications")]
        public ulong ActiveNotifications { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
