/*
 * A CoreClientResponse with no added members; deserializing fills inherited ones only.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class IsOtpEnabledResponse : CoreClientResponse
    {
    }
}
