using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Common;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    /// <summary>
    /// Personal data, contacts, address and settings of one user. Nullable members stay null when
    /// the reply omits them.
    /// </summary>
    [DataContract]
    public class GetUserInfoResponse : CoreClientResponse
    {
        [DataMember(Name = "UserID")]
        public uint? UserId { get; set; }

        [DataMember(Name = "UserName")]
        public string UserName { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "Surname")]
        public string Surname { get; set; }

        [DataMember(Name = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// Telephone number in international form, e.g. "+306912345678".
        /// </summary>
        [DataMember(Name = "Tel")]
        public string Tel { get; set; }

        /// <summary>
        /// Two-letter language code, e.g. "en".
        /// </summary>
        [DataMember(Name = "Language")]
        public string Language { get; set; }

        /// <summary>
        /// Gender as text, e.g. "Male"; empty or null while unset.
        /// </summary>
        [DataMember(Name = "Gender")]
        public string Gender { get; set; }

        [DataMember(Name = "BirthDate")]
        public DateTime? BirthDate { get; set; }

        [DataMember(Name = "CountryID")]
        public uint? CountryId { get; set; }

        [DataMember(Name = "PreferredCurrencyID")]
        public uint? PreferredCurrencyId { get; set; }

        [DataMember(Name = "VerifiedContactChannel")]
        public VerifiedContactChannel? VerifiedContactChannel { get; set; }

        [DataMember(Name = "IsOtpOn")]
        public bool? IsOtpOn { get; set; }

        /// <summary>
        /// The code that GenerateTelCodeResponse.TelCode last gave out.
        /// </summary>
        [DataMember(Name = "TelephoneCode")]
        public string TelephoneCode { get; set; }

        /// <summary>
        /// Bit set written by UpdateActiveNotificationsRequest.
        /// </summary>
        [DataMember(Name = "ActiveNotifications")]
        public ulong? ActiveNotifications { get; set; }

        /// <summary>
        /// Free JSON object written by SetAdditionalDataRequest, e.g. {"place_of_birth": 12}.
        /// </summary>
        [DataMember(Name = "AdditionalData")]
        public JObject AdditionalData { get; set; }

        [DataMember(Name = "Address")]
        public UserAddress Address { get; set; }
    }
}
