/*
 * Android renderer for CustomClearPicker that makes the native picker field borderless. It sets a
 * transparent background, a transparent background tint from API 21, and zero padding. Exceptions
 * are logged.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using AndroidX.Core.Content;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using PickerRenderer = Xamarin.Forms.Platform.Android.PickerRenderer;

[assembly: ExportRenderer(typeof(CustomClearPicker), typeof(CustomClearPickerRenderer))]
namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class CustomClearPickerRenderer : PickerRenderer
    {
        private CustomClearPicker _element;

        public CustomClearPickerRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Picker> e)
        {
            try
            {
                base.OnElementChanged(e);

                // Detach events, and cases with no native control, return right after the base
                // handling.
                if (e.NewElement == null || Control == null) return;

                // A hard cast; a Picker that is not a CustomClearPicker throws, the exception is
                // logged, and the styling below is skipped.
                _element = (CustomClearPicker)e.NewElement;

                Control.SetBackgroundColor(Color.Transparent.ToAndroid());

                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    Control.BackgroundTintList = ColorStateList.ValueOf(Color.Transparent.ToAndroid());
                }

                // With zero padding, only the surrounding Forms layout decides the spacing around
                // the text.
                Control.SetPadding(0, 0, 0, 0);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
