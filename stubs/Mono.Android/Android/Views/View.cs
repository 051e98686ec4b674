// Stand-in for android.view.View and ViewGroup as bound by the Android runtime (Mono.Android).
// Nothing is drawn here: a view keeps the background, tint, padding and shadow colours set on it,
// and a view group keeps its children.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
    /// <summary>
    /// A user interface element.
    /// </summary>
    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>
        /// The window whose decor view this is, if any.
        /// </summary>
        internal Window OwnerWindow { get; set; }

        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        /// <summary>
        /// The top view of the hierarchy; views are not nested in windows here, so a view is its
        /// own root.
        /// </summary>
        public View RootView
        {
            get { return this; }
        }

        /// <summary>
        /// Height in pixels: the screen's for a window's decor view, else 0.
        /// </summary>
        public int Height
        {
            get { return OwnerWindow != null ? Window.ScreenHeight : 0; }
        }

        /// <summary>
        /// The part of the window that the soft keyboard leaves visible.
        /// </summary>
        public void GetWindowVisibleDisplayFrame(Rect outRect)
        {
            int height = OwnerWindow != null ? Window.ScreenHeight - OwnerWindow.SoftInputHeight : 0;
            outRect.Set(0, 0, OwnerWindow != null ? Window.ScreenWidth : 0, height);
        }

        public Drawable Background { get; set; }

        public virtual ColorStateList BackgroundTintList { get; set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        /// <summary>
        /// ARGB of the ambient shadow drawn under an elevated view.
        /// </summary>
        public int OutlineAmbientShadowColor { get; private set; } = unchecked((int)0xFF000000);

        /// <summary>
        /// ARGB of the spot shadow drawn under an elevated view.
        /// </summary>
        public int OutlineSpotShadowColor { get; private set; } = unchecked((int)0xFF000000);

        public virtual void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public virtual void SetOutlineAmbientShadowColor(Color color)
        {
            OutlineAmbientShadowColor = color.ToArgb();
        }

        public virtual void SetOutlineSpotShadowColor(Color color)
        {
            OutlineSpotShadowColor = color.ToArgb();
        }
    }

    /// <summary>
    /// A view that holds other views.
    /// </summary>
    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            if (child == null)
                throw new ArgumentNullException(nameof(child));
            children.Add(child);
        }

        public virtual void RemoveView(View view)
        {
            children.Remove(view);
        }

        /// <summary>
        /// Places the children; no layout pass runs here, so nothing calls it.
        /// </summary>
        protected virtual void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }
    }
}
