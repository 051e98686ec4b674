// Stand-in for the Java Marketing Cloud SDK (the library packaged with the app): installs its
// classes on the stand-in device, as installing the app puts the library's classes there.
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// The SDK's Java classes that the binding 001 reaches.
    /// </summary>
    public static class MarketingCloudLibrary
    {
        /// <summary>
        /// Installs the classes; installing again keeps the same classes and their state.
        /// </summary>
        public static void Install()
        {
            JavaClasses.Register(SdkClass.Instance);
            JavaClasses.Register(MarketingCloudConfig.JavaType);
            JavaClasses.Register(MarketingCloudConfig.Builder.JavaType);
            JavaClasses.Register(NotificationCustomizationOptions.JavaType);
            JavaClasses.Register(InitializationStatus.JavaType);
            JavaClasses.Register(InitializationStatus.StatusType);
            JavaClasses.Register(PushMessageManager.JavaType);
            JavaClasses.Register(RegistrationManager.JavaType);
        }

        /// <summary>
        /// The SDK started by MarketingCloudSdk.init; null before.
        /// </summary>
        public static Sdk Sdk
        {
            get { return SdkClass.Instance.Sdk; }
        }
    }
}
