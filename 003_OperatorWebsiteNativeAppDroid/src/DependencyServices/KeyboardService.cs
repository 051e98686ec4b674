using System;
using Android.App;
using Operator.Website.NativeApp.Droid.DependencyServices;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Xamarin.Forms;

[assembly: Dependency(typeof(KeyboardService))]
namespace Operator.Website.NativeApp.Droid.DependencyServices
{
    /// <summary>
    /// Tells the shared code when the soft keyboard opens and closes, from the layout changes of
    /// the activity's window: the keyboard is taken as shown when it covers more than 15% of the
    /// window's height.
    /// </summary>
    public class KeyboardService : IKeyboardService
    {
        #region Fields

        /// <summary>
        /// Set by MainActivity in OnCreate; the service listens to this activity's window.
        /// </summary>
        public static Activity Activity;

        private bool _isVisible;

        private bool _listening;

        private EventHandler _onKeyboardShow;

        private EventHandler _onKeyboardHide;

        #endregion

        #region Events

        public event EventHandler OnKeyboardShow
        {
            add { Listen(); _onKeyboardShow += value; }
            remove { _onKeyboardShow -= value; }
        }

        public event EventHandler OnKeyboardHide
        {
            add { Listen(); _onKeyboardHide += value; }
            remove { _onKeyboardHide -= value; }
        }

        #endregion

        #region Methods

        private void Listen()
        {
            if (_listening || Activity == null)
                return;

            _listening = true;
            Activity.Window.DecorView.ViewTreeObserver.GlobalLayout += OnGlobalLayout;
        }

        private void OnGlobalLayout(object sender, EventArgs e)
        {
            var rootView = Activity.Window.DecorView.RootView;
            var visibleFrame = new Android.Graphics.Rect();
            rootView.GetWindowVisibleDisplayFrame(visibleFrame);

            var keyboardHeight = rootView.Height - visibleFrame.Bottom;
            var isVisible = keyboardHeight > rootView.Height * 0.15;
            if (isVisible == _isVisible)
                return;

            _isVisible = isVisible;
            if (isVisible)
                _onKeyboardShow?.Invoke(this, EventArgs.Empty);
            else
                _onKeyboardHide?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
