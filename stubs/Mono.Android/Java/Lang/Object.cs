// Stand-in for java.lang.Object as bound by the Android runtime (Mono.Android): the base of every
// managed peer. No Java VM exists here: an Object made in managed code gets its Java side (a callable
// wrapper on the stand-in device) when its Handle is first asked for, as when it is handed to Java;
// a peer is bound to its reference, and GetObject finds it again or wraps a Java-side object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// Base class of the bound Java types and of managed classes that implement Java interfaces.
    /// </summary>
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        private IntPtr handle;

        /// <summary>
        /// True for an Object made in managed code until its callable wrapper is made.
        /// </summary>
        private bool wrapperDue;

        public Object()
        {
            wrapperDue = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        /// <summary>
        /// The JNI reference of the Java side; IntPtr.Zero when there is none.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (wrapperDue)
                {
                    wrapperDue = false;
                    SetHandle(JniHandles.ToHandle(new JavaCallableWrapper(this)), JniHandleOwnership.DoNotTransfer);
                }
                return handle;
            }
        }

        public virtual JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        /// <summary>
        /// Takes the given reference as this peer's Java side.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                JniHandles.Bind(value, this);
        }

        /// <summary>
        /// The managed peer of a Java reference: the one bound to it, else a new wrapper of type T
        /// (or of T's invoker); the null reference gives null.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            return (T)JniHandles.GetPeer(handle, typeof(T), transfer);
        }

        /// <summary>
        /// Form used by callbacks from Java, which also pass the JNI environment.
        /// </summary>
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            JniHandles.Unbind(handle, this);
            wrapperDue = false;
            handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
