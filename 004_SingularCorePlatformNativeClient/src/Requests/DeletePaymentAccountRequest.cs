/*
 * Message named "deletePaymentAccount" that identifies a user and a payment account by numeric
 * IDs. Unlike the other delete messages, it has no one-time code field.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct DeletePaymentAccountRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "deletePaymentAccount";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="paymentAccountID")]
        public uint PaymentAccountId { get; set; }
    }
}
