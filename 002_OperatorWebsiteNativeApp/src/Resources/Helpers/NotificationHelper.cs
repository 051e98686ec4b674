/*
 * Hooks the app into Firebase push notifications through a lazily created shared instance. Init
 * subscribes to token refresh and runs the handler once with the current token, so the token
 * appears in an alert both at start-up and whenever it changes.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Plugin.FirebasePushNotification;
using Plugin.FirebasePushNotification.Abstractions;
using System;
using Device = Xamarin.Forms.Device;

namespace Operator.Website.NativeApp.Resources.Helpers
{
	public class NotificationHelper
	{
		private static NotificationHelper _instance;
		private string? _lastMessageId;

		public static NotificationHelper Current
		{
			get
			{
				_instance ??= new NotificationHelper();
				return _instance;
			}
		}

		public void Init()
		{
			try
			{
				// Nothing is subscribed when the plugin has no current instance.
				if (CrossFirebasePushNotification.Current != null)
				{
					CrossFirebasePushNotification.Current.OnTokenRefresh += OnTokenRefresh;

					CrossFirebasePushNotification.Current.OnNotificationReceived += (s, p) =>
					{
					};

					OnTokenRefresh(null, new FirebasePushNotificationTokenEventArgs(CrossFirebasePushNotification.Current.Token));
				}
			}
			catch (Exception)
			{
			}
		}

		public void Dispose()
		{
			CrossFirebasePushNotification.Current.UnregisterForPushNotifications();
		}

		private void OnTokenRefresh(object? source, FirebasePushNotificationTokenEventArgs e)
		{
			// The handler ignores the event arguments and reads the token from the plugin
			// directly.
			var logMessage = CrossFirebasePushNotification.Current.Token;

			AlertHelper.ShowAlert(logMessage, AlertTypeEnum.Normal, "Ok");
		}
	}
}
