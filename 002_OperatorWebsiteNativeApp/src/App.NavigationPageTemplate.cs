/*
 * Builds, in code, the visual template for navigation pages as a four-row grid: a top safe-area
 * strip, a 62-unit navigation bar, the page's own content, and a 20-unit bottom spacer. The bar
 * stacks a back button, a centered title and a bottom separator line in the same grid cell. The
 * back command, the title text and the title's visibility are bound through the templated parent's
 * BindingContext, so the page using this template must expose NavigateBackCommand, Title and IsIos
 * there. Colors and the text style come from application resources.
 */
using Operator.Website.NativeApp.Resources.Controls;
using Xamarin.Forms;

namespace Operator.Website.NativeApp
{
    public partial class App : Application
    {
        private sealed class NavigationPageTemplate
        {
            internal object LoadDataTemplate()
            {
                // Rows 0, 1 and 3 size to their content, and row 2 is star-sized and takes the
                // rest of the height, so only the content presenter grows with the screen.
                var rootGrid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                var safeArea = new SafeAreaControl();
                Grid.SetRow(safeArea, 0);
                safeArea.SetValue(SafeAreaControl.SafeAreaPositionProperty, SafeAreaPositionEnum.Top);
                rootGrid.Children.Add(safeArea);

                var navigationBar = new Grid
                {
                    HeightRequest = 62d
                };
                Grid.SetRow(navigationBar, 1);
                // A dynamic resource is re-applied when the resource changes, so the bar
                // background follows runtime resource swaps such as a theme change.
                navigationBar.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorNavBarBackground");

                var backButton = new Grid
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start
                };
                var backTapGesture = new TapGestureRecognizer();
                // TemplatedParent is the page that uses this template, so a tap runs the
                // NavigateBackCommand on that page's binding context.
                backTapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.NavigateBackCommand", source: RelativeBindingSource.TemplatedParent));
                backButton.GestureRecognizers.Add(backTapGesture);

                var backImage = new CustomImage
                {
                    Margin = new Thickness(16d),
                    Source = ImageSource.FromFile("ArrowLeft"),
                    HeightRequest = 20d,
                    WidthRequest = 20d
                };
                backImage.SetValue(CustomImage.ColorForDarkModeProperty, Color.White);
                backImage.SetValue(CustomImage.ColorForLightModeProperty, Color.FromHex("#3852E0"));
                backButton.Children.Add(backImage);
                navigationBar.Children.Add(backButton);

                var titleLabel = new CustomLabel();
                titleLabel.SetBinding(Label.TextProperty,
                    new Binding("BindingContext.Title", source: RelativeBindingSource.TemplatedParent));
                titleLabel.SetDynamicResource(VisualElement.StyleProperty, "Subtitle1");
                titleLabel.HorizontalOptions = LayoutOptions.Center;
                titleLabel.VerticalOptions = LayoutOptions.Center;
                // The title appears only while the bound IsIos is true; otherwise it stays in the
                // bar but is hidden.
                titleLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.IsIos", source: RelativeBindingSource.TemplatedParent));
                navigationBar.Children.Add(titleLabel);

                // The bar defines no rows or columns, so this line shares the single cell with the
                // back button and the title, and VerticalOptions End pins it to the bar's bottom
                // edge.
                var separator = new Grid
                {
                    HeightRequest = 1d,
                    VerticalOptions = LayoutOptions.End,
                    BackgroundColor = (Color)Application.Current.Resources["ColorNavBarSeparator"]
                };
                navigationBar.Children.Add(separator);
                rootGrid.Children.Add(navigationBar);

                // The page's own content is placed here in the star-sized row.
                var contentPresenter = new ContentPresenter
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(contentPresenter, 2);
                rootGrid.Children.Add(contentPresenter);

                var bottomSpacer = new Grid
                {
                    HeightRequest = 20d
                };
                Grid.SetRow(bottomSpacer, 3);
                rootGrid.Children.Add(bottomSpacer);

                return rootGrid;
            }
        }
    }
}
