/*
 * Thin wrappers over Plugin.Fingerprint's CrossFingerprint that report the device's authentication
 * type and availability and run an authentication prompt.
 */
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public static class BiometricHelper
    {
        public static async Task<AuthenticationType> BiometricType() {
            var biometricType = await CrossFingerprint.Current.GetAuthenticationTypeAsync();        
            return biometricType;
        }
        public static async Task<bool> IsBiometricAvalable(){
            // Passing false leaves out alternative authentication, so availability reflects
            // biometrics only.
            var isFingerprintAvailable = await CrossFingerprint.Current.IsAvailableAsync(false);
            return isFingerprintAvailable;
        }
        public static async Task<FingerprintAuthenticationResult> BiometricAuthenticate() {
            var request = new AuthenticationRequestConfiguration("Authentication", "Login by biometrics");
            // A default CancellationToken can never be cancelled, so the prompt runs until the
            // user or the system ends it.
            var result = await CrossFingerprint.Current.AuthenticateAsync(request, new CancellationToken());
            return result;
        }
    }
}
