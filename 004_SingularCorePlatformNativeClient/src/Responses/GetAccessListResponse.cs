using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetAccessListResponse : CoreClientResponse
    {
        /// <summary>
        /// Stays null, not empty, when the reply omits the list.
        /// </summary>
        [DataMember(Name = "Authorization")]
        public List<AuthorizationResponse> Authorization { get; set; }
    }

    [DataContract]
    public class AuthorizationResponse
    {
        [DataMember(Name = "AuthIP")] 
        public string AuthIp { get; set; }
        
        /// <summary>
        /// Wire name ends in ID while the member is typed as LoginType.
        /// </summary>
        [DataMember(Name = "AuthTypeID")]
        public LoginType AuthTypeId { get; set; }

        [DataMember(Name = "AuthDate")]
        public DateTime AuthDate { get; set; }

        [DataMember(Name = "UserAgentString")]
        public string UserAgentString { get; set; }

        /// <summary>
        /// If login was triggered by one of the external auth service, this is the name prefix
        /// of that external authentication service. E.g. 'FACEBOOK', 'COREID'
        /// </summary>
        [DataMember(Name = "AdditionalData")]
        public string AdditionalData { get; set; }

        /// <summary>
        /// Both termination members are nullable and stay null when the reply omits them.
        /// </summary>
        [DataMember(Name = "TerminationDate")]
        public DateTime? TerminationDate { get; set; }

        [DataMember(Name = "TerminationCause")]
        public TerminationCause? TerminationCause { get; set; }
    }
}
