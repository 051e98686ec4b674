// Stand-in for android.content.Intent as bound by the Android runtime (Mono.Android): an action,
// flags and a data URI, kept as given.
using System;
using System.Text;
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// A description of an operation to perform.
    /// </summary>
    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; set; }

        public ActivityFlags Flags { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        /// <summary>
        /// Short form as the system log shows it, e.g. "Intent { act=... flg=0x10000000 dat=... }".
        /// </summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder("Intent {");
            if (Action != null)
                text.Append(" act=").Append(Action);
            if (Flags != 0)
                text.Append(" flg=0x").Append(((int)Flags).ToString("x"));
            if (Data != null)
                text.Append(" dat=").Append(Data);
            return text.Append(" }").ToString();
        }
    }

    /// <summary>
    /// Flags that change how an activity is started.
    /// </summary>
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }
}
