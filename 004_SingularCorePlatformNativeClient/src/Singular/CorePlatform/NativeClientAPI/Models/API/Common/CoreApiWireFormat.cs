namespace Singular.CorePlatform.NativeClientAPI.Models.API.Common
{
    /// <summary>
    /// Names shared by the core API client and any server answering it; see CoreClientApiConnector
    /// for the whole exchange.
    /// </summary>
    public static class CoreApiWireFormat
    {
        /// <summary>
        /// Media type of request and answer bodies, sent with charset utf-8.
        /// </summary>
        public const string ContentType = "application/json";

        /// <summary>
        /// Request member naming the call, e.g. "login".
        /// </summary>
        public const string RequestTypeMember = "req";

        /// <summary>
        /// Answer member holding the StatusCode number.
        /// </summary>
        public const string StatusCodeMember = "StatusCode";

        /// <summary>
        /// Optional answer member: an array of objects mapping a field name to a StatusCode number.
        /// </summary>
        public const string FieldErrorListMember = "fieldErrorList";
    }
}
