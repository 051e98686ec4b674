using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Adds a photo to an identity document. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct AddIdDocumentPhotoRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "addIDDocumentPhoto";
    }
}
