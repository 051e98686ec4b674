/*
 * Adds the UserID key as a nullable uint, null when absent.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetPasswordResetCodeResponse : CoreClientResponse
    {
        [DataMember(Name = "UserID")]
        public uint? UserId { get; set; }
    }
}
