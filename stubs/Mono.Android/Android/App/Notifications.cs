// Stand-in for android.app notification types as bound by the Android runtime (Mono.Android): the
// channel importance the push setup names and the PendingIntent that the Marketing Cloud binding
// returns. No notification is shown here.
using System;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// Importance of a notification channel.
    /// </summary>
    public enum NotificationImportance
    {
        High = 4
    }

    /// <summary>
    /// A Java pending intent.
    /// </summary>
    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed class PendingIntent : Java.Lang.Object
    {
        internal PendingIntent(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
