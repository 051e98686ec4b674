/*
 * Java object exposed to the page in CustomSportWebViewRenderer; its Message method, exported to
 * script as message, passes a string from the page to the CustomSportWebView element's
 * ReceviedMessages.
 */
using System;
using Android.Webkit;
using Java.Interop;
using Java.Lang;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;

namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class JSBridge : Java.Lang.Object
    {
        #region Fields

        /// <summary>
        /// Held weakly so that the object the WebView keeps for script does not keep the renderer
        /// alive; once the renderer is collected, messages are dropped.
        /// </summary>
        private readonly WeakReference<CustomSportWebViewRenderer> customSportWebViewRenderer;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webViewRenderer"></param>
        public JSBridge(CustomSportWebViewRenderer webViewRenderer)
        {
            customSportWebViewRenderer = new WeakReference<CustomSportWebViewRenderer>(webViewRenderer);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Message
        /// </summary>
        /// <param name="data"></param>
        [JavascriptInterface]
        [Export("message")]
        public void Message(string data)
        {
            try
            {
                // Script calls arrive on a WebView background thread, so ReceviedMessages runs on
                // that thread and not on the main thread.
                if (customSportWebViewRenderer != null && customSportWebViewRenderer.TryGetTarget(out CustomSportWebViewRenderer webViewRenderer))
                {
                    ((CustomSportWebView)webViewRenderer.Element).ReceviedMessages(data);
                }
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion
    }
}
