using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
	/// <summary>
	/// Internal init caller, which will init MR
	/// </summary>
	internal sealed class XCTInitCaller
	{
		/// <summary>
		/// Forwards to the toolkit's static initializer; each call runs that initializer again.
		/// </summary>
		public void CallInit() => Xamarin.CommunityToolkit.Helpers.XCT.Init();
	}
}
