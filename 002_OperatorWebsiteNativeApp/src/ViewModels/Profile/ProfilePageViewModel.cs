/*
 * A profile page view model whose only work is setting its localized title.
 */
using Operator.Website.NativeApp.Resources.Helpers;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class ProfilePageViewModel : BaseViewModel
    {
        public ProfilePageViewModel()
        {
            Title = LanguageHelper.GetString("Profile");
        }
    }
}
