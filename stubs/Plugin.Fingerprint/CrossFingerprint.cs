// Stand-in for the Plugin.Fingerprint library: CrossFingerprint, answered by the stand-in device's sensor.
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        static readonly Lazy<IFingerprint> implementation = new Lazy<IFingerprint>(() => new FingerprintImplementation(Device), LazyThreadSafetyMode.ExecutionAndPublication);
        static Func<Activity> currentActivityResolver;

        /// <summary>
        /// The sensor of the stand-in device, whose state a test or the run sets.
        /// </summary>
        public static FingerprintDevice Device { get; } = new FingerprintDevice();

        public static IFingerprint Current => implementation.Value;

        /// <summary>
        /// Tells the plugin how to find the activity that the biometric prompt is shown over.
        /// </summary>
        public static void SetCurrentActivityResolver(Func<Activity> resolver)
        {
            currentActivityResolver = resolver;
        }

        /// <summary>
        /// The activity named by the resolver; null when none is set or it has none.
        /// </summary>
        internal static Activity ResolveCurrentActivity()
        {
            return currentActivityResolver?.Invoke();
        }
    }

    /// <summary>
    /// Answers from the state of the device's sensor.
    /// </summary>
    internal sealed class FingerprintImplementation : IFingerprint
    {
        readonly FingerprintDevice device;

        public FingerprintImplementation(FingerprintDevice device)
        {
            this.device = device;
        }

        public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false)
        {
            return Task.FromResult(device.IsAvailable);
        }

        public Task<AuthenticationType> GetAuthenticationTypeAsync()
        {
            return Task.FromResult(device.IsAvailable ? device.AuthenticationType : AuthenticationType.None);
        }

        /// <summary>
        /// Shows the prompt and answers after the call has returned, as the system prompt answers
        /// later, posted to the caller's context (the UI loop).
        /// </summary>
        public async Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default)
        {
            if (authRequestConfig == null)
                throw new ArgumentNullException(nameof(authRequestConfig));

            FingerprintAuthenticationResultStatus status;
            if (cancellationToken.IsCancellationRequested)
            {
                status = FingerprintAuthenticationResultStatus.Canceled;
            }
            else if (!device.IsAvailable)
            {
                status = FingerprintAuthenticationResultStatus.NotAvailable;
            }
            else
            {
                status = device.UserAnswer;
                Activity activity = CrossFingerprint.ResolveCurrentActivity();
                string over = activity == null ? string.Empty : " over " + activity.GetType().Name;
                Console.WriteLine("the device shows the biometric prompt \"" + authRequestConfig.Title + "\" (" + authRequestConfig.Reason + ")" + over + ": " + status);
            }

            await Task.Yield();
            var result = new FingerprintAuthenticationResult { Status = status };
            if (status != FingerprintAuthenticationResultStatus.Succeeded)
                result.ErrorMessage = GetErrorMessage(status);
            return result;
        }

        static string GetErrorMessage(FingerprintAuthenticationResultStatus status)
        {
            switch (status)
            {
                case FingerprintAuthenticationResultStatus.Failed: return "The biometric did not match.";
                case FingerprintAuthenticationResultStatus.Canceled: return "The authentication was canceled.";
                case FingerprintAuthenticationResultStatus.Denied: return "The app is not allowed to use biometrics.";
                case FingerprintAuthenticationResultStatus.NotAvailable: return "No biometric sensor is available.";
                default: return status.ToString();
            }
        }
    }
}
