using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Sets properties of a user's additional data; only the properties given are changed.
    /// </summary>
    [DataContract]
    public struct SetAdditionalDataRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "setAdditionalData";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// Sent as a JSON object, e.g. {"place_of_birth": 12}.
        /// </summary>
        [DataMember(Name="additionalData")]
        public JObject AdditionalDataJson { get; set; }
    }
}
