/*
 * Message named "getTelVerificationCode" that sends a user ID, the telephone number as a string, a
 * ChannelType and a language string.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetTelVerificationCodeRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getTelVerificationCode";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="tel")]
        public string Telephone { get; set; }

        [DataMember(Name="channelType")]
        public ChannelType ChannelType { get; set; }

        /// <summary>
        /// The language is a free string, and nothing in this type checks its format.
        /// </summary>
        [DataMember(Name="userLang")]
        public string UserLang { get; set; }
    }
}
