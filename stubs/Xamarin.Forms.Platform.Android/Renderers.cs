// Stand-in for the Xamarin.Forms Android platform: the renderer base classes that the Android head
// derives from. A renderer keeps its element and a native control of the Android runtime stand-in,
// and passes on element changes; nothing is drawn.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public abstract class ViewRenderer<TView, TNativeView> : ViewGroup, IVisualElementRenderer
        where TView : View
        where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            TView oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = (TView)element;
            // Here SetElement builds the control itself; in Xamarin.Forms a subclass creates it in
            // OnElementChanged and hands it to SetNativeControl.
            if (Control == null && Element != null)
            {
                Control = CreateNativeControl();
                AddView(Control);
            }
            OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
            if (Element != null)
                Element.PropertyChanged += OnElementPropertyChanged;
        }

        protected virtual TNativeView CreateNativeControl()
        {
            return (TNativeView)Activator.CreateInstance(typeof(TNativeView), Context);
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Empty in this stub; the Android platform's entry renderer copies the entry's text, colours
    /// and font to the control.
    /// </summary>
    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }
    }

    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context)
        {
        }
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Keeps the element's source on the native web view and answers the element's script
    /// requests through it.
    /// </summary>
    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
                e.OldElement.EvaluateJavaScriptRequested -= OnEvaluateJavaScriptRequested;
            if (e.NewElement != null)
            {
                Control.SetWebViewClient(new FormsWebViewClient(this));
                e.NewElement.EvaluateJavaScriptRequested += OnEvaluateJavaScriptRequested;
            }
        }

        private System.Threading.Tasks.Task<string> OnEvaluateJavaScriptRequested(string script)
        {
            var result = new System.Threading.Tasks.TaskCompletionSource<string>();
            Control.EvaluateJavascript(script, new JavascriptResult(result));
            return result.Task;
        }

        private sealed class JavascriptResult : Java.Lang.Object, IValueCallback
        {
            private readonly System.Threading.Tasks.TaskCompletionSource<string> result;

            public JavascriptResult(System.Threading.Tasks.TaskCompletionSource<string> result)
            {
                this.result = result;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                result.TrySetResult(value?.ToString());
            }
        }
    }

    /// <summary>
    /// Overrides nothing in this stub, unlike the Android platform's client, whose page callbacks
    /// raise the WebView's Navigating and Navigated events.
    /// </summary>
    public class FormsWebViewClient : WebViewClient
    {
        public FormsWebViewClient(WebViewRenderer renderer)
        {
            Renderer = renderer;
        }

        protected WebViewRenderer Renderer { get; }
    }
}
