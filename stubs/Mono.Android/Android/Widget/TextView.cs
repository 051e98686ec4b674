// Stand-in for android.widget.TextView, EditText and FrameLayout as bound by the Android runtime
// (Mono.Android). Nothing is drawn: a text view keeps its text, gravity, input method action and
// cursor drawable, and raises EditorAction when an input method performs its action key.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    /// <summary>
    /// A view that shows text.
    /// </summary>
    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        public TextView(Context context)
            : base(context)
        {
        }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public virtual string Text { get; set; }

        public virtual GravityFlags Gravity { get; set; }

        public virtual ImeAction ImeOptions { get; set; }

        public string ImeActionLabel { get; private set; }

        public int ImeActionId { get; private set; }

        /// <summary>
        /// Resource id of the drawable used as the text cursor.
        /// </summary>
        public int TextCursorDrawable { get; private set; }

        public void SetImeActionLabel(string label, ImeAction actionId)
        {
            ImeActionLabel = label;
            ImeActionId = (int)actionId;
        }

        public void SetTextCursorDrawable(int drawable)
        {
            TextCursorDrawable = drawable;
        }

        /// <summary>
        /// Called when an input method performs an editor action on this view; raises EditorAction.
        /// </summary>
        public virtual void OnEditorAction(ImeAction actionCode)
        {
            EventHandler<EditorActionEventArgs> handler = EditorAction;
            if (handler != null)
                handler(this, new EditorActionEventArgs(true, actionCode));
        }

        /// <summary>
        /// Arguments of EditorAction.
        /// </summary>
        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId)
            {
                Handled = handled;
                ActionId = actionId;
            }

            public bool Handled { get; set; }

            public ImeAction ActionId { get; }
        }
    }

    /// <summary>
    /// An editable text view.
    /// </summary>
    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
        }
    }

    /// <summary>
    /// A view group that stacks its children.
    /// </summary>
    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }
    }
}
