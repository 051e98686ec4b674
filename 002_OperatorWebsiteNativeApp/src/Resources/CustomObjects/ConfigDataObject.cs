/*
 * Bundles app configuration into one bindable object: lookup lists of countries, currencies,
 * notifications and document types typed by the Db item classes; loosely typed field maps for
 * documents and addresses; string maps for web view locations and the sports book; and scalar
 * rules such as minimum registration age, default language, OTP length and which profile fields a
 * user may change. Every setter replaces the whole value and calls OnPropertyChanged with that
 * property's name. Nothing here loads, validates or links the values.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database.Db;
using System.Collections.Generic;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class ConfigDataObject : ObservableObject
    {
        #region Fields
        /// <summary>
        /// List&lt;T&gt; raises no change events, so adding or removing items in place goes
        /// unnoticed by bindings; only assigning a new list through the property triggers the
        /// notification.
        /// </summary>
        private List<CountryItem> _listOfCountries;
        private List<CurrencyItem> _listOfCurrencies;
        private List<NotificationItem> _notifications;
        /// <summary>
        /// Values are typed as object, so consumers must cast or inspect each entry; this class
        /// fixes neither the keys nor the value types.
        /// </summary>
        private Dictionary<string, object> _documentFields;
        private List<DocumentTypeItem> _documentTypes;
        /// <summary>
        /// Holds object items rather than RequiredDocumentTypeItem, so whoever assigns the list
        /// decides the element type.
        /// </summary>
        private List<object> _requiredDocumentTypes;
        private Dictionary<string, object> _addressFields;
        /// <summary>
        /// Keyed by string, while WebViewLocationItem rows carry a WebViewLocationEnum, so the two
        /// cannot be used interchangeably without a conversion.
        /// </summary>
        private Dictionary<string, string> _webViewLocations;
        private Dictionary<string, string> _sportsBook;
        /// <summary>
        /// Zero until assigned; every int and bool here starts at its default.
        /// </summary>
        private int _minAgeForRegistration;
        /// <summary>
        /// A plain string, not a LanguageConfig; matching it to a language is left to the caller.
        /// </summary>
        private string _defaultLanguage;
        /// <summary>
        /// The four UserCanChange flags are independent of each other and read false until
        /// assigned, so an unset permission looks the same as a denied one.
        /// </summary>
        private bool _userCanChangeAddress;
        private bool _userCanChangeEmail;
        private bool _userCanChangeMobile;
        private bool _userCanChangeCurrency;
        /// <summary>
        /// OtpRequestObject takes its default code length from Settings.OtpLength, not from this
        /// property.
        /// </summary>
        private int _otpLength;
        #endregion

        #region Properties
        public List<CountryItem> ListOfCountries
        {
            get { return _listOfCountries; }
            set
            {
                _listOfCountries = value;
                OnPropertyChanged(nameof(ListOfCountries));
            }
        }

        public List<CurrencyItem> ListOfCurrencies
        {
            get { return _listOfCurrencies; }
            set
            {
                _listOfCurrencies = value;
                OnPropertyChanged(nameof(ListOfCurrencies));
            }
        }

        public List<NotificationItem> Notifications
        {
            get { return _notifications; }
            set
            {
                _notifications = value;
                OnPropertyChanged(nameof(Notifications));
            }
        }

        public Dictionary<string, object> DocumentFields
        {
            get { return _documentFields; }
            set
            {
                _documentFields = value;
                OnPropertyChanged(nameof(DocumentFields));
            }
        }

        public List<DocumentTypeItem> DocumentTypes
        {
            get { return _documentTypes; }
            set
            {
                _documentTypes = value;
                OnPropertyChanged(nameof(DocumentTypes));
            }
        }

        public List<object> RequiredDocumentTypes
        {
            get { return _requiredDocumentTypes; }
            set
            {
                _requiredDocumentTypes = value;
                OnPropertyChanged(nameof(RequiredDocumentTypes));
            }
        }

        public Dictionary<string, object> AddressFields
        {
            get { return _addressFields; }
            set
            {
                _addressFields = value;
                OnPropertyChanged(nameof(AddressFields));
            }
        }

        public Dictionary<string, string> WebViewLocations
        {
            get { return _webViewLocations; }
            set
            {
                _webViewLocations = value;
                OnPropertyChanged(nameof(WebViewLocations));
            }
        }

        public Dictionary<string, string> SportsBook
        {
            get { return _sportsBook; }
            set
            {
                _sportsBook = value;
                OnPropertyChanged(nameof(SportsBook));
            }
        }

        public int MinAgeForRegistration
        {
            get { return _minAgeForRegistration; }
            set
            {
                _minAgeForRegistration = value;
                OnPropertyChanged(nameof(MinAgeForRegistration));
            }
        }

        public string DefaultLanguage
        {
            get { return _defaultLanguage; }
            set
            {
                _defaultLanguage = value;
                OnPropertyChanged(nameof(DefaultLanguage));
            }
        }

        public bool UserCanChangeAddress
        {
            get { return _userCanChangeAddress; }
            set
            {
                _userCanChangeAddress = value;
                OnPropertyChanged(nameof(UserCanChangeAddress));
            }
        }

        public bool UserCanChangeEmail
        {
            get { return _userCanChangeEmail; }
            set
            {
                _userCanChangeEmail = value;
                OnPropertyChanged(nameof(UserCanChangeEmail));
            }
        }

        public bool UserCanChangeMobile
        {
            get { return _userCanChangeMobile; }
            set
            {
                _userCanChangeMobile = value;
                OnPropertyChanged(nameof(UserCanChangeMobile));
            }
        }

        public bool UserCanChangeCurrency
        {
            get { return _userCanChangeCurrency; }
            set
            {
                _userCanChangeCurrency = value;
                OnPropertyChanged(nameof(UserCanChangeCurrency));
            }
        }

        public int OtpLength
        {
            get { return _otpLength; }
            set
            {
                _otpLength = value;
                OnPropertyChanged(nameof(OtpLength));
            }
        }
        #endregion
    }
}
