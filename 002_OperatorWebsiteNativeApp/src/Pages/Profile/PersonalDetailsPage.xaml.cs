/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
namespace Operator.Website.NativeApp.Pages.Profile
{
    using Xamarin.Forms.Xaml;


    /// <summary>
    /// Class PersonalDetailsPage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalDetailsPage
    {
        public PersonalDetailsPage()
        {
            // Builds the XAML-defined content; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
