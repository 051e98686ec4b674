/*
 * Describes one segment of a segmented control: its text, the translation key behind that text, a
 * selection flag, an attached item object, and the label and separator views it creates for
 * itself. The label's text is bound to Text, and setting TextKey fills Text with the translated
 * string. While the label sits in a layout, the segment listens to the static settings event so
 * that a language change re-translates the text. The subscription is dropped again when the label
 * is removed.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// Every setter raises a change notification with the property's name, even when the value is
    /// unchanged, and the label binding and the TextKey handler rely on this.
    /// </summary>
    public class CustomSegmentedControlItem : ObservableObject
    {

        string _text;
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        string _textKey;
        public string TextKey
        {
            get => _textKey;
            set
            {
                _textKey = value;
                OnPropertyChanged(nameof(TextKey));
            }
        }

        string _uniqueId;
        public string UniqueId
        {
            get => _uniqueId;
            set
            {
                _uniqueId = value;
                OnPropertyChanged(nameof(UniqueId));
            }
        }

        CustomLabel _label;
        public CustomLabel Label
        {
            get => _label;
            set
            {
                _label = value;
                OnPropertyChanged(nameof(Label));
            }
        }

        bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        Grid _separator;
        public Grid Separator
        {
            get => _separator;
            set
            {
                _separator = value;
                OnPropertyChanged(nameof(Separator));
            }
        }

        /// <summary>
        /// Reacts only to the CurrentLanguage setting and ignores every other setting change.
        /// </summary>
        void SettingsChanged(string name)
        {
            if (name == nameof(Settings.CurrentLanguage))
            {
                Text = LanguageHelper.GetString(TextKey);
            }
        }

        object _item;
        public object Item
        {
            get => _item;
            set
            {
                _item = value;
                OnPropertyChanged(nameof(Item));
            }
        }

        public CustomSegmentedControlItem()
        {
            _label = new CustomLabel
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };

            // The separator is a 2-unit strip, inset 6 at top and bottom and pulled 1 unit left,
            // and it stays hidden until something shows it.
            _separator = new Grid
            {
                Margin = new Thickness(-1, 6, 0, 6),
                WidthRequest = 2,
                Opacity = 0.2,
                HorizontalOptions = LayoutOptions.Start,
                IsVisible = false,
            };

            try
            {
                // The label's binding context is this item, so any assignment to Text appears in
                // the label.
                Label.BindingContext = this;
                Label.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding { Path = "Text" });

                // Uses dynamic resources, so a later change to the Body1 style or the text colour
                // resource restyles the label.
                Label.SetDynamicResource(VisualElement.StyleProperty, "Body1");
                Label.SetDynamicResource(Xamarin.Forms.Label.TextColorProperty, "SegmentedControlTextColor");

                // Assigning TextKey therefore also sets Text by translating that key.
                PropertyChanged += (q, w) =>
                {
                    if (w.PropertyName == "TextKey")
                        Text = LanguageHelper.GetString(TextKey);
                };

                // Re-translates when the language setting changes. The static event subscription
                // is held only while the label is placed in a layout.
                Label.PropertyChanged += (q, w) =>
                {
                    // Only the label's Parent changes matter here; other property changes return
                    // at once.
                    if (w.PropertyName != nameof(Element.Parent) || !(q is Element element))
                        return;
                    // Unsubscribes first, so being re-parented several times never leaves more
                    // than one handler attached. A removed label (Parent null) stays unsubscribed.
                    Settings.OnSettingsChanged -= SettingsChanged;
                    if (element.Parent != null)
                    {
                        Settings.OnSettingsChanged += SettingsChanged;
                        // Translates again on attach, in case the language changed while the label
                        // was out of a layout.
                        if (TextKey != null)
                            Text = LanguageHelper.GetString(TextKey);
                    }
                };
            }
            catch (Exception ex)
            {
                // A failure here is logged and construction still finishes, possibly with the
                // label only partly set up.
                SystemResources.LogError(ex);
            }
        }
    }
}
