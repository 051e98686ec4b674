/*
 * Terms-and-conditions list result; each entry gives an id, name, version and minimum age limit.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetListOfTermsAndConditionResponse : CoreClientResponse
    {
        [DataMember(Name = "TermsAndCondition")]
        public List<TermsAndConditionResponse> TermsAndCondition { get; set; }
    }

    /// <summary>
    /// Version is a string here but an int in TermsAndConditionsResponse, so the two types do not
    /// interchange.
    /// </summary>
    public class TermsAndConditionResponse
    {
        [DataMember(Name = "ID")]
        public uint? Id { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "Version")]
        public string Version { get; set; }

        [DataMember(Name = "MinAgeLimit")]
        public uint? MinAgeLimit { get; set; }
    }
}
