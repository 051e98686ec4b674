// Stand-in for the Java Marketing Cloud SDK: com.salesforce.marketingcloud.MarketingCloudConfig and
// its Builder. Plain: the builder keeps the values set on it and build makes a config of them.
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// The SDK's config, as built.
    /// </summary>
    public sealed class MarketingCloudConfig : JavaInstance
    {
        /// <summary>
        /// Builder setters write straight into a private config object, and build returns a
        /// memberwise copy of it, so a config already built keeps its values when the builder is
        /// set again; build here checks no field and returns a config even when nothing was set.
        /// </summary>
        public static readonly JavaClass JavaType = new ConfigClass();

        private MarketingCloudConfig()
            : base(JavaType)
        {
        }

        public string ApplicationId { get; private set; }

        public string AccessToken { get; private set; }

        public string SenderId { get; private set; }

        public string Mid { get; private set; }

        public string MarketingCloudServerUrl { get; private set; }

        public bool GeofencingEnabled { get; private set; }

        public bool DelayRegistrationUntilContactKeyIsSet { get; private set; }

        public bool AnalyticsEnabled { get; private set; }

        public bool InboxEnabled { get; private set; }

        public bool PiAnalyticsEnabled { get; private set; }

        public NotificationCustomizationOptions NotificationCustomizationOptions { get; private set; }

        /// <summary>
        /// The class's static side: builder() gives a new builder.
        /// </summary>
        private sealed class ConfigClass : JavaClass
        {
            public ConfigClass()
                : base("com/salesforce/marketingcloud/MarketingCloudConfig", "java/lang/Object")
            {
            }

            public override object InvokeStatic(string member, object[] args)
            {
                if (member == "builder.()Lcom/salesforce/marketingcloud/MarketingCloudConfig$Builder;")
                    return new Builder();
                return base.InvokeStatic(member, args);
            }
        }

        /// <summary>
        /// MarketingCloudConfig.Builder: each setter keeps its value and returns the builder itself.
        /// </summary>
        public sealed class Builder : JavaInstance
        {
            public static readonly JavaClass JavaType = new JavaClass("com/salesforce/marketingcloud/MarketingCloudConfig$Builder", "java/lang/Object");

            private readonly MarketingCloudConfig values = new MarketingCloudConfig();

            internal Builder()
                : base(JavaType)
            {
            }

            public override object Invoke(string member, params object[] args)
            {
                switch (member.Substring(0, member.IndexOf(".(", System.StringComparison.Ordinal)))
                {
                    case "setApplicationId":
                        values.ApplicationId = (string)args[0];
                        return this;
                    case "setAccessToken":
                        values.AccessToken = (string)args[0];
                        return this;
                    case "setSenderId":
                        values.SenderId = (string)args[0];
                        return this;
                    case "setMid":
                        values.Mid = (string)args[0];
                        return this;
                    case "setMarketingCloudServerUrl":
                        values.MarketingCloudServerUrl = (string)args[0];
                        return this;
                    case "setGeofencingEnabled":
                        values.GeofencingEnabled = (bool)args[0];
                        return this;
                    case "setDelayRegistrationUntilContactKeyIsSet":
                        values.DelayRegistrationUntilContactKeyIsSet = (bool)args[0];
                        return this;
                    case "setAnalyticsEnabled":
                        values.AnalyticsEnabled = (bool)args[0];
                        return this;
                    case "setInboxEnabled":
                        values.InboxEnabled = (bool)args[0];
                        return this;
                    case "setPiAnalyticsEnabled":
                        values.PiAnalyticsEnabled = (bool)args[0];
                        return this;
                    case "setNotificationCustomizationOptions":
                        values.NotificationCustomizationOptions = (NotificationCustomizationOptions)args[0];
                        return this;
                    case "build":
                        return (MarketingCloudConfig)values.MemberwiseClone();
                    default:
                        return base.Invoke(member, args);
                }
            }
        }
    }
}
