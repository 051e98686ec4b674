using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    /// <summary>
    /// The contact addresses a reset code can be sent to; either stays null when the user has
    /// none.
    /// </summary>
    [DataContract]
    public class InitPasswordResetResponse : CoreClientResponse
    {
        [DataMember(Name = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// Telephone number in international form, e.g. "+306912345678".
        /// </summary>
        [DataMember(Name = "Tel")]
        public string Tel { get; set; }
    }
}
