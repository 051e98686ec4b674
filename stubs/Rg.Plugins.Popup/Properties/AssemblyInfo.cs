// Stand-in for the Rg.Plugins.Popup library: maps the library's XAML namespace
// (xmlns:rg="http://rotorgames.com") to the CLR namespace the app's XAML reaches through it
// (<rg:ScaleAnimation .../>).
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://rotorgames.com", "Rg.Plugins.Popup.Animations")]
