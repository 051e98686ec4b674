/*
 * Serializes a changeAddress call through DataContract attributes. It carries the fixed req name,
 * the user ID, seven address fields under camelCase wire names and a one-time code, and being a
 * struct it is copied on assignment.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Changes a user's residential address; fields left null are sent as null.
    /// </summary>
    [DataContract]
    public struct ChangeAddressRequest
    {
        /// <summary>
        /// Expression-bodied and get-only, so every instance carries the same req value and none
        /// can change it.
        /// </summary>
        [DataMember(Name="req")]
        public string RequestType => "changeAddress";

        /// <summary>
        /// A uint rather than a string, so an unset ID goes out as 0, not null.
        /// </summary>
        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="region")]
        public string Region { get; set; }

        [DataMember(Name="town")]
        public string Town { get; set; }

        [DataMember(Name="county")]
        public string County { get; set; }

        [DataMember(Name="addressLine1")]
        public string AddressLine1 { get; set; }

        [DataMember(Name="addressLine2")]
        public string AddressLine2 { get; set; }

        [DataMember(Name="addressLine3")]
        public string AddressLine3 { get; set; }

        [DataMember(Name="postCode")]
        public string PostCode { get; set; }

        /// <summary>
        /// A string like the address fields, so an unset code is null.
        /// </summary>
        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
