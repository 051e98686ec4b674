/*
 * Extends the Xamarin.Forms WebView with bindable commands and flags so a page or view model can
 * react to navigation and ask the page to run script. The constructor subscribes to the control's
 * own Navigating and Navigated events and installs default commands for running JavaScript and
 * requesting cookies. Each navigation stores the target URL in LastNavigatingUrl before passing
 * the event args to NavigatingCommand. Each finished navigation raises GetCookiesEvent when
 * IncomeCookiesCommand is set, then runs NavigatedCommand. This class never subscribes to
 * GetCookiesEvent, so reading the cookies is done by whatever code does subscribe.
 */
using Operator.Website.NativeApp.Resources.Classes;
using System;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class WebViewControl : WebView
    {
        #region Private Methods

        /// <summary>
        /// The event subscriptions are made once per instance and never removed.
        /// EvaluateJavaScriptCommand and GetCookiesCommand get default instances here. Because they
        /// are bindable properties, a later SetValue or binding replaces them, and these private
        /// handlers can then no longer be reached through them.
        /// </summary>
        public WebViewControl()
        {
            Navigating += WebViewControlNavigating;
            Navigated += WebViewControlNavigated;
            EvaluateJavaScriptCommand = new Command(EvaluateJavaScriptCommandFunction);
            GetCookiesCommand = new Command(GetCookiesCommandFunction);
        }

        void WebViewControlNavigating(object sender, WebNavigatingEventArgs e)
        {
            // The URL is stored before the command runs, so a command can read it from the control
            // as well as from e.Url.
            LastNavigatingUrl = e.Url;

            // The event args are passed as the command parameter and Execute runs synchronously
            // inside the event. A command that sets e.Cancel to true therefore still cancels the
            // navigation.
            if (NavigatingCommand != null)
                NavigatingCommand.Execute(e);
        }

        void WebViewControlNavigated(object sender, WebNavigatedEventArgs e)
        {
            // IncomeCookiesCommand acts only as an on/off switch here; it is never executed. The
            // cookie request is raised before NavigatedCommand runs.
            if (IncomeCookiesCommand != null)
                GetCookiesEvent?.Invoke();

            if (NavigatedCommand != null)
                NavigatedCommand.Execute(e);
        }

        void GetCookiesCommandFunction(object data)
        {
            // Uses the same gate as the Navigated handler: if IncomeCookiesCommand is null the
            // command does nothing. The command parameter is ignored.
            if (IncomeCookiesCommand != null)
                GetCookiesEvent?.Invoke();
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised with no arguments and only through the IncomeCookiesCommand gate; with no
        /// subscribers the null-conditional call does nothing.
        /// </summary>
        public event Action GetCookiesEvent;

        #endregion Public Events

        #region Commands

        /// <summary>
        /// Every bindable property in this control is registered with BindingMode.OneWay by
        /// default. Bound values flow from the source into the control, but values the control sets
        /// itself, such as LastNavigatingUrl, don't flow back unless a binding asks for TwoWay.
        /// </summary>
        public static readonly BindableProperty NavigatingCommandProperty =
            BindableProperty.Create("NavigatingCommand", typeof(Command), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public Command NavigatingCommand
        {
            get => (Command)GetValue(NavigatingCommandProperty);
            set => SetValue(NavigatingCommandProperty, value);
        }

        public static readonly BindableProperty NavigatedCommandProperty =
            BindableProperty.Create("NavigatedCommand", typeof(Command), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public Command NavigatedCommand
        {
            get => (Command)GetValue(NavigatedCommandProperty);
            set => SetValue(NavigatedCommandProperty, value);
        }

        public static readonly BindableProperty IncomePostMessageCommandProperty =
            BindableProperty.Create("IncomePostMessageCommand", typeof(Command), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public Command IncomePostMessageCommand
        {
            get => (Command)GetValue(IncomePostMessageCommandProperty);
            set => SetValue(IncomePostMessageCommandProperty, value);
        }

        public static readonly BindableProperty IncomeCookiesCommandProperty =
            BindableProperty.Create("IncomeCookiesCommand", typeof(Command), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public Command IncomeCookiesCommand
        {
            get => (Command)GetValue(IncomeCookiesCommandProperty);
            set => SetValue(IncomeCookiesCommandProperty, value);
        }

        #endregion

        #region Properties

        public static readonly BindableProperty LastNavigatingUrlProperty =
            BindableProperty.Create("LastNavigatingUrl", typeof(string), typeof(WebViewControl), null,
                BindingMode.OneWay);

        /// <summary>
        /// Set on every Navigating event, including navigations a command then cancels. It
        /// therefore holds the last requested URL, which is not necessarily the page that is
        /// loaded.
        /// </summary>
        public string LastNavigatingUrl
        {
            get => (string)GetValue(LastNavigatingUrlProperty);
            set => SetValue(LastNavigatingUrlProperty, value);
        }

        public static readonly BindableProperty CookiesUrlProperty =
            BindableProperty.Create("CookiesUrl", typeof(string), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public string CookiesUrl
        {
            get => (string)GetValue(CookiesUrlProperty);
            set => SetValue(CookiesUrlProperty, value);
        }

        public static readonly BindableProperty CookieNamesProperty =
            BindableProperty.Create("CookieNames", typeof(string), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public string CookieNames
        {
            get => (string)GetValue(CookieNamesProperty);
            set => SetValue(CookieNamesProperty, value);
        }

        public static readonly BindableProperty EvaluateJavaScriptCommandProperty =
            BindableProperty.Create("EvaluateJavaScriptCommand", typeof(Command), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public Command EvaluateJavaScriptCommand
        {
            get => (Command)GetValue(EvaluateJavaScriptCommandProperty);
            set => SetValue(EvaluateJavaScriptCommandProperty, value);
        }

        public static readonly BindableProperty SetLocalStorageParamsProperty =
            BindableProperty.Create("SetLocalStorageParams", typeof(bool), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public bool SetLocalStorageParams
        {
            get => (bool)GetValue(SetLocalStorageParamsProperty);
            set => SetValue(SetLocalStorageParamsProperty, value);
        }

        public static readonly BindableProperty ListenPostMessagesProperty =
            BindableProperty.Create("ListenPostMessages", typeof(bool), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public bool ListenPostMessages
        {
            get => (bool)GetValue(ListenPostMessagesProperty);
            set => SetValue(ListenPostMessagesProperty, value);
        }

        public static readonly BindableProperty AddAxeptioParamsProperty =
            BindableProperty.Create("AddAxeptioParams", typeof(bool), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public bool AddAxeptioParams
        {
            get => (bool)GetValue(AddAxeptioParamsProperty);
            set => SetValue(AddAxeptioParamsProperty, value);
        }

        public static readonly BindableProperty AddDomainProperty =
            BindableProperty.Create("AddDomain", typeof(bool), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public bool AddDomain
        {
            get => (bool)GetValue(AddDomainProperty);
            set => SetValue(AddDomainProperty, value);
        }

        public static readonly BindableProperty GetCookiesCommandProperty =
            BindableProperty.Create("GetCookiesCommand", typeof(Command), typeof(WebViewControl), null,
                BindingMode.OneWay);

        public Command GetCookiesCommand
        {
            get => (Command)GetValue(GetCookiesCommandProperty);
            set => SetValue(GetCookiesCommandProperty, value);
        }

        #endregion
        private void EvaluateJavaScriptCommandFunction(object data)
        {
            try
            {
                // The as cast gives null for any parameter that is not a string, so non-string
                // parameters are ignored in the same way as null and empty strings.
                var script = data as string;
                if(script != null && !string.IsNullOrEmpty(script))
                {
                    // BeginInvokeOnMainThread queues the evaluation and returns at once, because
                    // the WebView has to be driven from the UI thread. The command therefore
                    // finishes before the script runs, and the script's return value is never
                    // passed back to the caller.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                             // Exceptions from the evaluation are caught and dropped inside the
                             // queued lambda; they never reach the outer catch, which only sees
                             // errors raised while queuing.
                             await this.EvaluateJavaScriptAsync(script);
                        }
                        catch
                        {
                        }
                    });
                   
                }
            }
            catch (Exception ex)
            {
                // Failures while casting or queuing are logged rather than rethrown, so executing
                // the command never throws to the caller.
                SystemResources.LogError(ex);
            }
        }
    }
}
