// Stand-in for the Android runtime (Mono.Android): the attributes that bindings and app code put on
// their types and members (Register, GeneratedEnum, StringDef). Metadata only: no Java callable
// wrappers or manifest entries are generated from them here.
using System;

namespace Android.Runtime
{
    /// <summary>
    /// Ties a managed type or member to its Java name, JNI signature and connector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
            : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; set; }

        public string Connector { get; set; }

        /// <summary>
        /// True when the Java class already exists and no Java callable wrapper is to be made.
        /// </summary>
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>
    /// Marks an int that Java passes as a managed enum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the constant fields whose values a string parameter is limited to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class StringDefAttribute : Attribute
    {
        public string Type { get; set; }

        public string[] Fields { get; set; }
    }
}
