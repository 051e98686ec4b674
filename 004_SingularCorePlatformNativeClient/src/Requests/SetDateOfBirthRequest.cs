using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Sets a user's date of birth, confirmed with a one-time code when codes are on.
    /// </summary>
    [DataContract]
    public struct SetDateOfBirthRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "setDateOfBirth";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="birthDate")]
        public DateTime BirthDate { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
