// Stand-in for the Xamarin.CommunityToolkit library: maps the toolkit's XAML namespace
// (xmlns:ext="http://xamarin.com/schemas/2020/toolkit") to the CLR namespaces the app's XAML reaches
// through it ({ext:Translate ...} and ext:TouchEffect.NativeAnimation).
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Extensions")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Effects")]
