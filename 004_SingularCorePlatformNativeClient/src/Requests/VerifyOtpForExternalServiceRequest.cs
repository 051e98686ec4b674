using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Checks a one-time code sent for an external service. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct VerifyOtpForExternalServiceRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "verifyOtpForExternalService";
    }
}
