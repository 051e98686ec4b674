using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Carries the telephone number as a long, so any leading zero or plus sign is not kept.
    /// </summary>
    [DataContract]
    public struct CheckTelephoneRequest
    {
        /// <summary>
        /// Request name here is "checkEmail", the same name CheckEmailRequest sends.
        /// </summary>
        [DataMember(Name = "req")]
        public string RequestType => "checkEmail";

        [DataMember(Name = "TelephoneNumber")]
        public long TelephoneNumber { get; set; }
    }
}
