// Stand-in for the Android runtime (Mono.Android): JNINativeWrapper, which wraps the callbacks that
// Java calls into managed code. Nothing calls in from Java here, so the delegate is kept as given.
using System;

namespace Android.Runtime
{
    /// <summary>
    /// Prepares a managed callback for registration with Java.
    /// </summary>
    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate itself: with no Java VM there is no native transition to guard.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException(nameof(dlg));
            return dlg;
        }
    }
}
