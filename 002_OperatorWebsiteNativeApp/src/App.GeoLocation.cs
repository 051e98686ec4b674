/*
 * Asks a geo-blocking helper for a flag: a false result shows a geo location alert, and a true
 * result dismisses that alert. The shared ShowGeoLocation flag ties the two branches together, so
 * the alert is shown at most once until the dismissal branch clears the flag.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Singular;
using System.Net.Http;
using Polly;
using Plugin.FirebasePushNotification;
using Operator.Website.NativeApp.Pages;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using SQLite;
using Newtonsoft.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Plugin.Fingerprint;
using Polly.Extensions.Http;
using Polly.Timeout;
using Operator.Website.NativeApp.Resources.Helpers;

namespace Operator.Website.NativeApp
{
    /// <summary>
    /// class from App Xamarin form
    /// </summary>
    public partial class App : Xamarin.Forms.Application
    {
        /// <summary>
        /// Checks geo blocking and shows or closes the geo location alert
        /// </summary>
        private async void GetGeoLocation()
        {
            bool isGeoLocation = await SolmeDexServiceHelper.GetIsGeoBlocking();

            // A false result from the helper, not a true one, is the case that shows the alert.
            if (!isGeoLocation)
            {
                // On repeated calls this guard stops a second alert from being stacked while the
                // first is still up.
                if (!ShowGeoLocation)
                {
                    ShowGeoLocation = true;

                    MessageParam geoLocation = new MessageParam
                    {
                        Title = "GeoLocationTitle",
                        Message = "GeoLocationDescription",
                        BackgroundColor = Color.FromHex("#DC4605"),
                        AlertType = AlertTypeEnum.NoClose
                    };

                    AlertHelper.ShowAlert(geoLocation);

                    geoLocation = null;
                }
            }
            else
            {

                // The pop happens only when this method's flag and the global popup-open flag are
                // both set.
                if (global::Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.IsPopupDialogOpen && ShowGeoLocation)
                {
                    // Both flags are cleared before awaiting PopAsync, so a call that arrives
                    // during the await does not pop again.
                    ShowGeoLocation = false;
                    global::Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.IsPopupDialogOpen = false;
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
                }
            }
        }
    }
}
