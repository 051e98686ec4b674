/*
 * A label that recolours its text while selected and restores the earlier colour once deselected.
 * The constructor subscribes the label to its own property-change notifications, and the handler
 * reacts only to IsSelected, reading SelectedTextColor and the stored NormalColor.
 */
using Operator.Website.NativeApp.Resources.Classes;
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public partial class CustomLabel : Label
    {
        /// <summary>
        /// No default value is given, so it starts false and the label starts unselected.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(CustomLabel));

        /// <summary>
        /// Nullable, so it can be left unset; a null value keeps the text colour unchanged on
        /// selection.
        /// </summary>
        public static readonly BindableProperty SelectedTextColorProperty = BindableProperty.Create(nameof(SelectedTextColor), typeof(Color?), typeof(CustomLabel));

        /// <summary>
        /// The text colour from before the label was selected, put back when it is deselected.
        /// </summary>
        private Color NormalColor;

        public CustomLabel()
        {
            try
            {
                // This handler is the only place selection changes are turned into colour changes.
                this.PropertyChanged += XPropertyChanged;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public Color? SelectedTextColor
        {
            get => (Color?)GetValue(SelectedTextColorProperty);
            set => SetValue(SelectedTextColorProperty, value);
        }

        private void XPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsSelected))
            {
                if (this.IsSelected)
                {
                    // Captured at the moment of selection, so the colour in effect just before
                    // selecting is what deselection restores.
                    this.NormalColor = this.TextColor;

                    // Unwraps the nullable; when null, TextColor keeps its current value.
                    if (this.SelectedTextColor is Color selectedColor)
                        this.TextColor = selectedColor;
                }
                else this.TextColor = this.NormalColor;
            }
        }
    }
}
