// Stand-in for the Plugin.Fingerprint library: how a biometric prompt ended.
namespace Plugin.Fingerprint.Abstractions
{
    public enum FingerprintAuthenticationResultStatus
    {
        /// <summary>The enrolled finger or face matched.</summary>
        Succeeded,
        /// <summary>The finger or face did not match.</summary>
        Failed,
        /// <summary>The user or the app dismissed the prompt.</summary>
        Canceled,
        /// <summary>The user has not allowed the app to use biometrics.</summary>
        Denied,
        /// <summary>The device has no biometric sensor available.</summary>
        NotAvailable
    }
}
