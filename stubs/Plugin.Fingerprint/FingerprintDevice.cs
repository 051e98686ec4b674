// Stand-in for the phone's fingerprint sensor behind the Plugin.Fingerprint library: its state, set by a test or the run.
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    /// <summary>
    /// The biometric sensor of the stand-in device. By default the device has no sensor available.
    /// </summary>
    public class FingerprintDevice
    {
        /// <summary>
        /// Whether the device has a biometric sensor with an enrolled finger or face.
        /// </summary>
        public bool IsAvailable { get; set; }

        /// <summary>
        /// The kind of sensor when one is available.
        /// </summary>
        public AuthenticationType AuthenticationType { get; set; } = AuthenticationType.Fingerprint;

        /// <summary>
        /// How the user answers each prompt: Succeeded when the enrolled finger matches, Failed
        /// when it does not, Canceled or Denied for the user's other answers.
        /// </summary>
        public FingerprintAuthenticationResultStatus UserAnswer { get; set; } = FingerprintAuthenticationResultStatus.Succeeded;
    }
}
