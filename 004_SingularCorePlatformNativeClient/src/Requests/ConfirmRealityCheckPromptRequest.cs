/*
 * Message named "confirmRealityCheckPrompt" that identifies only the user, by numeric ID, and
 * carries no other data.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct ConfirmRealityCheckPromptRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "confirmRealityCheckPrompt";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
