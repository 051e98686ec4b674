// Stand-in for the Java Marketing Cloud SDK: com.salesforce.marketingcloud.messages.push.
// PushMessageManager, the SDK's push messaging. Plain: it keeps the push token it is given and
// whether push is on; no registration is sent anywhere. Its object is of the interface's own class
// here, since the SDK's implementing class is no concern of the app.
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// Push token and push switch of the SDK.
    /// </summary>
    public sealed class PushMessageManager : JavaInstance
    {
        public static readonly JavaClass JavaType = new JavaClass("com/salesforce/marketingcloud/messages/push/PushMessageManager", "java/lang/Object");

        internal PushMessageManager()
            : base(JavaType)
        {
        }

        public string PushToken { get; private set; }

        public bool PushEnabled { get; private set; }

        public override object Invoke(string member, params object[] args)
        {
            switch (member)
            {
                case "getPushToken.()Ljava/lang/String;":
                    return PushToken;
                case "setPushToken.(Ljava/lang/String;)V":
                    PushToken = (string)args[0];
                    SdkClass.Instance.LogDebug("push token set");
                    return null;
                case "enablePush.()Z":
                    PushEnabled = true;
                    SdkClass.Instance.LogInfo("push enabled");
                    return true;
                default:
                    return base.Invoke(member, args);
            }
        }
    }
}
