using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Sets a user's communication language.
    /// </summary>
    [DataContract]
    public struct ChangeLangRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "changeLang";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// Two-letter language code, e.g. "en".
        /// </summary>
        [DataMember(Name="langCode")]
        public string LangCode { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
