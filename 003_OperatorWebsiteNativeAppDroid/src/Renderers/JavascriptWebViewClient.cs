/*
 * WebView client for CustomSportWebViewRenderer that keeps the Forms client behaviour and, at the
 * start of every page load, evaluates one script string fixed when the client is built.
 */
using Android.Graphics;
using Android.Webkit;
using Xamarin.Forms.Platform.Android;

namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class JavascriptWebViewClient : FormsWebViewClient
    {
        #region Fields

        private string _javascript;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="renderer"></param>
        /// <param name="javascript"></param>
        public JavascriptWebViewClient(CustomSportWebViewRenderer renderer, string javascript) : base(renderer)
        {
            _javascript = javascript;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// OnPageStarted
        /// </summary>
        /// <param name="view"></param>
        /// <param name="url"></param>
        /// <param name="favicon"></param>
        public override void OnPageStarted(global::Android.Webkit.WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            // No callback is passed, so the script's result is discarded.
            view.EvaluateJavascript(_javascript, null);
        }

        #endregion
    }
}
