// Stand-in for Firebase Cloud Messaging's Android binding (Firebase.Messaging):
// FirebaseMessagingService, the base of the app's push service. Plain: no push server exists, so
// nothing calls it here.
using Android.App;
using Android.Runtime;

namespace Firebase.Messaging
{
    /// <summary>
    /// Told of each new registration token and each push message that arrives.
    /// </summary>
    [Register("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
    public class FirebaseMessagingService : Service
    {
        public virtual void OnNewToken(string token)
        {
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }
}
