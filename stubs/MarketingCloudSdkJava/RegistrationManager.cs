// Stand-in for the Java Marketing Cloud SDK: com.salesforce.marketingcloud.registration.
// RegistrationManager, the device's registration. Plain: the device id is made when the SDK is
// made, and no contact key is set, as the app sets none. Its object is of the interface's own class
// here, since the SDK's implementing class is no concern of the app.
using System;
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// Device id and contact key of the registration.
    /// </summary>
    public sealed class RegistrationManager : JavaInstance
    {
        public static readonly JavaClass JavaType = new JavaClass("com/salesforce/marketingcloud/registration/RegistrationManager", "java/lang/Object");

        internal RegistrationManager()
            : base(JavaType)
        {
        }

        public string DeviceId { get; } = Guid.NewGuid().ToString();

        public string ContactKey { get; }

        public override object Invoke(string member, params object[] args)
        {
            switch (member)
            {
                case "getDeviceId.()Ljava/lang/String;":
                    return DeviceId;
                case "getContactKey.()Ljava/lang/String;":
                    return ContactKey;
                default:
                    return base.Invoke(member, args);
            }
        }
    }
}
