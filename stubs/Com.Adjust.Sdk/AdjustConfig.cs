// Stand-in for the Adjust attribution SDK (Com.Adjust.Sdk): AdjustConfig, the settings that
// Adjust.OnCreate starts the SDK with.
using Android.Content;

namespace Com.Adjust.Sdk
{
    /// <summary>
    /// The app token, the environment and the app secret the SDK is started with.
    /// </summary>
    public class AdjustConfig
    {
        /// <summary>
        /// The test environment: what is tracked goes to the sandbox of the app's dashboard.
        /// </summary>
        public const string EnvironmentSandbox = "sandbox";

        public AdjustConfig(Context context, string appToken, string environment)
        {
            Context = context;
            AppToken = appToken;
            Environment = environment;
        }

        public Context Context { get; }

        public string AppToken { get; }

        public string Environment { get; }

        /// <summary>
        /// The id of the app secret set by SetAppSecret; null when none is set.
        /// </summary>
        public long? SecretId { get; private set; }

        /// <summary>
        /// Sets the app secret that signs what the SDK sends. Nothing is sent here, so only the
        /// secret's id is kept, to be named in the log.
        /// </summary>
        public void SetAppSecret(long secretId, long info1, long info2, long info3, long info4)
        {
            SecretId = secretId;
        }
    }
}
