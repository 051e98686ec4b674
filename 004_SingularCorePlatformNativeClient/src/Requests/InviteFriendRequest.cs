/*
 * Message named "inviteFriend" that is sent for one user.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct InviteFriendRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "inviteFriend";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// A nullable flag, so it can be left unset, unlike the plain bool in GetBalanceRequest.
        /// </summary>
        [DataMember(Name = "isSingle")]
        public bool? IsSingle { get; set; }

        /// <summary>
        /// The expiry is a preformatted string rather than a date type.
        /// </summary>
        [DataMember(Name = "expireDate")]
        public string ExpireDate { get; set; }
    }
}
