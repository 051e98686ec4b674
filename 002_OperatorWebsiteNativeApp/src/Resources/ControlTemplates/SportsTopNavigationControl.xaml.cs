/*
 * Defines a navigation bar control, derived from Grid and compiled from XAML at build time, that
 * exposes state and commands for the host page to bind. Each public property wraps GetValue and
 * SetValue on its static BindableProperty, so values live in the BindableObject store rather than
 * in backing fields, and bindings and change notifications go through that store. The host
 * supplies back-navigation state, sign-in state, user info, the balance and the config, plus the
 * commands to run. The constructor only builds the XAML tree.
 */
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.ControlTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportsTopNavigationControl : Grid
    {
        /// <summary>
        /// OneWay is the default binding mode, so values flow from the bound source into the
        /// control and never back.
        /// </summary>
        public static readonly BindableProperty CanGoBackProperty = BindableProperty.Create(nameof(CanGoBack), typeof(bool), typeof(SportsTopNavigationControl), null, BindingMode.OneWay);
        /// <summary>
        /// TwoWay is the default binding mode, so a command set directly on the control is also
        /// written back to the bound source property.
        /// </summary>
        public static readonly BindableProperty NavigationBackCommandProperty = BindableProperty.Create(nameof(NavigationBackCommand), typeof(Command), typeof(SportsTopNavigationControl), null, BindingMode.TwoWay);
        /// <summary>
        /// MainConfig also binds TwoWay by default, so assigning it on the control updates the
        /// source as well.
        /// </summary>
        public static readonly BindableProperty MainConfigProperty = BindableProperty.Create(nameof(MainConfig), typeof(BaseConfig), typeof(SportsTopNavigationControl), null, BindingMode.TwoWay);
        public static readonly BindableProperty SignInCommandProperty = BindableProperty.Create(nameof(SignInCommand), typeof(Command), typeof(SportsTopNavigationControl), null, BindingMode.TwoWay);
        public static readonly BindableProperty IsAuthorizedProperty = BindableProperty.Create(nameof(IsAuthorized), typeof(bool), typeof(SportsTopNavigationControl), null, BindingMode.OneWay);
        /// <summary>
        /// Only UserName is read, and only in the IsTorsavex layout.
        /// </summary>
        public static readonly BindableProperty UserInfoProperty = BindableProperty.Create(nameof(UserInfo), typeof(GetUserInfoResponse), typeof(SportsTopNavigationControl), null, BindingMode.OneWay);
        /// <summary>
        /// CurrentBalance is typed as BalanceObject; a bound value of another type is not accepted
        /// by the property system.
        /// </summary>
        public static readonly BindableProperty CurrentBalanceProperty = BindableProperty.Create(nameof(CurrentBalance), typeof(BalanceObject), typeof(SportsTopNavigationControl), null, BindingMode.OneWay);
        /// <summary>
        /// Runs when the balance pill is tapped; that pill exists only in the IsSolmeDex
        /// layout.
        /// </summary>
        public static readonly BindableProperty BalanceCommandProperty = BindableProperty.Create(nameof(BalanceCommand), typeof(Command), typeof(SportsTopNavigationControl), null, BindingMode.TwoWay);
        /// <summary>
        /// Runs when the profile button in the IsSolmeDex layout is tapped. Its user icon is
        /// shown only when MainConfig.HasForbiden18y is true.
        /// </summary>
        public static readonly BindableProperty ProfileCommandProperty = BindableProperty.Create(nameof(ProfileCommand), typeof(Command), typeof(SportsTopNavigationControl), null, BindingMode.TwoWay);
        /// <summary>
        /// ShowBalanceAmount binds OneWay, like the other bool state flags, so the control only
        /// reads it.
        /// </summary>
        public static readonly BindableProperty ShowBalanceAmountProperty = BindableProperty.Create(nameof(ShowBalanceAmount), typeof(bool), typeof(SportsTopNavigationControl), null, BindingMode.OneWay);
        
        /// <summary>
        /// The parameterless constructor lets XAML markup create the control directly.
        /// </summary>
        public SportsTopNavigationControl()
        {
            // InitializeComponent is generated from the paired XAML file and builds the child
            // elements; anything that uses them must run after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Every wrapper below follows the same pattern, reading and writing only through its
        /// BindableProperty, so XAML bindings and code see the same value.
        /// </summary>
        public bool CanGoBack
        {
            // GetValue returns object, so the cast unboxes the stored value.
            get => (bool)GetValue(CanGoBackProperty);
            set => SetValue(CanGoBackProperty, value);
        }

        public Command NavigationBackCommand
        {
            // Reading a command gives null until the host sets or binds one.
            get => (Command)GetValue(NavigationBackCommandProperty);
            set => SetValue(NavigationBackCommandProperty, value);
        }

        public BaseConfig MainConfig
        {
            get => (BaseConfig)GetValue(MainConfigProperty);
            set => SetValue(MainConfigProperty, value);
        }

        public Command SignInCommand
        {
            get => (Command)GetValue(SignInCommandProperty);
            set => SetValue(SignInCommandProperty, value);
        }

        public bool IsAuthorized
        {
            get => (bool)GetValue(IsAuthorizedProperty);
            set => SetValue(IsAuthorizedProperty, value);
        }

        public GetUserInfoResponse UserInfo
        {
            get => (GetUserInfoResponse)GetValue(UserInfoProperty);
            set => SetValue(UserInfoProperty, value);
        }

        public BalanceObject CurrentBalance
        {
            get => (BalanceObject)GetValue(CurrentBalanceProperty);
            set => SetValue(CurrentBalanceProperty, value);
        }

        public Command BalanceCommand
        {
            get => (Command)GetValue(BalanceCommandProperty);
            set => SetValue(BalanceCommandProperty, value);
        }

        public Command ProfileCommand
        {
            get => (Command)GetValue(ProfileCommandProperty);
            set => SetValue(ProfileCommandProperty, value);
        }

        /// <summary>
        /// SetValue raises property-change notification only when the new value differs from the
        /// stored one.
        /// </summary>
        public bool ShowBalanceAmount
        {
            get => (bool)GetValue(ShowBalanceAmountProperty);
            set => SetValue(ShowBalanceAmountProperty, value);
        }
    }
}
