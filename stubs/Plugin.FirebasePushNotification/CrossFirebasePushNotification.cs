// Stand-in for the Plugin.FirebasePushNotification library: the device's push service, with no push server behind it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.FirebasePushNotification.Abstractions;

namespace Plugin.FirebasePushNotification
{
    public static class CrossFirebasePushNotification
    {
        static readonly Lazy<PushNotificationDevice> current = new Lazy<PushNotificationDevice>(() => new PushNotificationDevice());

        public static IFirebasePushNotification Current => current.Value;

        /// <summary>
        /// The stand-in device itself, for the side of a run that plays the push server.
        /// </summary>
        public static PushNotificationDevice Device => current.Value;
    }

    /// <summary>
    /// Holds the registration token and the subscribed topics. A token exists once the app has
    /// registered; SetToken and Receive play what the push server would send.
    /// </summary>
    public class PushNotificationDevice : IFirebasePushNotification
    {
        readonly HashSet<string> topics = new HashSet<string>();

        public string Token { get; private set; }

        public IReadOnlyCollection<string> Topics => topics;

        public event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh;

        public event EventHandler<FirebasePushNotificationDataEventArgs> OnNotificationReceived;

        public Task<string> GetTokenAsync()
        {
            return Task.FromResult(Token);
        }

        public void Subscribe(string topic)
        {
            topics.Add(topic);
        }

        public void RegisterForPushNotifications()
        {
            if (string.IsNullOrEmpty(Token))
                SetToken(Guid.NewGuid().ToString("N"));
        }

        public void UnregisterForPushNotifications()
        {
            Token = null;
            topics.Clear();
        }

        public void SetToken(string token)
        {
            Token = token;
            OnTokenRefresh?.Invoke(this, new FirebasePushNotificationTokenEventArgs(token));
        }

        public void Receive(IDictionary<string, object> data)
        {
            OnNotificationReceived?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));
        }
    }
}
