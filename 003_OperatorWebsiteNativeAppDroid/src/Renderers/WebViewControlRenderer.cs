/*
 * Android renderer for WebViewControl that sets up the WebView, injects a page-start script, can
 * expose a script bridge, and answers cookie requests. On element change it hooks GetCookiesEvent
 * and applies the WebView settings. When SetLocalStorageParams is on, it installs a
 * JavascriptWebViewClient, both at once and on every Navigating event. When ListenPostMessages is
 * on, it adds the nested JSBridge as nativeapp. Cookie requests read CookieManager for CookiesUrl,
 * filter the cookies by CookieNames and pass the list to IncomeCookiesCommand, while page messages
 * go to IncomePostMessageCommand. Errors are logged.
 */
using Java.Interop;
using Java.Lang;
using Android.Content;
using Android.Webkit;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Classes;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using Operator.Website.NativeApp.Resources.Helpers;
using System.Linq;

[assembly: ExportRenderer(typeof(WebViewControl), typeof(WebViewControlRenderer))]
namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class WebViewControlRenderer : WebViewRenderer
    {
        #region Fields

        /// <summary>
        /// The element being rendered, shared by the event handlers, the cookie loading and the
        /// script building.
        /// </summary>
        public WebViewControl MainWebView;
        private Context _context;
        #endregion

        #region Constructors

        public WebViewControlRenderer(Context context) : base(context)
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
                if (Element != null)
                {
                    MainWebView = (WebViewControl)Element;

                    // Removing the handler before adding it keeps a single subscription when the
                    // same element is attached again.
                    MainWebView.GetCookiesEvent -= MainWebViewGetCookiesEvent;
                    MainWebView.GetCookiesEvent += MainWebViewGetCookiesEvent;
                }

                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.AllowFileAccessFromFileURLs = false;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                Control.Settings.AllowContentAccess = true;
                Control.Settings.AllowFileAccess = true;
                Control.Settings.DomStorageEnabled = true;
                Control.Settings.DatabaseEnabled = true;

                // Every navigation rebuilds the script and replaces the WebView client, so the
                // script carries the language, theme and route current at that moment.
                MainWebView.Navigating += (q, w) =>
                {
                    if (MainWebView.SetLocalStorageParams)
                    {
                        SetLocalStorageParams();
                    }
                };

                // Also applied right away, so the first page load already gets the script.
                if (MainWebView.SetLocalStorageParams)
                {
                    SetLocalStorageParams();
                }

                if (MainWebView.ListenPostMessages)
                {
                    // Registers the nested JSBridge, whose messages go to IncomePostMessageCommand
                    // and not to ReceviedMessages.
                    Control.AddJavascriptInterface(new JSBridge(this), "nativeapp");
                }
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }


        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a script that adds a scroll listener posting through nativeapp.message and stores
        /// platform, language, theme and the active sport route in localStorage; e.g. scrollY 120
        /// sends {"action":"scrollY","payload":{"amount":120}}. The listener depends on the bridge
        /// registered when ListenPostMessages is set.
        /// </summary>
        private void SetLocalStorageParams()
        {
            try
            {
                string JavaScript = "window.addEventListener('scroll', (event) => {nativeapp.message(JSON.stringify({'action':'scrollY', 'payload': {'amount': this.scrollY}}))});" +
                    "window.localStorage.setItem('platform', 'Android');" +
                                                        "window.localStorage.setItem('lang', '" + Settings.CurrentLanguage + "');" +
                                                        "window.localStorage.setItem('theme', '" + ((OSAppTheme)Settings.SelectedTheme).ToString().ToLower() + "');"+
                                                        "window.localStorage.setItem('activePage', '" + SystemResources.Resources.CurrentSportRoute + "');";

                if(MainWebView.AddDomain)
                {
                    // A missing config or domain adds nothing between the quotes, giving
                    // window.domain=''.
                    JavaScript += "window.domain='" + ConfigHelper.Static.Config?.Domain?.Current + "';";
                }

                // Installs a new client holding this fresh script, which it evaluates at the start
                // of every page load.
                Control.SetWebViewClient(new JavascriptWebViewClient(this, JavaScript));

            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }

        }

        //Get cookies
        private List<global::System.Net.Cookie> LoadCookies()
        {
            try
            {
                // CookieManager returns the URL's cookies as one string of name=value pairs
                // separated by semicolons, or null when there are none.
                string cookies = CookieManager.Instance.GetCookie(MainWebView.CookiesUrl);
                if (cookies != null)
                {
                    List<global::System.Net.Cookie> coll = new List<global::System.Net.Cookie>();
                    // CookieNames is a comma-separated filter; a null or empty value keeps every
                    // cookie, and names are compared exactly as they come out of the split.
                    string[] cookieNames = MainWebView.CookieNames?.Split(",");
                    // The string is split on '&' and then on ';', so each name=value piece is
                    // handled on its own.
                    string[] cookieElements = cookies.Split("&");
                    foreach (string c2 in cookieElements)
                    {
                        string[] c3 = c2.Split(";");
                        foreach (string c4 in c3)
                        {
                            // The limit of 2 keeps any further '=' in the value, e.g. "t=a=b"
                            // gives name "t" and value "a=b"; pieces without '=' are skipped.
                            string[] elements = c4.Split(new[] { '=' }, 2);
                            if (elements != null && elements.Count() > 1)
                            {
                                var name = elements.FirstOrDefault()?.Trim();
                                // E.g. CookieNames "sid,lang" with cookies "sid=1; x=2; lang=fr"
                                // keeps sid=1 and lang=fr.
                                if (string.IsNullOrEmpty(MainWebView.CookieNames) || cookieNames.Contains(name))
                                {
                                    string value = elements.LastOrDefault()?.Trim();
                                    // System.Net.Cookie throws for names it rejects, such as an
                                    // empty one; that stops the whole load, and the exception is
                                    // logged and null returned.
                                    coll.Add(new global::System.Net.Cookie(name, value));
                                }
                            }
                        }
                    }
                    // Cookies with no name=value pieces give an empty list; null comes only from
                    // no cookies or an error.
                    return coll;
                }
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Handles GetCookiesEvent. It runs IncomeCookiesCommand whenever LoadCookies returns a
        /// list, even an empty one. It flushes CookieManager every time, so the cookies are written
        /// to persistent storage.
        /// </summary>
        private void MainWebViewGetCookiesEvent()
        {
            try
            {
                var income = LoadCookies();

                if(income!=null)
                {
                    MainWebView.IncomeCookiesCommand?.Execute(income);
                }
                CookieManager.Instance.Flush();
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }

        }

        #endregion

        #region ClassesAndInterfaces

        /// <summary>
        /// Bridge for this renderer: Message forwards page strings to the element's
        /// IncomePostMessageCommand and holds the renderer only weakly, so references from script
        /// do not keep it alive.
        /// </summary>
        public class JSBridge : Java.Lang.Object
        {
            #region Fields

            private readonly WeakReference<WebViewControlRenderer> webViewControlRenderer;

            #endregion

            #region Constructors

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="webViewRenderer"></param>
            public JSBridge(WebViewControlRenderer webViewRenderer)
            {
                webViewControlRenderer = new WeakReference<WebViewControlRenderer>(webViewRenderer);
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
                    // Nothing happens if the renderer has been collected or the command is null;
                    // the command runs on the WebView's background bridge thread.
                    if (webViewControlRenderer != null && webViewControlRenderer.TryGetTarget(out WebViewControlRenderer webViewRenderer))
                    {
                        ((WebViewControl)webViewRenderer.Element).IncomePostMessageCommand?.Execute(data);
                    }
                }
                catch (System.Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            }

            #endregion
        }

        /// <summary>
        /// Works like the top-level JavascriptWebViewClient, but is tied to WebViewControlRenderer.
        /// </summary>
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
            public JavascriptWebViewClient(WebViewControlRenderer renderer, string javascript) : base(renderer)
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
            public override void OnPageStarted(global::Android.Webkit.WebView view, string url, global::Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                // The script fixed when the client was built is evaluated at every page start, and
                // its result is discarded.
                view.EvaluateJavascript(_javascript, null);
            }

            #endregion
        }

        #endregion
    }
}
