// Stand-in for Java.Interop's ExportAttribute (Mono.Android): names the Java method through which
// Java code reaches a managed method. Kept as metadata only; no Java callable wrapper is generated.
using System;

namespace Java.Interop
{
    /// <summary>
    /// Exposes the method to Java under the given name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
