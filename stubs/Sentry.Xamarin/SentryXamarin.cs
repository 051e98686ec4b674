// Stand-in for the Sentry.Xamarin library: SentryXamarin.Init, which starts the Sentry package's SDK.
using System;

namespace Sentry
{
    public static class SentryXamarin
    {
        /// <summary>
        /// Lets the app set the options, then starts the SDK with them through SentrySdk.Init.
        /// </summary>
        public static void Init(Action<SentryXamarinOptions> configureOptions)
        {
            var options = new SentryXamarinOptions();
            configureOptions?.Invoke(options);
            SentrySdk.Init(options);
        }
    }
}
