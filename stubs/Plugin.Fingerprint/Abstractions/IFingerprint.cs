// Stand-in for the Plugin.Fingerprint library: the IFingerprint contract that CrossFingerprint.Current offers.
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Fingerprint.Abstractions
{
    public interface IFingerprint
    {
        /// <summary>
        /// Tells whether the device can authenticate the user with biometrics.
        /// </summary>
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);

        /// <summary>
        /// The kind of biometric sensor of the device, None when it has none available.
        /// </summary>
        Task<AuthenticationType> GetAuthenticationTypeAsync();

        /// <summary>
        /// Shows the biometric prompt and returns the user's answer.
        /// </summary>
        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
    }
}
