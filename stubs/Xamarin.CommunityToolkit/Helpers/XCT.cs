// Stand-in for the Xamarin.CommunityToolkit library: XCT, the toolkit's start-up call made by the
// Android head.
namespace Xamarin.CommunityToolkit.Helpers
{
    /// <summary>
    /// Toolkit start-up. Everything in this assembly works without set-up, so the call only has to
    /// be safe to make at any time and any number of times.
    /// </summary>
    public static class XCT
    {
        public static void Init()
        {
        }
    }
}
