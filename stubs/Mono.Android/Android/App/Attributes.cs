// Stand-in for the manifest attributes of the Android runtime (Mono.Android): Activity, Service and
// IntentFilter. Metadata only: no AndroidManifest.xml is generated here.
using System;
using Android.Content.PM;

namespace Android.App
{
    /// <summary>
    /// Declares an activity in the manifest.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public bool HardwareAccelerated { get; set; }

        public bool Exported { get; set; }

        public LaunchMode LaunchMode { get; set; }
    }

    /// <summary>
    /// Declares a service in the manifest.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    /// <summary>
    /// Declares the intent actions a component answers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }
}
