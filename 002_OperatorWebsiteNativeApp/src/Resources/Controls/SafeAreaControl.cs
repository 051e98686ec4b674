/*
 * Sizes a Grid to the device's top or bottom safe-area inset, taken from the shared
 * SystemResources.Resources object. The height is set when SafeAreaPosition changes, and again
 * whenever the matching inset property on that shared object raises PropertyChanged. This way the
 * position and the inset can change in either order.
 */
using System;
using System.ComponentModel;
using Operator.Website.NativeApp.Resources.Classes;
using Xamarin.Forms;
namespace Operator.Website.NativeApp.Resources.Controls
{
    public class SafeAreaControl : Grid
    {
        public SafeAreaControl()
        {
            try
            {
                // The shared resources object keeps the handler alive, so the handler holds this
                // control only weakly; a strong capture would let the subscription keep every
                // control from being collected.
                var weakSelf = new WeakReference<SafeAreaControl>(this);
                PropertyChangedEventHandler handler = null;
                handler = (q, w) =>
                {
                    // Once the control has been collected, the handler removes itself, but only
                    // when the next change event arrives.
                    if (!weakSelf.TryGetTarget(out var self))
                    {
                        Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.PropertyChanged -= handler;
                        return;
                    }
                    if (w.PropertyName == "SafeAreaTopHeight")
                    {
                        if (self.SafeAreaPosition == SafeAreaPositionEnum.Top)
                            self.HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight;
                    }
                    if (w.PropertyName == "SafeAreaBottomHeight")
                    {
                        if (self.SafeAreaPosition == SafeAreaPositionEnum.Bottom)
                        {
                            self.HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight;
                        }
                    }
                };
                Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.PropertyChanged += handler;
                // Applies the current inset right away, because the handler reacts only to later
                // changes.
                SetHeightForPosition();

                SetDynamicResource(BackgroundColorProperty, "ColorNavBarBackground");
            }
            catch (Exception Error)
            {
                // Failures are logged and swallowed, which can leave a control without the
                // subscription or the background resource.
                SystemResources.LogError(Error);
            }
        }

        public static readonly BindableProperty SafeAreaPositionProperty =
            BindableProperty.Create("SafeAreaPosition", typeof(SafeAreaPositionEnum), typeof(SafeAreaControl), null,
                BindingMode.OneWay, propertyChanged: (b, o, n) => ((SafeAreaControl)b).SetHeightForPosition());
        public SafeAreaPositionEnum SafeAreaPosition
        {
            get { return (SafeAreaPositionEnum)GetValue(SafeAreaPositionProperty); }
            set { SetValue(SafeAreaPositionProperty, value); }
        }

        private void SetHeightForPosition()
        {
            // Any position other than Top or Bottom leaves HeightRequest as it was.
            if (SafeAreaPosition == SafeAreaPositionEnum.Top)
                HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight;
            else if (SafeAreaPosition == SafeAreaPositionEnum.Bottom)
                HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight;
        }
    }
}
