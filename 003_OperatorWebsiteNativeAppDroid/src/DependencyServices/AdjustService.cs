/*
 * Sends two kinds of tracking events to the Adjust SDK, a placed bet and a finished registration,
 * as the Android implementation of IAdjustService. Each method checks the stored tracking setting,
 * builds one AdjustEvent from an event token in the shared config, attaches revenue and callback
 * or partner parameters, then tracks it. Any exception is logged and not passed to the caller.
 */
using System;
using Com.Adjust.Sdk;
using Operator.Website.NativeApp.Droid.DependencyServices;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Forms;

[assembly: Dependency(typeof(AdjustService))]
namespace Operator.Website.NativeApp.Droid.DependencyServices
{
    public class AdjustService : IAdjustService
    {
        #region Methods

        public void SetPlaceBet(double amount, string currency, string betId, string sportType)
        {
            try
            {
                // Returns before the config is read or an event is built, so no event is sent
                // while tracking is off.
                if (!Settings.IsTrackingAllowed) return;
                var trackingEvent = new AdjustEvent(ConfigHelper.Static.Config.Adjust.BetEventToken);
                trackingEvent.SetRevenue(amount, currency);
                trackingEvent.SetOrderId(betId);
                // "ref" carries the current balance's Id; the bet id goes into both the order id
                // and "ref_pari".
                trackingEvent.AddCallbackParameter("ref", SystemResources.Resources.CurrentBalance.Id.ToString());
                trackingEvent.AddCallbackParameter("ref_pari", betId);
                // A null sportType leaves out "type_sport" entirely.
                if (sportType != null)
                    trackingEvent.AddCallbackParameter("type_sport", sportType);
                Adjust.TrackEvent(trackingEvent);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public void SetRegistrationFinished(string command, string userId, string montant, string codePromo)
        {
            try
            {
                if (!Settings.IsTrackingAllowed) return;
                var trackingEvent = new AdjustEvent(ConfigHelper.Static.Config.Adjust.SignupEventToken); // EVENT SIGNUP

                // A montant that does not parse leaves montantInvest at 0, so a revenue of 0 EUR
                // is still sent; parsing follows the current culture.
                double.TryParse(montant, out double montantInvest);
                trackingEvent.SetRevenue(montantInvest, "EUR");

                trackingEvent.AddCallbackParameter("codePromo", codePromo);
                trackingEvent.AddCallbackParameter("ref", userId);
                trackingEvent.AddPartnerParameter("ref", userId);
                // The raw montant string is sent with a prefix, e.g. "25" becomes "APP_SPORT:25".
                trackingEvent.AddPartnerParameter("cg", "APP_SPORT:" + montant);// amount invested
                Adjust.TrackEvent(trackingEvent);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion
    }
}
