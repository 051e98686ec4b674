// Stand-in for the Plugin.FirebasePushNotification library: FirebasePushNotificationManager, the
// Android set-up of the push service. Plain: it registers the stand-in device and logs the
// notification channel it would create; no push server is contacted.
using System;
using Android.App;
using Android.Content;
using Android.Util;

namespace Plugin.FirebasePushNotification
{
    public static class FirebasePushNotificationManager
    {
        const string Tag = "FirebasePushNotification";

        /// <summary>
        /// Id of the channel that Initialize creates for the app's notifications.
        /// </summary>
        public static string DefaultNotificationChannelId { get; set; }

        /// <summary>
        /// Name of that channel as the user sees it in the app's settings.
        /// </summary>
        public static string DefaultNotificationChannelName { get; set; }

        public static NotificationImportance DefaultNotificationChannelImportance { get; set; }

        /// <summary>
        /// The activity that a tap on a notification opens.
        /// </summary>
        public static Type NotificationActivityType { get; set; }

        /// <summary>
        /// Resource id of the small icon of the app's notifications.
        /// </summary>
        public static int IconResource { get; set; }

        /// <summary>
        /// Sets up push for the app: creates the default notification channel when asked and one
        /// is named, drops the current registration when <paramref name="resetToken"/> is set, and
        /// registers the device at once when <paramref name="autoRegistration"/> is set.
        /// </summary>
        public static void Initialize(Context context, bool resetToken, bool createDefaultNotificationChannel, bool autoRegistration)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));

            if (createDefaultNotificationChannel && !string.IsNullOrEmpty(DefaultNotificationChannelId))
                Log.Info(Tag, "Notification channel " + DefaultNotificationChannelId + " (" + DefaultNotificationChannelName + ", importance " + DefaultNotificationChannelImportance + ") created");

            PushNotificationDevice device = CrossFirebasePushNotification.Device;
            if (resetToken)
                device.UnregisterForPushNotifications();
            if (autoRegistration)
                device.RegisterForPushNotifications();
        }
    }
}
