using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetExternalAuthServiceCredentialsOfUserResponse : CoreClientResponse
    {
        /// <summary>
        /// A single credential, not a list; stays null when the reply omits it.
        /// </summary>
        [DataMember(Name = "ExternalAuthServiceCredential")]
        public ExternalAuthServiceCredential ExternalAuthServiceCredential { get; set; }
    }

    [DataContract]
    public class ExternalAuthServiceCredential
    {
        /// <summary>
        /// Name prefix of an external authentication service. E.g. 'FACEBOOK', 'COREID'
        /// </summary>
        [DataMember(Name = "AuthSystemName")]
        public string AuthSystemName { get; set; }

        /// <summary>
        /// The id this user has set in an external authentication service
        /// </summary>
        [DataMember(Name = "AuthSystemUserID")]
        public string AuthSystemUserId { get; set; }

        [DataMember(Name = "DisplayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Not nullable, so a missing UserID reads as 0.
        /// </summary>
        [DataMember(Name = "UserID")]
        public uint UserId { get; set; }

        [DataMember(Name = "CreatorIP")]
        public string CreatorIp { get; set; }

        /// <summary>
        /// Both dates are nullable and stay null when the reply omits them.
        /// </summary>
        [DataMember(Name = "CreateDate")]
        public DateTime? CreateDate { get; set; }

        [DataMember(Name = "LastUseDate")]
        public DateTime? LastUseDate { get; set; }
    }
}
