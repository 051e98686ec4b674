// Stand-in for the Java Marketing Cloud SDK: com.salesforce.marketingcloud.notifications.
// NotificationCustomizationOptions, how the SDK would build its notifications. Plain: it keeps the
// small icon it was created with.
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// Notification options made by create(int).
    /// </summary>
    public sealed class NotificationCustomizationOptions : JavaInstance
    {
        public static readonly JavaClass JavaType = new OptionsClass();

        private NotificationCustomizationOptions(int smallIconResId)
            : base(JavaType)
        {
            SmallIconResId = smallIconResId;
        }

        /// <summary>
        /// Drawable resource id of the notifications' small icon.
        /// </summary>
        public int SmallIconResId { get; }

        private sealed class OptionsClass : JavaClass
        {
            public OptionsClass()
                : base("com/salesforce/marketingcloud/notifications/NotificationCustomizationOptions", "java/lang/Object")
            {
            }

            public override object InvokeStatic(string member, object[] args)
            {
                if (member == "create.(I)Lcom/salesforce/marketingcloud/notifications/NotificationCustomizationOptions;")
                    return new NotificationCustomizationOptions((int)args[0]);
                return base.InvokeStatic(member, args);
            }
        }
    }
}
