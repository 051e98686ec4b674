// Stand-in for android.webkit.WebView, WebViewClient and WebSettings as bound by the Android
// runtime (Mono.Android). No browser engine exists here: a web view keeps its client, settings and
// JavaScript interfaces, and a script evaluated in it is only noted, as it has no page to run in,
// so its callback gets no result.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Android.Webkit
{
    /// <summary>
    /// A view that shows web pages.
    /// </summary>
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : ViewGroup
    {
        private readonly Dictionary<string, Java.Lang.Object> javascriptInterfaces = new Dictionary<string, Java.Lang.Object>();
        private readonly List<string> evaluatedScripts = new List<string>();

        public WebView(Context context)
            : base(context)
        {
            Settings = new WebSettings();
        }

        public WebSettings Settings { get; }

        public WebViewClient WebViewClient { get; private set; }

        /// <summary>
        /// The objects exposed to page scripts, by their global name.
        /// </summary>
        public IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => javascriptInterfaces;

        /// <summary>
        /// Every script evaluated in this view, oldest first.
        /// </summary>
        public IReadOnlyList<string> EvaluatedScripts
        {
            get
            {
                lock (evaluatedScripts)
                    return evaluatedScripts.ToArray();
            }
        }

        public virtual void SetWebViewClient(WebViewClient client)
        {
            WebViewClient = client;
        }

        /// <summary>
        /// Exposes the object to page scripts under the given global name.
        /// </summary>
        public virtual void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            if (interfaceName == null)
                throw new ArgumentNullException(nameof(interfaceName));
            javascriptInterfaces[interfaceName] = obj;
        }

        /// <summary>
        /// Runs the script in the current page; with no page, the callback receives null.
        /// </summary>
        public virtual void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            lock (evaluatedScripts)
                evaluatedScripts.Add(script);
            if (resultCallback != null)
                resultCallback.OnReceiveValue(null);
        }
    }

    /// <summary>
    /// Told of a web view's page loads.
    /// </summary>
    [Register("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient()
        {
        }

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }
    }

    /// <summary>
    /// Settings of one web view.
    /// </summary>
    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings()
        {
        }

        public bool JavaScriptEnabled { get; set; }

        public bool AllowFileAccessFromFileURLs { get; set; }

        public bool AllowUniversalAccessFromFileURLs { get; set; }

        public bool AllowContentAccess { get; set; } = true;

        public bool AllowFileAccess { get; set; }

        public bool DomStorageEnabled { get; set; }

        public bool DatabaseEnabled { get; set; }
    }

    /// <summary>
    /// Receives a value computed asynchronously.
    /// </summary>
    [Register("android/webkit/ValueCallback")]
    public interface IValueCallback : IJavaObject, IJavaPeerable
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    /// <summary>
    /// Marks a method that page scripts may call through a JavaScript interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }
}
