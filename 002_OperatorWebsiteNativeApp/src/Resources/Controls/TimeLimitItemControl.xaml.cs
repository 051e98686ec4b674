/*
 * Shows one session time-limit entry and, when a limit change is waiting to take effect, a line
 * describing it. Each time the binding context changes, a GetSessionLimitResponse fills in the
 * pending text and its visibility, and a null context hides it. A tap runs the bound Command with
 * the current binding context as its parameter, so the parent decides what happens.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeLimitItemControl : Grid
    {
        /// <summary>
        /// The command run by OnControlTapped; it binds two-way by default.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(TimeLimitItemControl), null, BindingMode.TwoWay);

        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Filled only by the BindingContextChanged handler, and only when an activation date is
        /// present.
        /// </summary>
        public static readonly BindableProperty DisplayPandingLimitProperty = BindableProperty.Create(nameof(DisplayPandingLimit), typeof(string), typeof(TimeLimitItemControl), null);

        public string DisplayPandingLimit
        {
            get { return (string)GetValue(DisplayPandingLimitProperty); }
            set { SetValue(DisplayPandingLimitProperty, value); }
        }

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(TimeLimitItemControl), null);

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly BindableProperty PendingLimitVisibleProperty = BindableProperty.Create(nameof(PendingLimitVisible), typeof(bool), typeof(TimeLimitItemControl), null);

        public bool PendingLimitVisible
        {
            get { return (bool)GetValue(PendingLimitVisibleProperty); }
            set { SetValue(PendingLimitVisibleProperty, value); }
        }

        public TimeLimitItemControl()
        {
            InitializeComponent();
            // Other context types reach neither branch, so the values from the previous context
            // stay as they were.
            BindingContextChanged += (sender, args) =>
            {
                try
                {
                    if((BindingContext is GetSessionLimitResponse data))
                    {
                        if(data.PendingLimitActivationDate != null)
                        {
                            var pendingText = LanguageHelper.GetString("PendingLimitText");
                            var activationDate = SystemResources.GetFormatedDate(data.PendingLimitActivationDate ?? DateTime.Now, CustomObjects.FormatedDateType.MMM_dd_yyyy);
                            // The localized template's {0} becomes the duration in minutes and {1}
                            // the formatted date; with a duration of 30, "{0}" turns into "30".
                            DisplayPandingLimit = pendingText.Replace("{0}", $"{data.PendingLimitDurationInMinutes}").Replace("{1}", $"{activationDate}");
                        }
                        // Visibility follows the duration, not the date, so a duration without a
                        // date shows whatever text the previous context set.
                        PendingLimitVisible = data.PendingLimitDurationInMinutes != null;
                    }
                    else if (BindingContext == null)
                    {
                        PendingLimitVisible = false;
                    }

                } catch (Exception ex)
                {
                    // Exceptions are logged and swallowed, so a failure partway leaves the earlier
                    // values in place.
                    SystemResources.LogError(ex);
                }
            };
        }

        void OnControlTapped(object sender, EventArgs e)
        {
            // Does nothing when no command is bound.
            Command?.Execute(BindingContext);
        }
    }
}
