// Stand-in for the Java Marketing Cloud SDK: com.salesforce.marketingcloud.InitializationStatus, the
// outcome that init hands its listener, and its Status enum. Plain: with no server and no location
// features to start, init always succeeds.
using System.Collections.Generic;
using Java.Interop;

namespace MarketingCloudSdkJava
{
    /// <summary>
    /// An init outcome.
    /// </summary>
    public sealed class InitializationStatus : JavaInstance
    {
        public static readonly JavaClass JavaType = new JavaClass("com/salesforce/marketingcloud/InitializationStatus", "java/lang/Object");

        public static readonly JavaClass StatusType = new StatusClass();

        private readonly StatusConstant status;

        private InitializationStatus(StatusConstant status)
            : base(JavaType)
        {
            this.status = status;
        }

        /// <summary>
        /// A successful init: usable, with no location, messaging or Play services error.
        /// </summary>
        internal static InitializationStatus Success()
        {
            return new InitializationStatus(((StatusClass)StatusType).Constants["SUCCESS"]);
        }

        public override object Invoke(string member, params object[] args)
        {
            switch (member)
            {
                case "isUsable.()Z":
                    return status.Name != "FAILED";
                case "status.()Lcom/salesforce/marketingcloud/InitializationStatus$Status;":
                    return status;
                case "locationsError.()Z":
                case "messagingPermissionError.()Z":
                    return false;
                case "playServicesStatus.()I":
                    return 0;
                case "unrecoverableException.()Ljava/lang/Throwable;":
                    return null;
                default:
                    return base.Invoke(member, args);
            }
        }

        /// <summary>
        /// InitializationStatus.Status: one object per constant, read from its static field.
        /// </summary>
        private sealed class StatusClass : JavaClass
        {
            public StatusClass()
                : base("com/salesforce/marketingcloud/InitializationStatus$Status", "java/lang/Enum", "java/lang/Object")
            {
                foreach (string name in new[] { "SUCCESS", "COMPLETED_WITH_DEGRADED_FUNCTIONALITY", "FAILED" })
                    Constants.Add(name, new StatusConstant(this, name));
            }

            public Dictionary<string, StatusConstant> Constants { get; } = new Dictionary<string, StatusConstant>();

            public override object GetStaticField(string field)
            {
                return Constants.TryGetValue(field.Substring(0, field.IndexOf('.')), out StatusConstant constant) ? constant : base.GetStaticField(field);
            }
        }

        private sealed class StatusConstant : JavaInstance
        {
            public StatusConstant(JavaClass javaClass, string name)
                : base(javaClass)
            {
                Name = name;
            }

            public string Name { get; }
        }
    }
}
