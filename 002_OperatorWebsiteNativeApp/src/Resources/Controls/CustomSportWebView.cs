/*
 * A WebView for sport content that exposes three bindable Command slots. ReceviedMessages hands a
 * string coming from the web page to ActionFromWebCommand. Execute runs a JavaScript string inside
 * the page and logs any failure instead of rethrowing it.
 */
using System;

using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomSportWebView : WebView
    {
        #region Static Methods and Variables
        /// <summary>
        /// Each Command is backed by a BindableProperty so a view model can bind it from XAML. None
        /// is given a default value, so each starts as null until bound.
        /// </summary>
        public static readonly BindableProperty NavigatedCommandProperty =
            BindableProperty.Create("NavigatedCommand", typeof(Command), typeof(CustomSportWebView));

        public static readonly BindableProperty EvaluateJavaScriptFinishedCommandProperty =
            BindableProperty.Create("EvaluateJavaScriptFinishedCommand", typeof(Command), typeof(CustomSportWebView));

        public static readonly BindableProperty ActionFromWebCommandProperty =
            BindableProperty.Create("ActionFromWebCommand", typeof(Command), typeof(CustomSportWebView));
        #endregion

        #region Calsses, Properties and Variables
        public Command NavigatedCommand
        {
            get => (Command)GetValue(NavigatedCommandProperty);
            set => SetValue(NavigatedCommandProperty, value);
        }

        public Command EvaluateJavaScriptFinishedCommand
        {
            get => (Command)GetValue(EvaluateJavaScriptFinishedCommandProperty);
            set => SetValue(EvaluateJavaScriptFinishedCommandProperty, value);
        }

        public Command ActionFromWebCommand
        {
            get => (Command)GetValue(ActionFromWebCommandProperty);
            set => SetValue(ActionFromWebCommandProperty, value);
        }
        #endregion

        #region Constructors and Destructors
        public CustomSportWebView()
        {

        }
        #endregion

        #region Static and Private Methods
     
        #endregion

        #region Public and Protected Methods
        /// <summary>
        /// Passes the message unchanged to ActionFromWebCommand. The null-conditional call makes
        /// this a no-op while no command is bound.
        /// </summary>
        public void ReceviedMessages(string message)
        {
            ActionFromWebCommand?.Execute(message);
        }

        /// <summary>
        /// Skips a null or empty script and otherwise awaits its evaluation. Any exception is
        /// caught and logged, so the returned task always completes normally and a script error
        /// never reaches the caller.
        /// </summary>
        public async System.Threading.Tasks.Task Execute(string post)
        {
            try
            {
                if (!string.IsNullOrEmpty(post))
                    await this.EvaluateJavaScriptAsync(post);
            }
            catch (Exception exc)
            {
                Classes.SystemResources.LogError(exc);
            }
        }
        #endregion
    }
}
