/*
 * Gives IBaseUrl the Android asset folder URL, so relative paths resolve against files bundled in
 * the app's assets.
 */
using Operator.Website.NativeApp.Droid.DependencyServices;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Xamarin.Forms;

[assembly: Dependency(typeof(BaseUrl))]
namespace Operator.Website.NativeApp.Droid.DependencyServices
{
    public class BaseUrl : IBaseUrl
    {
        #region Methods

        public string Get()
        {
            return "file:///android_asset/";
        }

        #endregion
    }
}
