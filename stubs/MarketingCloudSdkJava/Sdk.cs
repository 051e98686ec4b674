// Stand-in for the Java Marketing Cloud SDK: the started SDK, an object of
// com.salesforce.marketingcloud.MarketingCloudSdk, with its push message and registration managers.
using System;
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// The SDK that init made.
    /// </summary>
    public sealed class Sdk : JavaInstance
    {
        internal Sdk()
            : base(SdkClass.Instance)
        {
        }

        /// <summary>
        /// The config of the latest init.
        /// </summary>
        public MarketingCloudConfig Config { get; internal set; }

        public PushMessageManager PushMessageManager { get; } = new PushMessageManager();

        public RegistrationManager RegistrationManager { get; } = new RegistrationManager();

        public override object Invoke(string member, params object[] args)
        {
            switch (member)
            {
                case "getPushMessageManager.()Lcom/salesforce/marketingcloud/messages/push/PushMessageManager;":
                    return PushMessageManager;
                case "getRegistrationManager.()Lcom/salesforce/marketingcloud/registration/RegistrationManager;":
                    return RegistrationManager;
                default:
                    return base.Invoke(member, args);
            }
        }
    }
}
