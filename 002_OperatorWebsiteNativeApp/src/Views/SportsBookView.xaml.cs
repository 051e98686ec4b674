/*
 * Collapses or restores a 60-unit banner strip as the sports web view scrolls. The constructor
 * listens for changes to the shared scroll offset on the global resources object and calls
 * ResizeBanner on each one. ResizeBanner picks a target height and awaits HeightTo, which animates
 * the height and reports how the animation ended.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportsBookView : ContentView
    {
        public SportsBookView()
        {
            InitializeComponent();

            // The handler is attached to a shared global object, so each constructed view adds its
            // own subscription.
            Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.PropertyChanged += (s, w) =>
            {
                if (w.PropertyName == nameof(Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SportWebViewScrollY))
                {
                    ResizeBanner();
                }
            };
        }

        #region scroll
        private async void ResizeBanner()
        {
            try
            {
                var height = 60d;
                // Runs unless the banner is already collapsed and the offset is past 85. Offsets
                // from 0 to 85 keep the default of 60. For example, an offset of 40 gives 60, and
                // an offset of 120 gives 0 while the banner is visible.
                if (BannerGrid.Height != 0
                    || Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SportWebViewScrollY <= 85d)
                {
                    if (Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SportWebViewScrollY <= 0)
                        height = 60;
                    else if (Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SportWebViewScrollY > 85d)
                        height = 0;

                    await HeightTo(BannerGrid, height);
                }
            }
            catch (Exception ex) { }
        }

        public async Task<bool> HeightTo(View view, double height, uint duration = 250, Easing easing = null)
        {
            // Wraps the callback-based animation in a task, so callers can await its end.
            var tcs = new TaskCompletionSource<bool>();

            var heightAnimation = new Animation(
                    x => view.HeightRequest = x,
                    view.Height,
                    height);

            // Ticks every 10 ms for the given duration. The finished flag passed to the callback
            // becomes the task result.
            heightAnimation.Commit(view, "HeightAnimation", 10, duration, easing,
                (finalValue, finished) =>
                {
                    tcs.SetResult(finished);
                });

            return await tcs.Task;
        }
        #endregion

    }
}
