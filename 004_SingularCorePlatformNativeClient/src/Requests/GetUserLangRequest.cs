/*
 * Message named "getUserLang" whose only payload is the numeric ID of the user whose language is
 * wanted.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUserLangRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUserLang";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
