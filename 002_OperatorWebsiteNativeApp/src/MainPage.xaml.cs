/*
 * Builds the main page and, each time it appears, asks the platform's safe-area service for insets
 * and stores the top and bottom values in shared system resources.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Operator.Website.NativeApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage
    {
        public MainPage()
        {
            InitializeComponent();

            try
            {
                // The handler runs on every appearance, so the stored heights are refreshed each
                // time.
                Appearing += (q, w) =>
                {
                    Thickness? safeArea = DependencyService.Get<ISafeArea>()?.GetSafeArea();

                    // When no service is registered or it returns null, the earlier heights stay
                    // as they were.
                    if (safeArea != null)
                    {
                        SystemResources.Resources.SafeAreaTopHeight = safeArea.Value.Top;
                        SystemResources.Resources.SafeAreaBottomHeight = safeArea.Value.Bottom;
                    }
                };
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }
    }
}
