// Stand-in for android.app.Service as bound by the Android runtime (Mono.Android): base of the
// app's background services. No service is started here.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// A background component of the app.
    /// </summary>
    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }
    }
}
