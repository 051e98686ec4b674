/*
 * Count of archived ID documents, as a nullable signed int.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetIdDocumentArchiveCountResponse : CoreClientResponse
    {
        [DataMember(Name = "Count")]
        public int? Count { get; set; }
    }
}
