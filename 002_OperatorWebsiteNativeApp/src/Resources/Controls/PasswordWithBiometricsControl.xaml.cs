/*
 * A Grid-based control that combines a password entry with a biometric check. When the biometric
 * result arrives through BiometricAuthCommand, the control first passes it on to the bound
 * Command, then reads the stored password with Secure.GetPassword. On success it fills Password,
 * keeps it masked and locks editing. IsPassword and IsPasswordEnabled are plain fields that raise
 * change notifications, so bindings can observe them.
 */
#nullable disable
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordWithBiometricsControl : Grid
    {
        /// <summary>
        /// The default is null, and the null-conditional call in the handler then skips forwarding
        /// the result.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(PasswordWithBiometricsControl), null, BindingMode.TwoWay);
        /// <summary>
        /// OneWay, yet the handler writes this property from code after a successful check.
        /// </summary>
        public static readonly BindableProperty PasswordProperty = BindableProperty.Create(nameof(Password), typeof(string), typeof(PasswordWithBiometricsControl), null, BindingMode.OneWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(PasswordWithBiometricsControl));
        public static readonly BindableProperty EntryColorProperty = BindableProperty.Create(nameof(EntryColor), typeof(Color), typeof(PasswordWithBiometricsControl), Color.Transparent);
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(PasswordWithBiometricsControl));
        /// <summary>
        /// Both start true, so the entry is masked and editable until a biometric check succeeds.
        /// </summary>
        bool _isPasswordEnabled = true, _isPassword = true;
        public PasswordWithBiometricsControl()
        {
            InitializeComponent();
        }
        public bool IsPasswordEnabled { get => _isPasswordEnabled; set { _isPasswordEnabled = value; OnPropertyChanged(nameof(IsPasswordEnabled)); } }
        public bool IsPassword { get => _isPassword; set { _isPassword = value; OnPropertyChanged(nameof(IsPassword)); } }
        public Command Command { get => (Command)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public string Password { get => (string)GetValue(PasswordProperty); set => SetValue(PasswordProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color EntryColor { get => (Color)GetValue(EntryColorProperty); set => SetValue(EntryColorProperty, value); }
        public ImageSource Icon { get => (ImageSource)GetValue(IconProperty); set => SetValue(IconProperty, value); }
        /// <summary>
        /// Each read returns a new Command instance. The parameter must be a boxed bool.
        /// </summary>
        public Command BiometricAuthCommand => new Command(async bioAuthResult=> 
        {
            try
            {
                //Excecute pass result
                Command?.Execute(bioAuthResult);
                //Fetch password to show
                string password = await Secure.GetPassword();
                // A null or non-bool parameter throws here and is caught below. A false result
                // leaves all fields unchanged, although the password was already fetched.
                if ((bool)bioAuthResult)
                {
                    //Biometric auth was successful
                    //Fill in the stored password, kept masked
                    IsPassword = true;
                    Password = password;
                    //Disable it's editability
                    IsPasswordEnabled = false;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the caller never sees a failure.
                SystemResources.LogError(e);
            }
        });
    }
}
