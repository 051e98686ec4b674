// Stand-in for the Sentry.Xamarin library: SentryXamarinOptions, the Sentry package's options as an
// app on a phone sets them.
namespace Sentry
{
    /// <summary>
    /// Sentry options for a Xamarin app.
    /// </summary>
    public class SentryXamarinOptions : SentryOptions
    {
        /// <summary>
        /// A phone app serves one user, so one scope is shared by all its threads.
        /// </summary>
        public SentryXamarinOptions()
        {
            IsGlobalModeEnabled = true;
        }

        /// <summary>
        /// On a phone this hooks the native Xamarin.Forms renderers to add navigation breadcrumbs.
        /// No native renderer runs here, so there is nothing to hook and the options stay as they
        /// are.
        /// </summary>
        public void AddXamarinFormsIntegration()
        {
        }
    }
}
