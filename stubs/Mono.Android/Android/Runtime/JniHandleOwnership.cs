// Stand-in for the Android runtime (Mono.Android): who owns a JNI reference handed to a wrapper.
namespace Android.Runtime
{
    /// <summary>
    /// Whether the receiver takes over (and later frees) the reference it is given.
    /// </summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }
}
