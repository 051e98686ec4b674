/*
 * Provides a shared view-model base that exposes page lifecycle and navigation hooks as events,
 * along with bindable title, busy and navigation-bar state, and read-through properties that
 * mirror global app state. Lifecycle events fire only when something calls the matching Raise
 * method. Authorization, balance, keyboard visibility and connectivity are not stored here.
 * Instead, the constructor subscribes to the shared resource object and the settings change event,
 * then re-announces matching property names so bindings refresh. The default back command awaits
 * the shared GoBack call and only then fires OnNavBackClicked.
 */
using System;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Forms;
using Operator.Website.NativeApp.Resources.CustomObjects;

namespace Operator.Website.NativeApp.ViewModels
{
    /// <summary>
    /// the BaseViewModel class derives from ObservableObject and defines a base implementation for objects which the ViewModel defines,
    /// and can be used as the base class for your view-models.
    /// </summary>
    public class BaseViewModel : ObservableObject
    {

        #region Events

        /// <summary>
        /// Each Raise method uses a null-conditional invoke, so raising an event with no
        /// subscribers does nothing.
        /// </summary>
        public event Action OnShowing;
        public void RaiseOnShowing()
        {
            OnShowing?.Invoke();
        }

        public event Action OnAppearing;
        public void RaiseOnAppearing()
        {
            OnAppearing?.Invoke();
        }

        public event Action OnDisappearing;
        public void RaiseOnDisappearing()
        {
            OnDisappearing?.Invoke();
        }

        public event Action OnNavParametersChanged;
        public void RaiseOnNavParametersChanged()
        {
            OnNavParametersChanged?.Invoke();
        }

        public event Action OnNavBackClicked;
        public void RaiseOnNavBackClicked()
        {
            OnNavBackClicked?.Invoke();
        }

        #endregion


        #region Properies
        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private object _navigationParameters;
        public object NavigationParameters
        {
            get { return _navigationParameters; }
            set
            {
                _navigationParameters = value;
                OnPropertyChanged(nameof(NavigationParameters));
                // OnNavParametersChanged handlers run after the bindable notification, so they
                // already read the new value through NavigationParameters.
                RaiseOnNavParametersChanged();
            }
        }

        /// <summary>
        /// This is a read-through getter with no backing field; its change notifications come only
        /// from the forwarding handler set up in the constructor.
        /// </summary>
        public bool IsAuthorized
        {
            get { return SystemResources.Resources.IsAuthorized; }
        }

        public bool HasInternet
        {
            get { return SystemResources.Resources.HasInternet; }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Starts true, so the safe area stays visible unless a derived view-model sets it to
        /// false.
        /// </summary>
        private bool _safeAreaVisible = true;
        public bool SafeAreaVisible
        {
            get { return _safeAreaVisible; }
            set
            {
                _safeAreaVisible = value;
                OnPropertyChanged(nameof(SafeAreaVisible));
            }
        }

        public BaseConfig MainConfig
        {
            // Returns whatever the config helper holds at call time; no change notification is
            // raised here when that config changes.
            get { return ConfigHelper.Static.Config; }
        }

        public bool IsAndroid
        {
            get { return Device.RuntimePlatform == "Android"; }
        }

        public bool IsIos
        {
            // macOS is grouped with iOS here; on any other platform both IsAndroid and IsIos are
            // false.
            get { return Device.RuntimePlatform == "iOS" || Device.RuntimePlatform == "macOS"; }
        }

        public BalanceObject CurrentBalance
        {
            get { return SystemResources.Resources.CurrentBalance; }
        }

        public bool ShowBalanceAmount
        {
            // Reads Settings directly; no handler forwards changes to this value, so bound views
            // do not refresh when it changes.
            get { return Settings.ShowBalanceAmount; }
        }

        public bool KeyboardIsVisible
        {
            get { return SystemResources.Resources.KeyboardIsVisible; }
        }

        private Command _navigateBackCommand;
        public Command NavigateBackCommand
        {
            get { return _navigateBackCommand; }
            set
            {
                _navigateBackCommand = value;
                OnPropertyChanged(nameof(NavigateBackCommand));
            }
        }

        private Command _navigationSaveCommand;
        public Command NavigationSaveCommand
        {
            get { return _navigationSaveCommand; }
            set
            {
                _navigationSaveCommand = value;
                OnPropertyChanged(nameof(NavigationSaveCommand));
            }
        }

        private Command _navigationSkipCommand;
        public Command NavigationSkipCommand
        {
            get { return _navigationSkipCommand; }
            set
            {
                _navigationSkipCommand = value;
                OnPropertyChanged(nameof(NavigationSkipCommand));
            }
        }

        /// <summary>
        /// The save button starts hidden but enabled, so making it visible is enough for it to
        /// accept taps; the skip button defaults to hidden.
        /// </summary>
        private bool _isNavigationSaveVisible = false;
        public bool IsNavigationSaveVisible
        {
            get { return _isNavigationSaveVisible; }
            set
            {
                _isNavigationSaveVisible = value;
                OnPropertyChanged(nameof(IsNavigationSaveVisible));
            }
        }

        private bool _isNavigationSaveEnabled = true;
        public bool IsNavigationSaveEnabled
        {
            get { return _isNavigationSaveEnabled; }
            set
            {
                _isNavigationSaveEnabled = value;
                OnPropertyChanged(nameof(IsNavigationSaveEnabled));
            }
        }

        private bool _isNavigationSkipVisible;
        public bool IsNavigationSkipVisible
        {
            get { return _isNavigationSkipVisible; }
            set
            {
                _isNavigationSkipVisible = value;
                OnPropertyChanged(nameof(IsNavigationSkipVisible));
            }
        }

        #endregion


        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BaseViewModel()
        {
            try
            {
                // The global objects outlive any page, so a strong capture of this would keep
                // every view-model reachable through their handlers; with the weak reference,
                // handlers on a collected view-model simply return.
                var weakSelf = new WeakReference<BaseViewModel>(this);
                SystemResources.Resources.PropertyChanged += (q, w) =>
                {
                    BaseViewModel self;
                    if (!weakSelf.TryGetTarget(out self))
                        return;
                    // Only these four names are forwarded, and the match works because this
                    // class's property names equal the names the shared object reports.
                    if (w.PropertyName == nameof(IsAuthorized))
                    {
                        self.OnPropertyChanged(nameof(IsAuthorized));
                    }
                    else if (w.PropertyName == nameof(CurrentBalance))
                    {
                        self.OnPropertyChanged(nameof(CurrentBalance));
                    }
                    else if (w.PropertyName == nameof(KeyboardIsVisible))
                    {
                        self.OnPropertyChanged(nameof(KeyboardIsVisible));
                    }
                    else if (w.PropertyName == nameof(HasInternet))
                    {
                        self.OnPropertyChanged(nameof(HasInternet));
                    }
                };

                Settings.OnSettingsChanged += (string propertyName) =>
                {
                    BaseViewModel self;
                    // A CurrentLanguage change re-announces CurrentBalance, so views bound to the
                    // balance re-read it; the properties of other settings are ignored.
                    if (propertyName == nameof(Settings.CurrentLanguage) && weakSelf.TryGetTarget(out self))
                        self.OnPropertyChanged(nameof(CurrentBalance));
                };

                // Derived view-models may replace this default through the NavigateBackCommand
                // setter.
                NavigateBackCommand = new Command(BackCommand);
            }
            catch (Exception ex)
            {
                // Any exception during subscription is logged and swallowed so construction
                // completes. If it occurs before this assignment, NavigateBackCommand stays null.
                SystemResources.LogError(ex);
            }
        }
        #endregion

        /// <summary>
        /// The method is async void because Command takes an Action, so exceptions cannot reach the
        /// caller and are caught here. OnNavBackClicked fires only when GoBack finishes without
        /// throwing.
        /// </summary>
        private async void BackCommand()
        {
            try
            {
                await SystemResources.GoBack(null);
                RaiseOnNavBackClicked();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
