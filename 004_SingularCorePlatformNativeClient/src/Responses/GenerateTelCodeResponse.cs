/*
 * Returns the generated TelCode string alongside the inherited status code and field errors.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GenerateTelCodeResponse: CoreClientResponse
    {
        [DataMember(Name = "TelCode")]
        public string TelCode { get; set; }
    }
}
