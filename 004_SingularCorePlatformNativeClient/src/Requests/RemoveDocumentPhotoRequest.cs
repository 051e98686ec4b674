using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Removes a photo from an identity document. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct RemoveDocumentPhotoRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "removeDocumentPhoto";
    }
}
