/*
 * Android renderer for CustomClearDatePicker that removes the native date field's background,
 * background tint and padding. It also shows the control's Placeholder text when one is set.
 * Exceptions are logged.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomClearDatePicker), typeof(CustomClearDatePickerRenderer))]
namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class CustomClearDatePickerRenderer : DatePickerRenderer
    {
        public CustomClearDatePickerRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            try
            {

                base.OnElementChanged(e);

                // Detach events, and cases with no native control yet, stop here after the base
                // handling.
                if (e.NewElement == null || Control == null) return;

                Control.SetBackgroundColor(Color.Transparent.ToAndroid());

                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    // From API 21 the background drawable is tinted too, so its tint is also made
                    // transparent.
                    Control.BackgroundTintList = ColorStateList.ValueOf(Color.Transparent.ToAndroid());
                }

                Control.SetPadding(0, 0, 0, 0);

                // The styling above applies regardless of type; the placeholder step needs a
                // CustomClearDatePicker.
                if (e.NewElement is not CustomClearDatePicker customEntry)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(customEntry.Placeholder))
                {
                    // Replaces the displayed date text with the placeholder; a null or empty
                    // placeholder leaves the date showing.
                    Control.Text = customEntry.Placeholder;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
