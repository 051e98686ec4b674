using Operator.Website.NativeApp.Resources.Classes;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// A View control that contains a single piece of content that can be swiped down to reveal a refresh indicator.
    /// </summary>
    public class CustomRefreshView : ContentView
    {
        /// <summary>
        /// The Xamarin.Forms.BindableProperty that backs the IndicatorView property of CustomRefreshView.
        /// </summary>
        public static readonly BindableProperty IndicatorViewProperty =
            BindableProperty.Create(nameof(IndicatorView),
                typeof(View),
                typeof(CustomRefreshView),
                defaultValueCreator: bindable => new IndicatorView()
                {
                    SelectedIndicatorColor = Color.Red
                });

        /// <summary>
        /// The Xamarin.Forms.BindableProperty that backs the IsRefreshing property of CustomRefreshView.
        /// </summary>
        public static readonly BindableProperty IsRefreshingProperty =
            BindableProperty.Create(nameof(IsRefreshing),
                typeof(bool),
                typeof(CustomRefreshView),
                defaultValue: false);

        /// <summary>
        /// The Xamarin.Forms.BindableProperty that backs the Command property of CustomRefreshView.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command),
                typeof(Command),
                typeof(CustomRefreshView),
                null,
                BindingMode.TwoWay);

        /// <summary>
        /// Set once from the first ScrollView assigned as Content; later Content changes are
        /// ignored.
        /// </summary>
        ScrollView MainScrollView { get; set; }

        /// <summary>
        /// Guards against wiring the indicator and the Scrolled handler more than once, which would
        /// insert duplicate indicators and fire the command repeatedly.
        /// </summary>
        bool InitFinished = false;

        /// <summary>
        /// Latches after one Command execution so a single pull fires the refresh once; it clears
        /// only when the scroll returns exactly to 0.
        /// </summary>
        bool CommandSended = false;

        public CustomRefreshView()
        {
            try
            {
                // Setup waits for Content to be assigned, because the constructor runs before any
                // XAML content exists.
                PropertyChanged += (q, w) =>
                {
                    if (w.PropertyName == "IsRefreshing")
                    {
                        // The indicator is shown only while IsRefreshing is true; the bound view
                        // model has to clear it when its work is done.
                        IndicatorView.IsVisible = IsRefreshing;
                    }
                    else if (w.PropertyName == "Content" && !InitFinished && Content is ScrollView scrollView)
                    {
                        MainScrollView = scrollView;

                        IndicatorView.VerticalOptions = LayoutOptions.Start;
                        IndicatorView.HorizontalOptions = LayoutOptions.Center;
                        // The 1-unit upward margin tucks the indicator under the top edge of the
                        // content.
                        IndicatorView.Margin = new Thickness(0, -1, 0, 0);

                        // The indicator is inserted as the first child only for StackLayout or
                        // Grid content; any other layout gets no indicator, though pull-to-refresh
                        // still works.
                        if (MainScrollView.Content as StackLayout is StackLayout stackLayout)
                        {
                            stackLayout.Children.Insert(0, IndicatorView);
                        }
                        else if (MainScrollView.Content as Grid is Grid grid)
                        {
                            grid.Children.Insert(0, IndicatorView);
                        }

                        // Only overscroll past the top produces negative ScrollY, so this reacts
                        // to a pull-down, not to normal scrolling.
                        MainScrollView.Scrolled += (a, c) =>
                        {
                            if (c.ScrollY == 0)
                            {
                                CommandSended = false;
                            }
                            else
                            {
                                if (CommandSended) return;

                                // A pull must exceed 60 units past the top; shorter pulls do
                                // nothing.
                                if (c.ScrollY < -60)
                                {
                                    Command?.Execute(null);
                                    CommandSended = true;
                                }
                            }
                        };

                        InitFinished = true;
                    }
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Gets or sets the indicator that appears when the view is refreshing.
        /// </summary>
        public View IndicatorView { get => (View)GetValue(IndicatorViewProperty); set => SetValue(IndicatorViewProperty, value); }

        /// <summary>
        /// Gets or sets if the content of the view is currenlty refreshing.
        /// </summary>
        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }

        /// <summary>
        /// Gets or sets the System.Windows.Input.ICommand that will be invoked when the view is refreshing.
        /// </summary>
        public Command Command { get => (Command)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    }
}
