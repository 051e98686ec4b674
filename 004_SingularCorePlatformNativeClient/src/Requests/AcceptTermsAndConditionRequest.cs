using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Accepts terms and conditions for a user. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct AcceptTermsAndConditionRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "acceptTermsAndCondition";
    }
}
