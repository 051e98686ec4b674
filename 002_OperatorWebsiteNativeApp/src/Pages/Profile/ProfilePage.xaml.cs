/*
 * Code-behind for the profile page: once the XAML loads, it hides the safe area on the content's
 * view model, and it tells that view model each time the page appears.
 */
using Operator.Website.NativeApp.ViewModels;
using Operator.Website.NativeApp.ViewModels.Profile;
using System;
using Xamarin.CommunityToolkit.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ProfilePage : ContentPage
    {

        public ProfilePage()
        {
            InitializeComponent();
            try
            {
                // The cast throws if Content is null or its binding context isn't a BaseViewModel;
                // the empty catch lets construction finish with the safe area unchanged.
                var viewModel = (BaseViewModel)Content.BindingContext;
                viewModel.SafeAreaVisible = false;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The profile view's own view model is told each time this page shows.
        /// </summary>
        protected override void OnAppearing()
        {
            // Unlike the constructor, this uses a soft cast, so a missing content or view model
            // skips the notification instead of throwing.
            base.OnAppearing();
            (Content?.BindingContext as BaseViewModel)?.RaiseOnShowing();
        }



    }
}
