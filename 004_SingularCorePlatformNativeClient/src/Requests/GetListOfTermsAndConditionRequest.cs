/*
 * Message named "getListOfTermsAndCondition" that has no payload beyond the request name and is
 * tied to no user.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetListOfTermsAndConditionRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getListOfTermsAndCondition";
    }
}
