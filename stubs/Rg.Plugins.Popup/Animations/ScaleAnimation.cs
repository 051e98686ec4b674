// Stand-in for the Rg.Plugins.Popup library: ScaleAnimation, the popup animation the app's popup
// pages set in XAML (<rg:ScaleAnimation .../>).
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>
    /// Shows the content growing or shrinking from <see cref="ScaleIn"/> to its normal size while it
    /// fades in, and the reverse down to <see cref="ScaleOut"/> when hidden. With
    /// <see cref="HasBackgroundAnimation"/> the page's backdrop colour fades along with it.
    /// </summary>
    public class ScaleAnimation : IPopupAnimation
    {
        #region Fields

        private const string BackgroundAnimationName = "PopupBackgroundAnimation";

        /// <summary>
        /// The backdrop colour of each page being animated, restored by <see cref="Disposing"/>.
        /// </summary>
        private readonly ConditionalWeakTable<PopupPage, BackgroundColorHolder> _backgroundColors = new ConditionalWeakTable<PopupPage, BackgroundColorHolder>();

        #endregion

        #region Properties

        /// <summary>
        /// Length of the show animation in milliseconds.
        /// </summary>
        public uint DurationIn { get; set; } = 200;

        /// <summary>
        /// Length of the hide animation in milliseconds.
        /// </summary>
        public uint DurationOut { get; set; } = 200;

        public Easing EasingIn { get; set; } = Easing.Linear;

        public Easing EasingOut { get; set; } = Easing.Linear;

        public bool HasBackgroundAnimation { get; set; }

        public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;

        public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;

        /// <summary>
        /// The content's scale when the show animation starts.
        /// </summary>
        public double ScaleIn { get; set; } = 1;

        /// <summary>
        /// The content's scale when the hide animation ends.
        /// </summary>
        public double ScaleOut { get; set; } = 1;

        #endregion

        #region IPopupAnimation

        public void Preparing(View content, PopupPage page)
        {
            if (HasBackgroundAnimation)
            {
                var color = page.BackgroundColor;
                _backgroundColors.AddOrUpdate(page, new BackgroundColorHolder(color));
                if (color != Color.Default)
                    page.BackgroundColor = color.MultiplyAlpha(0);
            }

            if (content != null)
            {
                content.Scale = ScaleIn;
                content.Opacity = 0;
            }
        }

        public void Disposing(View content, PopupPage page)
        {
            if (_backgroundColors.TryGetValue(page, out var holder))
            {
                page.AbortAnimation(BackgroundAnimationName);
                page.BackgroundColor = holder.Color;
                _backgroundColors.Remove(page);
            }

            if (content != null)
            {
                ViewExtensions.CancelAnimations(content);
                content.Scale = 1;
                content.Opacity = 1;
            }
        }

        public Task Appearing(View content, PopupPage page)
        {
            var tasks = new List<Task>();

            if (HasBackgroundAnimation && _backgroundColors.TryGetValue(page, out var holder) && holder.Color != Color.Default)
                tasks.Add(AnimateBackground(page, page.BackgroundColor, holder.Color, DurationIn, EasingIn));

            if (content != null)
            {
                tasks.Add(content.ScaleTo(1, DurationIn, EasingIn));
                tasks.Add(content.FadeTo(1, DurationIn, EasingIn));
            }

            return Task.WhenAll(tasks);
        }

        public Task Disappearing(View content, PopupPage page)
        {
            var tasks = new List<Task>();

            if (HasBackgroundAnimation)
            {
                var color = page.BackgroundColor;
                if (!_backgroundColors.TryGetValue(page, out _))
                    _backgroundColors.AddOrUpdate(page, new BackgroundColorHolder(color));
                if (color != Color.Default)
                    tasks.Add(AnimateBackground(page, color, color.MultiplyAlpha(0), DurationOut, EasingOut));
            }

            if (content != null)
            {
                tasks.Add(content.ScaleTo(ScaleOut, DurationOut, EasingOut));
                tasks.Add(content.FadeTo(0, DurationOut, EasingOut));
            }

            return Task.WhenAll(tasks);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Moves the page's backdrop colour from <paramref name="from"/> to <paramref name="to"/>.
        /// </summary>
        private static Task AnimateBackground(PopupPage page, Color from, Color to, uint length, Easing easing)
        {
            var completion = new TaskCompletionSource<bool>();

            var animation = new Animation(step =>
            {
                page.BackgroundColor = Color.FromRgba(
                    from.R + ((to.R - from.R) * step),
                    from.G + ((to.G - from.G) * step),
                    from.B + ((to.B - from.B) * step),
                    from.A + ((to.A - from.A) * step));
            });

            page.Animate(BackgroundAnimationName, animation, length: length, easing: easing, finished: (value, cancelled) => completion.TrySetResult(cancelled));

            return completion.Task;
        }

        #endregion

        #region Nested types

        private sealed class BackgroundColorHolder
        {
            public BackgroundColorHolder(Color color)
            {
                Color = color;
            }

            public Color Color { get; }
        }

        #endregion
    }
}
