// Stand-in for the Android runtime (Mono.Android): a Java class on the stand-in device. The stand-in
// of a Java library installed with the app derives from it to answer the class's static members by
// their encoded JNI name ("name.(signature)"), and registers it with JavaClasses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Java.Interop
{
    /// <summary>
    /// A Java class: its JNI name, the classes and interfaces it extends or implements, and its
    /// static members.
    /// </summary>
    public class JavaClass
    {
        public JavaClass(string name, params string[] superTypes)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            SuperTypes = superTypes ?? new string[0];
        }

        /// <summary>
        /// JNI name, e.g. "com/example/Sdk".
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// JNI names of the classes and interfaces that this class extends or implements.
        /// </summary>
        public IReadOnlyList<string> SuperTypes { get; }

        /// <summary>
        /// True when an object of this class is also one of the named class or interface.
        /// </summary>
        public bool IsAssignableTo(string className)
        {
            return Name == className || SuperTypes.Contains(className);
        }

        /// <summary>
        /// Calls a static method, named "name.(signature)", with its arguments as Java gives them
        /// (bool, int, long, double, string, a JavaInstance or null); returns its result the same way.
        /// </summary>
        public virtual object InvokeStatic(string member, object[] args)
        {
            throw NoSuchMember(member);
        }

        /// <summary>
        /// Reads a static field, named "NAME.type".
        /// </summary>
        public virtual object GetStaticField(string field)
        {
            throw NoSuchMember(field);
        }

        /// <summary>
        /// The error for a member that this class does not have.
        /// </summary>
        public NotSupportedException NoSuchMember(string member)
        {
            return new NotSupportedException("Java member '" + Name + "." + member + "' is not part of the installed library");
        }

        public override string ToString()
        {
            return Name.Replace('/', '.');
        }
    }
}
