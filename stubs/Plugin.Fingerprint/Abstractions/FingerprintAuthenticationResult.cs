// Stand-in for the Plugin.Fingerprint library: the outcome of a biometric prompt.
namespace Plugin.Fingerprint.Abstractions
{
    public class FingerprintAuthenticationResult
    {
        /// <summary>
        /// True only when the user was recognised.
        /// </summary>
        public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;

        public FingerprintAuthenticationResultStatus Status { get; set; }

        public string ErrorMessage { get; set; }
    }
}
