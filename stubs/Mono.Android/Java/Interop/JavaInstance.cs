// Stand-in for the Android runtime (Mono.Android): an object on the Java side of the stand-in
// device. The stand-in of a Java library derives its objects from it to answer their methods by
// encoded JNI name; a managed object handed to Java is seen there as one too (its callable wrapper).
using System;

namespace Java.Interop
{
    /// <summary>
    /// A Java object: its class and its answer to calls of its methods.
    /// </summary>
    public abstract class JavaInstance
    {
        protected JavaInstance(JavaClass javaClass)
        {
            Class = javaClass ?? throw new ArgumentNullException(nameof(javaClass));
        }

        public JavaClass Class { get; }

        /// <summary>
        /// Calls a method, named "name.(signature)", with its arguments as Java gives them (bool,
        /// int, long, double, string, a JavaInstance or null); returns its result the same way.
        /// </summary>
        public virtual object Invoke(string member, params object[] args)
        {
            throw Class.NoSuchMember(member);
        }

        public override string ToString()
        {
            return Class + "@" + GetHashCode().ToString("x");
        }
    }
}
