// Stand-in for Firebase Cloud Messaging's Android binding (Firebase.Messaging): RemoteMessage, a push
// message handed to FirebaseMessagingService.
using Android.Runtime;

namespace Firebase.Messaging
{
    /// <summary>
    /// A push message. The app's service only passes it on to its base class.
    /// </summary>
    [Register("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
    public sealed class RemoteMessage : Java.Lang.Object
    {
    }
}
