/*
 * Extends the Forms image with tinting that follows the app theme and the selection state, using
 * the community toolkit's icon tint effect, and can swap between a normal and a selected icon. The
 * constructor hooks three triggers: a theme change in the static settings, a change of IsSelected
 * or Icon, and a size change. Each trigger calls SetImageColorByTheme, SetImageColorBySelection or
 * both. These read only this image's bindable properties and the current theme setting. When both
 * run, the theme tint goes first so that any selection tint replaces it.
 */
using Operator.Website.NativeApp.Resources.Classes;
using System;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomImage : Image
    {
        public static readonly BindableProperty ColorForDarkModeProperty = BindableProperty.Create(
            nameof(ColorForDarkMode),
            typeof(Color),
            typeof(CustomImage),
            null,
            BindingMode.OneWay
        );

        public static readonly BindableProperty ColorForLightModeProperty = BindableProperty.Create(
            nameof(ColorForLightMode),
            typeof(Color),
            typeof(CustomImage),
            null,
            BindingMode.OneWay
        );

        /// <summary>
        /// Nullable, so leaving it unset makes a selected image keep its theme tint instead of
        /// getting a selection colour.
        /// </summary>
        public static readonly BindableProperty ColorIsSelectedProperty = BindableProperty.Create(
            nameof(ColorIsSelected),
            typeof(Color?),
            typeof(CustomImage),
            null,
            BindingMode.OneWay
        );

        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            nameof(IsSelected),
            typeof(bool),
            typeof(CustomImage),
            null,
            BindingMode.OneWay
        );

        public static readonly BindableProperty IconProperty = BindableProperty.Create(
            nameof(Icon),
            typeof(ImageSource),
            typeof(CustomImage),
            null,
            BindingMode.OneWay
        );

        public static readonly BindableProperty SelectedIconProperty = BindableProperty.Create(
            nameof(SelectedIcon),
            typeof(ImageSource),
            typeof(CustomImage),
            null,
            BindingMode.OneWay
        );

        /// <summary>
        /// Defaults to false, and while it is false SetImageColorBySelection returns at once, so
        /// Source is never swapped and no selection tint is applied.
        /// </summary>
        public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(
            nameof(IsSelectable),
            typeof(bool),
            typeof(CustomImage),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay
        );

        /// <summary>
        /// Any exception while wiring the handlers is logged and swallowed, so the image is still
        /// constructed, though possibly without its triggers.
        /// </summary>
        public CustomImage()
        {
            try
            {
                // The handler on the static settings event holds the image weakly and detaches
                // itself once the image is gone.
                var weakSelf = new WeakReference<CustomImage>(this);
                Action<string> handler = null;
                handler = (propertyName) =>
                {
                    if (!weakSelf.TryGetTarget(out var self))
                    {
                        Settings.OnSettingsChanged -= handler;
                        return;
                    }
                    // Other settings changes reach this handler too and are ignored.
                    if (propertyName == nameof(Settings.SelectedTheme))
                    {
                        self.SetImageColorByTheme();
                        self.SetImageColorBySelection();
                    }
                };
                Settings.OnSettingsChanged += handler;

                PropertyChanged += (q, w) =>
                {
                    // When SetImageColorBySelection assigns Source, the change is raised under the
                    // name Source, which this filter ignores, so the handler does not call itself
                    // again.
                    if(w.PropertyName == nameof(IsSelected) || w.PropertyName == nameof(Icon))
                    {
                        SetImageColorBySelection();
                    }
                };

                // Applying the tint again after a layout size change uses theme first, then
                // selection, so a selected image ends with its selection colour.
                SizeChanged += (q, w) =>
                {
                    SetImageColorByTheme();
                    SetImageColorBySelection();
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public Color ColorForDarkMode
        {
            get => (Color)GetValue(ColorForDarkModeProperty);
            set => SetValue(ColorForDarkModeProperty, value);
        }

        public Color ColorForLightMode
        {
            get => (Color)GetValue(ColorForLightModeProperty);
            set => SetValue(ColorForLightModeProperty, value);
        }

        public Color? ColorIsSelected
        {
            get => (Color?)GetValue(ColorIsSelectedProperty);
            set => SetValue(ColorIsSelectedProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public ImageSource SelectedIcon
        {
            get => (ImageSource)GetValue(SelectedIconProperty);
            set => SetValue(SelectedIconProperty, value);
        }

        public bool IsSelectable
        {
            get => (bool)GetValue(IsSelectableProperty);
            set => SetValue(IsSelectableProperty, value);
        }

        private void SetImageColorByTheme()
        {
            try
            {
                // If either theme colour is Transparent, the method sets no tint at all, and
                // whatever tint was applied before stays on the image.
                if (this.ColorForDarkMode == Color.Transparent || this.ColorForLightMode == Color.Transparent)
                    return;

                // The dark theme selects the dark colour; every other value falls back to the light
                // colour.
                var color = Settings.SelectedTheme == (int)OSAppTheme.Dark ? ColorForDarkMode : ColorForLightMode;
                
                IconTintColorEffect.SetTintColor(this, color);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Chooses the icon first and then the tint, falling back to the theme tint whenever the
        /// selection colour does not apply.
        /// </summary>
        private void SetImageColorBySelection()
        {
            try
            {
                if (!this.IsSelectable) 
                    return;

                // Example: IsSelected true with no SelectedIcon falls to the else branch, so
                // Source stays the normal Icon, and that icon can still get the selection tint
                // below.
                if (this.IsSelected && this.SelectedIcon != null)
                    this.Source = this.SelectedIcon;
                else
                    this.Source = this.Icon;

                // If the image is not selected, or ColorIsSelected has no value, the theme colour
                // is used, and it is still subject to the Transparent check in
                // SetImageColorByTheme.
                if (this.IsSelected && this.ColorIsSelected.HasValue)
                    IconTintColorEffect.SetTintColor(this, this.ColorIsSelected.Value);
                else
                    this.SetImageColorByTheme();
                
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
