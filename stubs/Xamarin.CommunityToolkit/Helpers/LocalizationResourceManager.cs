// Stand-in for the Xamarin.CommunityToolkit library: LocalizationResourceManager, the single source of
// translated strings that the Translate markup extension binds to.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Xamarin.CommunityToolkit.Helpers
{
    /// <summary>
    /// Looks up strings in the app's resources for the current culture and tells every binding to
    /// refresh when the culture or the resources change.
    /// </summary>
    public class LocalizationResourceManager : INotifyPropertyChanged
    {
        #region Fields

        private ResourceManager _resourceManager;
        private CultureInfo _currentCulture = CultureInfo.CurrentUICulture;

        #endregion

        #region Constructor

        private LocalizationResourceManager()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The one instance shared by the whole app.
        /// </summary>
        public static LocalizationResourceManager Current { get; } = new LocalizationResourceManager();

        /// <summary>
        /// The culture translations are read for. Setting it also makes it the UI culture of the
        /// process, so generated resource accessors follow it, and refreshes every bound
        /// translation.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get => _currentCulture;
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));

                _currentCulture = value;
                CultureInfo.CurrentUICulture = value;
                CultureInfo.DefaultThreadCurrentUICulture = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The translation of <paramref name="text"/>; bindings use this indexer as their path.
        /// </summary>
        public string this[string text] => GetValue(text);

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Sets the resources translations are read from and refreshes every bound translation.
        /// </summary>
        public void Init(ResourceManager resource)
        {
            _resourceManager = resource ?? throw new ArgumentNullException(nameof(resource));
            Invalidate();
        }

        /// <summary>
        /// The translation of <paramref name="text"/> in the current culture, or null when the key
        /// is unknown, empty, or no resources have been given yet.
        /// </summary>
        public string GetValue(string text)
        {
            if (_resourceManager == null || string.IsNullOrEmpty(text))
                return null;

            return _resourceManager.GetString(text, _currentCulture);
        }

        /// <summary>
        /// Raises a change for all properties, which Xamarin.Forms treats as a change of every
        /// indexer value too.
        /// </summary>
        private void Invalidate()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }

        #endregion
    }
}
