using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    /// <summary>
    /// Same members as LoginResponse, so callers may read a one-time-code login result as a
    /// LoginResponse.
    /// </summary>
    [DataContract]
    public class LoginOtpResponse : LoginResponse
    {
    }
}
