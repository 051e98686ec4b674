/*
 * Message named "getExternalAuthServiceCredentialsOfUser" that pairs the local numeric user ID
 * with the name of an outside sign-in system.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetExternalAuthServiceCredentialsOfUserRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getExternalAuthServiceCredentialsOfUser";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="authSystemName")]
        public string AuthSystemName { get; set; }

        /// <summary>
        /// The user ID in the outside system is a string, unlike the local uint user ID.
        /// </summary>
        [DataMember(Name="authSystemUserID")]
        public string AuthSystemUserId { get; set; }
    }
}
