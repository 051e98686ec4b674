/*
 * ID-document count as a nullable unsigned int, unlike the signed archive count.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetIdDocumentCountResponse : CoreClientResponse
    {
        [DataMember(Name = "Count")]
        public uint? Count { get; set; }
    }
}
