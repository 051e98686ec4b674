/*
 * Registers an exported Firebase messaging service with an intent filter for instance-ID events; a
 * new token only writes fixed log lines, and received messages go straight to the base
 * FirebaseMessagingService handling.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Support.V4.Content;
using Android.Widget;
using Android.Util;
using Android.App;
using Firebase.Messaging;

namespace Operator.Website.NativeApp.Droid
{
    [Service(Exported = true)]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseIIDService";

        public override void OnNewToken(string token)
        {
            Log.Error(TAG, "S");
            Log.Debug(TAG, "HELLO");
            Log.Debug(TAG, "Token received");
        }

        public override void OnMessageReceived(RemoteMessage p0)
        {
            base.OnMessageReceived(p0);
        }
    }
}
