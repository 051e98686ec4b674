// Stand-in for the Xamarin.Forms Android platform: the fast renderer of Frame, a card view that
// keeps its element; nothing is drawn.
using System.ComponentModel;
using Android.Content;
using AndroidX.CardView.Widget;

namespace Xamarin.Forms.Platform.Android.FastRenderers
{
    public class FrameRenderer : CardView, IVisualElementRenderer
    {
        public FrameRenderer(Context context) : base(context)
        {
        }

        public Frame Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            Frame oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = (Frame)element;
            OnElementChanged(new ElementChangedEventArgs<Frame>(oldElement, Element));
            if (Element != null)
                Element.PropertyChanged += OnElementPropertyChanged;
        }

        /// <summary>
        /// Empty in this stub; the Android platform's renderer sets the card's background, corners
        /// and shadow here.
        /// </summary>
        protected virtual void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
