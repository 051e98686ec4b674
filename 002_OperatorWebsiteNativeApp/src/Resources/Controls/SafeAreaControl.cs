using System;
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
                // Subscribes to the shared resources so the strip follows later inset changes;
                // SafeAreaPosition is read when each change arrives, not when subscribing.
                Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.PropertyChanged += (q, w) =>
                {
                    // The property names are matched as plain strings, so they must stay identical
                    // to the names raised by the shared resources.
                    if (w.PropertyName == "SafeAreaTopHeight")
                    {
                        if (SafeAreaPosition == SafeAreaPositionEnum.Top)
                            HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight;
                    }
                    if (w.PropertyName == "SafeAreaBottomHeight")
                    {
                        if (SafeAreaPosition == SafeAreaPositionEnum.Bottom)
                        {
                            HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight;
                        }
                    }
                };
                // Sets the starting height from the values already present, since the handler only
                // runs on a later change.
                if (SafeAreaPosition == SafeAreaPositionEnum.Top)
                    HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaTopHeight;
                else if (SafeAreaPosition == SafeAreaPositionEnum.Bottom)
                    HeightRequest = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.SafeAreaBottomHeight;

                // A dynamic resource keeps the background in step if the navigation bar colour
                // resource is replaced.
                SetDynamicResource(BackgroundColorProperty, "ColorNavBarBackground");
            }
            catch (Exception Error)
            {
                // Failures are logged and not rethrown, so the control is still created.
                SystemResources.LogError(Error);
            }
        }

        public static readonly BindableProperty SafeAreaPositionProperty =
            BindableProperty.Create("SafeAreaPosition", typeof(SafeAreaPositionEnum), typeof(SafeAreaControl), null,
                BindingMode.OneWay);
        public SafeAreaPositionEnum SafeAreaPosition
        {
            get { return (SafeAreaPositionEnum)GetValue(SafeAreaPositionProperty); }
            set { SetValue(SafeAreaPositionProperty, value); }
        }
    }
}
