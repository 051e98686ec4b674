using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Common
{
    /// <summary>
    /// Residential address as GetUserInfoResponse returns it, with the same fields that
    /// ChangeAddressRequest sends; fields never set stay null.
    /// </summary>
    [DataContract]
    public class UserAddress
    {
        [DataMember(Name = "Region")]
        public string Region { get; set; }

        [DataMember(Name = "Town")]
        public string Town { get; set; }

        [DataMember(Name = "County")]
        public string County { get; set; }

        [DataMember(Name = "AddressLine1")]
        public string AddressLine1 { get; set; }

        [DataMember(Name = "AddressLine2")]
        public string AddressLine2 { get; set; }

        [DataMember(Name = "AddressLine3")]
        public string AddressLine3 { get; set; }

        [DataMember(Name = "PostCode")]
        public string PostCode { get; set; }
    }
}
