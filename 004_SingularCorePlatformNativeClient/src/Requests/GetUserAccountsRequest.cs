/*
 * Message named "getUserAccounts" that sends only a user ID, with no paging and no account filter.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUserAccountsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUserAccounts";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
