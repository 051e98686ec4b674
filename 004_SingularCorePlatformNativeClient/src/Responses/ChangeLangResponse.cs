/*
 * Adds the resulting Language string to the inherited status fields; it is null when absent.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class ChangeLangResponse : CoreClientResponse
    {
        [DataMember(Name = "Language")]
        public string? Language { get; set; }
    }
}
