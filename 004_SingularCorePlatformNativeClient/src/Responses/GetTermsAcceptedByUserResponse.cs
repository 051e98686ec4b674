/*
 * Lists the terms a user has accepted, each with an id, name, integer version and optional
 * acceptance date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetTermsAcceptedByUserResponse : CoreClientResponse
    {
        [DataMember(Name = "TermsAndConditions")]
        public List<TermsAndConditionsResponse> TermsAndConditions { get; set; }
    }

    /// <summary>
    /// Id and Version are non-nullable ints, reading 0 when absent, unlike the nullable fields in
    /// TermsAndConditionResponse.
    /// </summary>
    [DataContract]
    public class TermsAndConditionsResponse
    {
        [DataMember(Name = "ID")]
        public int Id { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "Version")]
        public int Version { get; set; }

        [DataMember(Name = "DateAccepted")]
        public DateTime? DateAccepted { get; set; }
    }
}
