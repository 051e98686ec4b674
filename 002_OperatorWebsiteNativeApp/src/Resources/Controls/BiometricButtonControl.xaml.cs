/*
 * A Grid-based button that runs device biometric authentication and hands the result to a bound
 * Command. While it has a parent, it listens to a static settings event and refreshes its
 * visibility and its Touch ID or Face ID state. Setting CallBiometrics to true starts
 * authentication from a binding, and the flag then resets itself. Opacity follows IsEnabled.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BiometricButtonControl : Grid
    {
        /// <summary>
        /// The Command receives a bool, the authentication result, as its parameter.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(BiometricButtonControl), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty IsTouchIdProperty = BindableProperty.Create(nameof(IsTouchId), typeof(bool), typeof(BiometricButtonControl));
        /// <summary>
        /// Defaults to true, so visibility follows device support and settings unless a caller
        /// turns it off.
        /// </summary>
        public static readonly BindableProperty AutoVisibleProperty = BindableProperty.Create(nameof(AutoVisible), typeof(bool), typeof(BiometricButtonControl), true);
        /// <summary>
        /// Works as a one-shot trigger: when it becomes true, authentication starts and the value
        /// is written back to false.
        /// </summary>
        public static readonly BindableProperty CallBiometricsProperty = BindableProperty.Create(nameof(CallBiometrics), typeof(bool), typeof(BiometricButtonControl), false, BindingMode.TwoWay, propertyChanged: OnCallBiometricsChanged);
        public BiometricButtonControl()
        {
            InitializeComponent();
            // A disabled control is dimmed to half opacity, and an enabled one is fully opaque.
            PropertyChanged += delegate (object q, System.ComponentModel.PropertyChangedEventArgs w)
            {
                if (w.PropertyName == "IsEnabled")
                {
                    Opacity = IsEnabled ? 1 : 0.5;
                }
            };
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Removing the handler first keeps repeated parent changes from adding duplicate
            // handlers to the static event.
            Settings.OnSettingsChanged -= SettingsChanged;
            if (Parent != null)
            {
                Settings.OnSettingsChanged += SettingsChanged;
                // Refreshes on attach, since settings may have changed while the control was
                // detached.
                SetBiometrics();
            }
        }

        //BiometricAuthentication de ayarlar deiştiğindeki event
        private void SettingsChanged(string name)
        {
            // The handler on the static event is only held while the control has a parent.
            if (name == nameof(Settings.BiometricAuthentication))
            {
                SetBiometrics();
            }
        }

        public Command Command
        {
            get => (Command)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool IsTouchId
        {
            get => (bool)GetValue(IsTouchIdProperty);
            set => SetValue(IsTouchIdProperty, value);
        }
        public bool AutoVisible
        {
            get => (bool)GetValue(AutoVisibleProperty);
            set => SetValue(AutoVisibleProperty, value);
        }
        public bool CallBiometrics
        {
            get => (bool)GetValue(CallBiometricsProperty);
            set => SetValue(CallBiometricsProperty, value);
        }
        /// <summary>
        /// Forwards to the virtual instance method so subclasses can change the trigger behaviour.
        /// </summary>
        static void OnCallBiometricsChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var view = (BiometricButtonControl)bindable;

            view.OnCallBiometricsChanged(oldvalue, newvalue);
        }

        protected virtual void OnCallBiometricsChanged(object oldValue, object newValue)
        {
            if (CallBiometrics)
            {
                OnBiometricsClicked(null, null);
                // The reset fires the change callback again, but CallBiometrics is then false, so
                // it does nothing. It runs once authentication hits its first await, not after it
                // finishes.
                CallBiometrics = false;
            }
        }

        /// <summary>
        /// Because this is async void, callers don't wait for it, and failures are only logged
        /// here.
        /// </summary>
        private async void SetBiometrics()
        {
            try
            {
                //Biyometrik cihaz sistemde varmı kontrol edilir sadece varsa görünürlüğü açılır
                if (AutoVisible)
                {
                    //Biyometrik ayarlar kapalıysa bu butonlarda görünmez.
                    bool isAvalable = await BiometricHelper.IsBiometricAvalable();
                    // For example, if hardware is present but the setting is 0, the button is
                    // hidden.
                    IsVisible = isAvalable && Settings.BiometricAuthentication == 1;
                }
                //İconlarda Face Id mi Touch Id mi onu set eder
                var bioType = await BiometricHelper.BiometricType();
                // Runs even when AutoVisible is false; any type other than Fingerprint sets
                // IsTouchId false.
                IsTouchId = bioType == Plugin.Fingerprint.Abstractions.AuthenticationType.Fingerprint;


            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// The arguments are unused, so OnCallBiometricsChanged can pass nulls.
        /// </summary>
        private async void OnBiometricsClicked(object sender, EventArgs e)
        {
            try
            {
                //Biometrik Doğrulama
                var bioAuth = await BiometricHelper.BiometricAuthenticate();
                // A failed check still runs the Command, with false, and a null Command is
                // skipped.
                Command?.Execute(bioAuth.Authenticated);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
