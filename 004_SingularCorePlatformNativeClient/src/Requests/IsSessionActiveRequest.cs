/*
 * Class-based message named "isSessionActive" that holds a single user ID and has an explicit
 * public parameterless constructor.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public class IsSessionActiveRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "isSessionActive";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        public IsSessionActiveRequest() { }
    }
}
