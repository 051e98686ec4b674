/*
 * Adds an optional limit duration and creation time to the status fields, each null when the
 * payload omits it.
 */
using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class ConfirmRealityCheckPromptResponse : CoreClientResponse
    {
        [DataMember(Name = "LimitDuration")]
        public int? LimitDuration { get; set; }

        [DataMember(Name = "CreatedDate")]
        public DateTime? CreatedDate { get; set; }
    }
}
