using Operator.Website.NativeApp.Resources.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Authorization
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtpAuthorizationPage : ContentPage
    {
        /// <summary>
        /// The hidden entry that takes the typed code; the digit cells only show it.
        /// </summary>
        private CustomClearEntry MainEntry;

        public OtpAuthorizationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the view for one code-digit cell, with each cell bound to an item that exposes
        /// Width, Text and IsValid.
        /// </summary>
        private static DataTemplate CreateCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var entry = new CustomEntry();

                entry.SetBinding(VisualElement.WidthRequestProperty, "Width");
                // Height is bound to Width as well, which keeps each cell square.
                entry.SetBinding(VisualElement.HeightRequestProperty, "Width");
                entry.SetDynamicResource(CustomEntry.EntryColorProperty, "ColorBackgroundInputSecondary");
                // Two-way binding lets typed digits flow back into the item.
                entry.SetBinding(CustomEntry.TextProperty, "Text", BindingMode.TwoWay);
                entry.SetValue(CustomEntry.ContentMarginProperty, new Thickness(0));
                // IsValid is two-way too, so the entry can report validity back to the item as
                // well as show it.
                entry.SetBinding(CustomEntry.IsValidProperty, "IsValid", BindingMode.TwoWay);
                entry.SetValue(CustomEntry.HorizontalTextAlignmentProperty, TextAlignment.Center);
                entry.SetValue(CustomEntry.TopPlaceholderVisibleProperty, false);

                return entry;
            });
        }

        /// <summary>
        /// A tap on the digit cells gives the keyboard to the hidden entry.
        /// </summary>
        private void OnTextButtonClicked(object sender, System.EventArgs e)
        {
            MainEntry.Focus();
        }

        /// <summary>
        /// Builds one digit cell for the page's OtpItemTemplate.
        /// </summary>
        private sealed class OtpItemTemplateLoader
        {
            internal OtpAuthorizationPage root;

            internal object LoadDataTemplate()
            {
                return CreateCellTemplate().CreateContent();
            }
        }
    }
}
