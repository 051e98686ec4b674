// Stand-in for AndroidX AppCompat's AppCompatActivity (AndroidX.AppCompat.App): the activity base
// that the Xamarin.Forms Android platform builds on. Behaves as Activity.
using Android.App;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
    /// <summary>
    /// An activity with the compatibility action bar.
    /// </summary>
    [Register("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : Activity
    {
        public AppCompatActivity()
        {
        }
    }
}
