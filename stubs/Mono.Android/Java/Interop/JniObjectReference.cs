// Stand-in for Java.Interop's JniObjectReference (Mono.Android): a JNI reference as the generated
// bindings pass it around. No Java VM exists here: the references are those of the stand-in
// device's reference table (JniHandles).
using System;

namespace Java.Interop
{
    /// <summary>
    /// A raw JNI object reference; Handle is IntPtr.Zero for the null reference.
    /// </summary>
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public bool IsValid
        {
            get { return Handle != IntPtr.Zero; }
        }
    }
}
