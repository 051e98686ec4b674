/*
 * Reports Android safe-area insets for ISafeArea as a zero Thickness on every side and never null,
 * so shared layouts add no padding on Android.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Operator.Website.NativeApp.Droid.DependencyServices;
using AndroidApp = Android.App.Application;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.View;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Xamarin.Forms;

[assembly: Dependency(typeof(SafeArea))]
namespace Operator.Website.NativeApp.Droid.DependencyServices
{
    public class SafeArea : ISafeArea
    {

        #region Methods

        public Thickness? GetSafeArea()
        {
            return new Thickness(0);
        }

        #endregion
    }
}
