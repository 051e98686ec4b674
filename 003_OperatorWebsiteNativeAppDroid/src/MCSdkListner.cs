/*
 * Holds the callbacks given to the Marketing Cloud SDK. MCSdkListner receives the initialization
 * outcome, MCReadyListener turns on push messaging once the SDK is ready, and MCWriteLogListener
 * prints SDK log lines to the console. The initialization outcome goes into a
 * TaskCompletionSource: null when the status is usable, or a fault built from the SDK's
 * unrecoverable exception when it is not.
 */
using System;
using System.Threading.Tasks;
using Android.Gms.Common;
using Com.Salesforce.Marketingcloud;
using Java.Lang;
using Operator.Website.NativeApp.Droid;
using static Com.Salesforce.Marketingcloud.InitializationStatus;

namespace Operator.Website.NativeApp.Droid
{
    public class MCSdkListner : Java.Lang.Object, MarketingCloudSdk.IInitializationListener
    {
        private readonly MainActivity _application;
        /// <summary>
        /// Only the first outcome is stored, because TrySetResult and TrySetException leave an
        /// already completed task unchanged.
        /// </summary>
        private readonly TaskCompletionSource<string> _taskCompletionSource;
        /// <summary>
        /// The activity is kept so that a Play Services error dialog can be shown over it.
        /// </summary>
        public MCSdkListner(MainActivity application)
        {
            _application = application;
            _taskCompletionSource = new TaskCompletionSource<string>();
        }

        public void Complete(InitializationStatus status)
        {
            try
            {
                if (status.IsUsable)
                {
                    var statusCode = status.InvokeStatus();
                    // Degraded functionality still counts as usable and still completes the task
                    // with null; only a location error whose Play Services code the user can
                    // resolve leads to a dialog.
                    if (statusCode == Status.CompletedWithDegradedFunctionality)
                    {
                        if (status.LocationsError())
                        {
                            if (GoogleApiAvailability.Instance.IsUserResolvableError(status.PlayServicesStatus()))
                            {
                                // The Play Services status code serves as both the error code and
                                // the dialog's request code.
                                GoogleApiAvailability.Instance.ShowErrorDialogFragment(_application, status.PlayServicesStatus(), status.PlayServicesStatus());
                            }
                        }
                        else
                        {
                            status.MessagingPermissionError();
                        }
                    }
                    _taskCompletionSource.TrySetResult(null);
                }
                else
                {
                    var exception = status.UnrecoverableException();
                    // The Java exception's text is wrapped in a .NET Exception, so code awaiting
                    // the task sees it fault.
                    _taskCompletionSource.TrySetException(new System.Exception(exception.ToString()));
                }

            }
            catch (System.Exception ex)
            { }
        }
    }
    public class MCReadyListener : Java.Lang.Object, MarketingCloudSdk.IWhenReadyListener
    {
        public MCReadyListener()
        { }
        public void Ready(MarketingCloudSdk sdk)
        {
            // Enables push through the static SDK instance and not through the sdk argument.
            MarketingCloudSdk.Instance.PushMessageManager.EnablePush();
        }
    }
    public class MCWriteLogListener : Java.Lang.Object, IMCLogListener
    {
        public void Out(int level, string tag, string message, Java.Lang.Throwable throwable)
        {
            Console.WriteLine("Level: " + level + " Tag: " + tag);
            Console.WriteLine("Message: " + message);
            Console.WriteLine("Throwable: " + throwable);
            Console.WriteLine(",,,,,,,,,,,,,,,,,,,,,,,,,,,,,");
        }
    }
}
