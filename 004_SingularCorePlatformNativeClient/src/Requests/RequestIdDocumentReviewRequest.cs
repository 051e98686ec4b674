using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Asks for a review of a user's identity documents. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct RequestIdDocumentReviewRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "requestIDDocumentReview";
    }
}
