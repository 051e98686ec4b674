/*
 * Android fast renderer for CustomFrame that maps its shadow settings onto the card elevation and
 * the outline shadow colors. SetShadow runs when an element is attached and again whenever
 * ShadowColor or ShadowRadius changes.
 */
using String = System.String;
using System;
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.FastRenderers;
using AView = Android.Views.View;
using AndroidApp = Android.App.Application;
using AppCompat = AndroidX;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomFrame), typeof(CustomFrameRenderer))]
namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class CustomFrameRenderer : FrameRenderer
    {
        #region Constructors

        public CustomFrameRenderer(Context context) : base(context)
        {
        }

        #endregion

        #region Methods

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement == null) return;

            SetShadow();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == nameof(CustomFrame.ShadowColor) || e.PropertyName == nameof(CustomFrame.ShadowRadius))
            {
                SetShadow();
            }
        }

        private void SetShadow()
        {
            try
            {
                CustomFrame customFrame = (CustomFrame)Element;

                float radius = customFrame.ShadowRadius;

                // A ShadowRadius of -1 keeps the elevation the base renderer already set; e.g.
                // with elevation 4 and radius -1, a frame with a shadow stays at 4.
                if (radius == -1)
                {
                    radius = CardElevation;
                }

                // When HasShadow is false, elevation is forced to 0 whatever the radius; HasShadow
                // is not one of the watched properties, so changing it later does not run this
                // again.
                if(customFrame.HasShadow)
                    CardElevation = radius;
                else
                    CardElevation = 0;

                // The ambient and spot outline shadows both get the same ShadowColor.
                SetOutlineAmbientShadowColor(customFrame.ShadowColor.ToAndroid());
                SetOutlineSpotShadowColor(customFrame.ShadowColor.ToAndroid());
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        #endregion
    }
}
