using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
    }
}
