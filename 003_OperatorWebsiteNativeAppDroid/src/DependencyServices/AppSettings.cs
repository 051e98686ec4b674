/*
 * Opens the Android system screen for this app's details, where the user can change its
 * permissions, as the Android implementation of IAppSettings; any failure, such as a missing
 * MainActivity instance, is logged and not thrown.
 */
using System;
using Android.Content;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Xamarin.Forms;
using Operator.Website.NativeApp.Droid.DependencyServices;
using Android.Net;
using Operator.Website.NativeApp.Resources.Classes;
using AndroidApp = Android.App.Application;


[assembly: Dependency(typeof(AppSettings))]
namespace Operator.Website.NativeApp.Droid.DependencyServices
{
    public class AppSettings : IAppSettings
    {
        #region Methods

        public void OpenAppSettings()
        {
            try
            {
                Intent intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS");
                // NewTask lets the settings screen start as its own task, and the "package" Uri
                // points that screen at this app.
                intent.AddFlags(ActivityFlags.NewTask);
                Android.Net.Uri uri = Android.Net.Uri.FromParts("package", Xamarin.Essentials.AppInfo.PackageName, null);
                intent.SetData(uri);
                MainActivity.Instance.StartActivity(intent);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        #endregion
    }
}
