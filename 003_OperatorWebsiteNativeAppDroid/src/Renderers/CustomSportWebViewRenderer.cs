/*
 * Android renderer for CustomSportWebView that fills the page's localStorage and opens a message
 * channel back to the app. At the start of every page load, JavascriptWebViewClient runs a script
 * that stores the platform, current language and selected theme. JSBridge is exposed to page
 * script as nativeapp, so nativeapp.message(...) reaches the Forms control. Errors after the base
 * handling are logged.
 */
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using Java.Interop;
using Java.Lang;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomSportWebView), typeof(CustomSportWebViewRenderer))]
namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class CustomSportWebViewRenderer : WebViewRenderer
    {
        #region Fields

        private Context _context;
        #endregion

        #region Constructors

        public CustomSportWebViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        #endregion

        #region Overrides

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            try
            {
                // Built once per element change, so later language or theme changes are not picked
                // up; e.g. language "fr" with the Dark theme gives setItem('lang', 'fr') and
                // setItem('theme', 'dark').
                string JavaScript = string.Concat("window.localStorage.setItem('platform', 'Android'); ",
                                                        "window.localStorage.setItem('lang', '", Settings.CurrentLanguage, "'); ",
                                                        "window.localStorage.setItem('theme', '", ((OSAppTheme)Settings.SelectedTheme).ToString().ToLower(), "');");
                // The custom client runs the script at the start of every page load, after the
                // Forms client's own page-start handling.
                Control.SetWebViewClient(new JavascriptWebViewClient(this, JavaScript));

                // "nativeapp" is the name page script uses to call the bridge.
                Control.AddJavascriptInterface(new JSBridge(this), "nativeapp");

                Control.Settings.JavaScriptEnabled = true;
                // Pages get file access and DOM storage, but scripts loaded from file URLs cannot
                // read other files or other origins.
                Control.Settings.AllowFileAccessFromFileURLs = false;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                Control.Settings.AllowContentAccess = true;
                Control.Settings.AllowFileAccess = true;
                Control.Settings.DomStorageEnabled = true;
                Control.Settings.DatabaseEnabled = true;
            }
            catch(System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion
    }
}
