/*
 * A text entry whose bindable flags control focus, a done button, one-time-code input and cursor
 * colour. Setting FocusEntry, directly or through a two-way binding, calls Focus or Unfocus. Each
 * time the entry gains focus, the cursor is moved to the end of the text on the main thread.
 * HasDoneButton, OneTimeCode, CursorColor and DoneKey are only stored or returned by this class.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomClearEntry : Entry
    {
        /// <summary>
        /// Two-way, with a change callback, so binding the value to true or false moves focus in or
        /// out of the entry.
        /// </summary>
        public static readonly BindableProperty FocusEntryProperty = BindableProperty.Create(nameof(FocusEntry), typeof(bool), typeof(CustomClearEntry), false, BindingMode.TwoWay, null, OnFocusEntryChanged);
        public static readonly BindableProperty HasDoneButtonProperty = BindableProperty.Create(nameof(HasDoneButton), typeof(bool), typeof(CustomClearEntry), true);
        public static readonly BindableProperty OneTimeCodeProperty = BindableProperty.Create(nameof(OneTimeCode), typeof(bool), typeof(CustomClearEntry), false, BindingMode.TwoWay);
        public static readonly BindableProperty CursorColorProperty = BindableProperty.Create(nameof(CursorColor), typeof(Xamarin.Forms.Color), typeof(CustomClearEntry), null);
        public CustomClearEntry()
            
        {
            // Adjust Cursor Position at focus
            Focused += CustomClearEntryFocused;
        }

        void CustomClearEntryFocused(object sender, FocusEventArgs e)
        {
            // Queued rather than run inline, so the cursor is set after this focus handler
            // returns.
            Dispatcher.BeginInvokeOnMainThread(() => { cnf(); });
        }

        public bool FocusEntry
        {
            get { return (bool)GetValue(FocusEntryProperty); }
            set { SetValue(FocusEntryProperty, value); }
        }

        private static void OnFocusEntryChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((CustomClearEntry)bindable).OnFocusEntryChanged(oldvalue, newvalue);
        }

        protected virtual void OnFocusEntryChanged(object oldValue, object newValue)
        {
            // A null value counts as false, so the cast below cannot fail and null leads to
            // Unfocus.
            if (newValue == null)
                newValue = false;

            if ((bool)newValue)
                Focus();
            else
                Unfocus();
        }

        public bool HasDoneButton
        {
            get { return (bool)GetValue(HasDoneButtonProperty); }
            set { SetValue(HasDoneButtonProperty, value); }
        }

        public bool OneTimeCode
        {
            get { return (bool)GetValue(OneTimeCodeProperty); }
            set { SetValue(OneTimeCodeProperty, value); }
        }

        public Xamarin.Forms.Color CursorColor
        {
            get { return (Xamarin.Forms.Color)GetValue(CursorColorProperty); }
            set { SetValue(CursorColorProperty, value); }
        }

        public string DoneKey
        {
            // A fixed label, not a bindable property, so bindings cannot change it.
            get => "Done";
        }

        private void cnf()
        {
            // For example, Text "abc" gives position 3, the end of the text; null text gives 0.
            CursorPosition = Text != null ? Text.Length : 0;
        }
    }
}
