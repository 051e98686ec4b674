/*
 * Android renderer for CustomClearEntry that removes the native EditText's background, tint and
 * padding and maps the Forms horizontal alignment to Android gravity. It also sets a custom cursor
 * and, when asked, turns the keyboard action into a labelled Done key that unfocuses the entry.
 * OnElementChanged stores the element, then calls UpdateView and, if HasDoneButton is set,
 * AddDoneButton. The Done handler later unfocuses the stored element. Failures in each step are
 * logged and not rethrown.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidApp = Android.App.Application;
using Android.Graphics.Drawables;
using Operator.Website.NativeApp.Resources.Helpers;
using Android.Graphics;
using static Android.Gms.Common.Apis.CommonStatusCodes;
using Android.Views.InputMethods;
using Operator.Website.NativeApp.Droid;
using Android.Provider;

[assembly: ExportRenderer(typeof(CustomClearEntry), typeof(CustomClearEntryRenderer))]
namespace Operator.Website.NativeApp.Droid.Renderers
{
    public class CustomClearEntryRenderer : EntryRenderer
    {
        #region Fields

        /// <summary>
        /// The most recently attached element; the Done key handler reads it and tolerates null.
        /// </summary>
        private CustomClearEntry _element;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context"></param>
        public CustomClearEntryRenderer(Context context) : base(context)
        {

        }
        #endregion

        #region Overrides

        /// <summary>
        /// OnElementChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            try
            {
                base.OnElementChanged(e);

                // Detach events, and cases with no native EditText, return after the base
                // handling.
                if (e.NewElement == null || Control == null) return;

                // A hard cast: an Entry that is not a CustomClearEntry throws here, and because
                // that exception is only logged, all the styling below is skipped.
                _element = (CustomClearEntry)e.NewElement;

                Control.SetBackgroundColor(Xamarin.Forms.Color.Transparent.ToAndroid());

                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    Control.BackgroundTintList = ColorStateList.ValueOf(Xamarin.Forms.Color.Transparent.ToAndroid());
                }

                // Alignment is applied before padding and cursor, and the order between these does
                // not matter for the result.
                UpdateView(_element, Control);
                if (_element.HasDoneButton)
                {
                    // DoneKey becomes the label shown on the keyboard's action key.
                    AddDoneButton(_element.DoneKey);
                }

                Control.SetPadding(0, 0, 0, 0);
                // The caret uses the custom_cursor drawable from the app's resources.
                Control.SetTextCursorDrawable(Resource.Drawable.custom_cursor);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps vertical centering in every case and changes only the horizontal gravity; e.g. End
        /// gives CenterVertical | End, so text sits at the right and in the middle vertically.
        /// </summary>
        static void UpdateView(CustomClearEntry view, EditText control)
        {
            try
            {
                if (view.HorizontalTextAlignment == Xamarin.Forms.TextAlignment.Center)
                {
                    control.Gravity = GravityFlags.CenterVertical | GravityFlags.CenterHorizontal;
                }
                else if (view.HorizontalTextAlignment == Xamarin.Forms.TextAlignment.Start)
                {
                    control.Gravity = GravityFlags.CenterVertical | GravityFlags.Start;
                }
                else if (view.HorizontalTextAlignment == Xamarin.Forms.TextAlignment.End)
                {
                    control.Gravity = GravityFlags.CenterVertical | GravityFlags.End;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Sets the IME action to Done with the given label and subscribes a handler that unfocuses
        /// the stored element. The handler reacts to every editor action, not only Done, and
        /// ignores its own errors.
        /// </summary>
        protected void AddDoneButton(string text)
        {
            try
            {
                if (Control == null) return;
                Control.ImeOptions = ImeAction.Done;
                // The label replaces the default text on the action key, e.g. "OK".
                Control.SetImeActionLabel(text, ImeAction.Done);
                Control.EditorAction += (object sender, TextView.EditorActionEventArgs args) =>
                {
                    try
                    {
                        _element?.Unfocus();
                    }
                    catch { }

                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Only forwards to the base disposal; nothing more is released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion
    }
}
