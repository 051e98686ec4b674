// Stand-in for the Android runtime (Mono.Android): ResourceIdManager, which the Resource designer
// classes call from their static constructors.
namespace Android.Runtime
{
    /// <summary>
    /// Keeps resource ids of library assemblies in step with the app's.
    /// </summary>
    public static class ResourceIdManager
    {
        /// <summary>
        /// Nothing to update: the app's Resource constants are the only resource ids here.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
