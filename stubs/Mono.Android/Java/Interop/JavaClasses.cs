// Stand-in for the Android runtime (Mono.Android): the Java classes installed on the stand-in
// device. The device installs the stand-ins of the app's Java libraries here before the app starts;
// a bound class with no entry has no Java side, and calls to it end in NotSupportedException.
using System;
using System.Collections.Concurrent;

namespace Java.Interop
{
    /// <summary>
    /// The installed Java classes, by JNI name.
    /// </summary>
    public static class JavaClasses
    {
        private static readonly ConcurrentDictionary<string, JavaClass> classes = new ConcurrentDictionary<string, JavaClass>();

        /// <summary>
        /// Installs the class under its JNI name, in place of any installed before.
        /// </summary>
        public static void Register(JavaClass javaClass)
        {
            if (javaClass == null)
                throw new ArgumentNullException(nameof(javaClass));
            classes[javaClass.Name] = javaClass;
        }

        /// <summary>
        /// The installed class of that name; null when there is none.
        /// </summary>
        public static JavaClass Find(string name)
        {
            return name != null && classes.TryGetValue(name, out JavaClass javaClass) ? javaClass : null;
        }
    }
}
