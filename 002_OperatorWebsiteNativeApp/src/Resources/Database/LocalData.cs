/*
 * Keeps a local database copy of remotely published configuration in step with a downloaded JSON
 * document, and serves cached lists of that data to the rest of the app. UpdateConfigurations
 * fetches and deserializes the document. It hands each section to a routine that inserts and
 * updates rows through DatabaseHelper<T>.Database and, for six sections, deletes rows the document
 * no longer lists, then copies scalar values into Classes.Settings. A routine that writes a row
 * sets the matching public flag on the shared Resources instance. The Get methods read through
 * DatabaseHelper<T>.MainDatabase into private fields of that instance, reloading whenever the flag
 * is set or the field is still null.
 */
namespace Operator.Website.NativeApp.Resources.Database
{
    using CustomObjects;
    using Extensions;
    using Classes;
    using Database.Db;
    using Newtonsoft.Json;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System;
    using Xamarin.Forms;
    using Newtonsoft.Json.Serialization;
    using Resources.CustomObjects;
    using System.Linq;
    using System.Net.Http;

    /// <summary>
    /// Every method is static, but all cached lists and flags live on the single Resources
    /// instance, so every caller shares the same cache.
    /// </summary>
    public class LocalData : ObservableObject
    {
        /// <summary>
        /// The one shared instance that the static methods read and write.
        /// </summary>
        public static LocalData Resources { get; } = new LocalData();
        #region private field

        /// <summary>
        /// In-memory copies of the database tables, filled by the Get methods; null means the table
        /// has not been loaded yet, which forces the first read.
        /// </summary>
        private List<CountryItem> Countries;
        private List<CurrencyItem> Currencies;
        private List<NotificationItem> Notifications;
        private List<DocumentFieldItem> DocumentFields;
        private List<DocumentTypeItem> DocumentTypes;
        private List<RequiredDocumentTypeItem> RequiredDocumentTypes;
        private List<AddressFieldItem> AddressFields;
        private List<WebViewLocationItem> WebViewLocations;
        private List<SportsBookItem> SportsBook;
        #endregion

        #region Public field

        /// <summary>
        /// Set to true by the Update routines whenever they write to the matching table, so the
        /// next Get call reloads from the database; the Get methods themselves never clear these
        /// flags, so after one write every later call reloads.
        /// </summary>
        public bool IsCountriesChnaged { get; set; }
        public bool IsCurrenciesChanged { get; set; }
        public bool IsNotificationsChnaged { get; set; }
        public bool IsLanguagesChanged { get; set; }
        public bool IsRequiredDocumentTypesChnaged { get; set; }
        public bool IsDocumentTypesChanged { get; set; }
        public bool IsDocumentFieldsChanged { get; set; }
        public bool IsAddressFieldsChanged { get; set; }
        public bool IsWebViewLocationsChanged { get; set; }
        public bool IsSportsBookChanged { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Downloads the configuration document and pushes each section into the local tables, then
        /// applies the scalar settings.
        /// </summary>
        public static async Task UpdateConfigurations()
        {
            try
            {

                // The client is disposed when the block ends, after the download and all
                // synchronous steps below.
                using (var client = new HttpClient())
                {
                    var response = await client.GetStringAsync(ConfigData.ConfigurationUrl);
                    // Nulls and unknown members are skipped, and the Error handler marks every
                    // deserialization error handled, so a malformed member is dropped instead of
                    // failing the whole document.
                    var settings = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore,
                        Error = (sender, error) => error.ErrorContext.Handled = true,
                    };
                    var item = JsonConvert.DeserializeObject<ConfigDataObject>(response, settings);

                    // Each section routine is async void: it runs until its first incomplete await
                    // and then returns, so this method does not wait for the database writes, and
                    // their exceptions are caught and logged inside each routine rather than by
                    // the catch below. If the response deserializes to null, this member access
                    // throws and is logged below.
                    UpdateCountries(item.ListOfCountries);
                    UpdateCurrencies(item.ListOfCurrencies);
                    UpdateNotifications(item.Notifications);
                    UpdateDocumentFields(item.DocumentFields);
                    UpdateDocumentTypes(item.DocumentTypes);
                    UpdateRequiredDocumentTypes(item.RequiredDocumentTypes);
                    UpdateAddressFields(item.AddressFields);
                    UpdateWebViewLocations(item.WebViewLocations);
                    UpdateSportsBook(item.SportsBook);
                    UpdateSettings(item);
                }
            }
            catch (Exception ex)
            {
                // A failed download or parse is only logged; no section is touched and the stored
                // data stays as it was.
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Matches incoming countries to stored rows by Id, inserts new ones and updates those
        /// DeepCompare reports as different; stored countries missing from the document are kept.
        /// </summary>
        private static async void UpdateCountries(List<CountryItem> list)
        {
            try
            {
                // Returns the cached list unless the flag is set or nothing is cached yet, so the
                // comparison runs against the last loaded snapshot.
                var countries = await GetCountries();
                foreach (var item in list)
                {
                    var exist = countries.FirstOrDefault(s => s.Id == item.Id);
                    // The result is only consulted when exist is non-null.
                    var same = item.DeepCompare(exist);
                    if (exist == null)
                    {
                        // Raising the flag makes the next GetCountries call reload from the
                        // database.
                        await DatabaseHelper<CountryItem>.Database.InsertAsync(item);//Insert
                        Resources.IsCountriesChnaged = true;
                        continue;
                    }

                    if (same)
                        continue;
                    await DatabaseHelper<CountryItem>.Database.UpdateAsync(item);//Udate
                    Resources.IsCountriesChnaged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Same flow as UpdateCountries, for currencies: match by Id, insert or update, never
        /// delete.
        /// </summary>
        private static async void UpdateCurrencies(List<CurrencyItem> list)
        {
            try
            {
                var currencies = await GetCurrencies();
                foreach (var item in list)
                {
                    var exist = currencies.FirstOrDefault(s => s.Id == item.Id);
                    var same = item.DeepCompare(exist);
                    if (exist == null)
                    {
                        await DatabaseHelper<CurrencyItem>.Database.InsertAsync(item);//Insert
                        Resources.IsCurrenciesChanged = true;
                        continue;
                    }

                    if (same)
                        continue;
                    await DatabaseHelper<CurrencyItem>.Database.UpdateAsync(item);//Udate
                    Resources.IsCurrenciesChanged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Notifications are matched by Code rather than Id, then inserted or updated; none are
        /// deleted.
        /// </summary>
        private static async void UpdateNotifications(List<NotificationItem> list)
        {
            try
            {
                var notivications = await GetNotifications();
                foreach (var item in list)
                {
                    var exist = notivications.FirstOrDefault(s => s.Code == item.Code);
                    // Copying the stored Id makes the comparison ignore Id and makes UpdateAsync
                    // target the stored row. For example, a stored row with Id 7 and Code "A"
                    // gives any incoming "A" the Id 7.
                    if (exist != null)
                        item.Id = exist.Id;
                    var same = item.DeepCompare(exist);
                    if (exist == null)
                    {
                        await DatabaseHelper<NotificationItem>.Database.InsertAsync(item);//Insert
                        Resources.IsNotificationsChnaged = true;
                        continue;
                    }

                    if (same)
                        continue;
                    await DatabaseHelper<NotificationItem>.Database.UpdateAsync(item);//Udate
                    Resources.IsNotificationsChnaged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Each dictionary key is a field name and each value an object of flags; the routine
        /// rebuilds a DocumentFieldItem per key, syncs it by Name and deletes stored fields whose
        /// names are no longer keys.
        /// </summary>
        private static async void UpdateDocumentFields(Dictionary<string, object> list)
        {
            try
            {
                var documentFields = await GetDocumentFields();
                foreach (var item in list)
                {
                    var key = item.Key;
                    var result = new DocumentFieldItem { Name = key };
                    
                    // ToDictionary turns the value into a string-to-string map by a JSON round
                    // trip.
                    var values = ToDictionary<string>(item.Value);
                    foreach (var value in values)
                    {
                        // Keys match the property names case-insensitively, so "hasid" and "HasId"
                        // both set HasId; other keys are ignored and a missing key leaves the flag
                        // false.
                        if (value.Key.ToLower() == nameof(result.HasId).ToLower())
                        {
                            // An unparseable value leaves active false, so the flag is stored as
                            // false.
                            bool.TryParse(value.Value, out var active);
                            result.HasId = active;
                        }
                        else if (value.Key.ToLower() == nameof(result.HasNumber).ToLower())
                        {
                            bool.TryParse(value.Value, out var active);
                            result.HasNumber = active;
                        }
                    }

                    // Name is the match key; copying the stored Id lets UpdateAsync overwrite that
                    // row.
                    var exist = documentFields.FirstOrDefault(s => s.Name == result.Name);
                    if (exist != null)
                        result.Id = exist.Id;
                    var same = result.DeepCompare(exist);
                    if (exist == null)
                    {
                        await DatabaseHelper<DocumentFieldItem>.Database.InsertAsync(result);//Insert
                        Resources.IsDocumentFieldsChanged = true;
                        continue;
                    }

                    if (same)
                        continue;
                    await DatabaseHelper<DocumentFieldItem>.Database.UpdateAsync(result);//Udate
                    Resources.IsDocumentFieldsChanged = true;
                }
                // Uses the list fetched at the start of the method; any stored field whose Name is
                // not an exact, case-sensitive key of the section is removed.
                var delete = documentFields.Where(s => !list.Keys.Contains(s.Name));
                foreach (var item in delete)
                {
                    await DatabaseHelper<DocumentFieldItem>.Database.DeleteAsync(item);
                    Resources.IsDocumentFieldsChanged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Syncs document types by Id; a null or empty section returns before anything is written
        /// or deleted.
        /// </summary>
        private static async void UpdateDocumentTypes(List<DocumentTypeItem> list)
        {

            try
            {
                if (list is null || list.Count == 0)
                    return;
                
                var documentTypes = await GetDocumentTypes();
                // Every incoming item is inserted or updated and the flag raised, with no
                // comparison, so a non-empty section always marks document types changed.
                foreach (var item in list)
                {
                    var exist = documentTypes.FirstOrDefault(s => s.Id == item.Id);
                    if (exist == null)
                    {
                        await DatabaseHelper<SupportedDocumentTypeItem>.Database.InsertAsync(item);//Insert
                    }
                    else
                    {
                        await DatabaseHelper<SupportedDocumentTypeItem>.Database.UpdateAsync(item);//Udate
                    }
                    Resources.IsDocumentTypesChanged = true;
                }
                // Stored types whose Id is not present in the incoming list are deleted.
                var delete = documentTypes.Where(s => !list.Any(o => o.Id == s.Id));
                foreach (var item in delete)
                {
                    await DatabaseHelper<SupportedDocumentTypeItem>.Database.DeleteAsync(item);
                    Resources.IsDocumentTypesChanged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Keeps only the cleaned text of each entry; rows are inserted or deleted but never
        /// updated, and a null or empty section changes nothing.
        /// </summary>
        private static async void UpdateRequiredDocumentTypes(List<object> list)
        {
            try
            {
                if (list is null || list.Count == 0)
                    return;
                var requiredDocumentTypes = await GetRequiredDocumentTypes();
                // Strips brackets, newlines and spaces from each value's text. For example, a
                // value printing as "[ A ]" becomes "A".
                var texts = list.Select(item => item?.ToString().Replace("[", "").Replace("]", "").Replace("\n", "").Replace(" ", "").Trim()).ToList();
                foreach (var text in texts)
                {
                    // Exact, case-sensitive comparison of the cleaned text with the stored
                    // DocType.
                    var exist = requiredDocumentTypes.FirstOrDefault(s => s.DocType == text);
                    if (exist == null)
                    {
                        await DatabaseHelper<RequiredDocumentTypeItem>.Database.InsertAsync(new RequiredDocumentTypeItem { DocType = text });//Insert
                        Resources.IsRequiredDocumentTypesChnaged = true;
                    }
                }
                // A stored row survives only if its DocType equals one of the cleaned texts; a
                // null entry yields a null text.
                var delete = requiredDocumentTypes.Where(s => !texts.Contains(s.DocType));
                foreach (var item in delete)
                {
                    await DatabaseHelper<RequiredDocumentTypeItem>.Database.DeleteAsync(item);
                    Resources.IsRequiredDocumentTypesChnaged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Same flow as UpdateDocumentFields, with the three flags Required, Kyc and Profile read
        /// from each value.
        /// </summary>
        private static async void UpdateAddressFields(Dictionary<string, object> list)
        {
            try
            {
                var addressFields = await GetAddressFields();
                foreach (var item in list)
                {
                    var key = item.Key;
                    var result = new AddressFieldItem { Name = key };
                    
                    var values = ToDictionary<string>(item.Value);
                    foreach (var value in values)
                    {
                        // For example, a value {"required":"true","Kyc":"no"} gives Required true,
                        // Kyc false (unparseable) and Profile false (absent).
                        if (value.Key.ToLower() == nameof(result.Required).ToLower())
                        {
                            bool.TryParse(value.Value, out var active);
                            result.Required = active;
                        }
                        else if (value.Key.ToLower() == nameof(result.Kyc).ToLower())
                        {
                            bool.TryParse(value.Value, out var active);
                            result.Kyc = active;
                        }
                        else if (value.Key.ToLower() == nameof(result.Profile).ToLower())
                        {
                            bool.TryParse(value.Value, out var active);
                            result.Profile = active;
                        }
                    }

                    // Name is the match key; copying the stored Id lets UpdateAsync overwrite that
                    // row.
                    var exist = addressFields.FirstOrDefault(s => s.Name == result.Name);
                    if (exist != null)
                        result.Id = exist.Id;
                    var same = result.DeepCompare(exist);
                    if (exist == null)
                    {
                        await DatabaseHelper<AddressFieldItem>.Database.InsertAsync(result);//Insert
                        Resources.IsAddressFieldsChanged = true;
                        continue;
                    }

                    if (same)
                        continue;
                    await DatabaseHelper<AddressFieldItem>.Database.UpdateAsync(result);//Udate
                    Resources.IsAddressFieldsChanged = true;
                }
                // Any stored field whose Name is not an exact key of the section is removed.
                var delete = addressFields.Where(s => !list.Keys.Contains(s.Name));
                foreach (var item in delete)
                {
                    await DatabaseHelper<AddressFieldItem>.Database.DeleteAsync(item);
                    Resources.IsAddressFieldsChanged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Each key names a WebViewLocationEnum member and each value its URL; one row per enum
        /// value is inserted, updated when the URL changes, or deleted.
        /// </summary>
        private static async void UpdateWebViewLocations(Dictionary<string, string> list)
        {
            try
            {
                var webViewLocations = await GetWebViewLocations();
                foreach (var item in list)
                {
                    // A key that is not an enum name is skipped.
                    var webViewType = Enum.TryParse(typeof(WebViewLocationEnum), item.Key, out var enuObj);
                    if (!webViewType)
                        continue;
                    var url = item.Value;
                    // Rows are matched by enum value, not by Id.
                    var exist = webViewLocations.FirstOrDefault(s => s.WebViewLocationType == (WebViewLocationEnum)enuObj);
                    if (exist == null)
                    {
                        await DatabaseHelper<WebViewLocationItem>.Database.InsertAsync(new WebViewLocationItem { Url = url, WebViewLocationType = (WebViewLocationEnum)enuObj });//Insert
                        Resources.IsWebViewLocationsChanged = true;
                        continue;
                    }
                   
                    // Only the URL is compared, so an unchanged URL causes no write.
                    if (exist.Url == url)
                        continue;

                    // A new object carrying the stored Id makes UpdateAsync replace that row.
                    var obj = new WebViewLocationItem {Id = exist.Id, Url = url, WebViewLocationType = (WebViewLocationEnum)enuObj };
                    await DatabaseHelper<WebViewLocationItem>.Database.UpdateAsync(obj);//Udate
                    Resources.IsWebViewLocationsChanged = true;
                }
                // A stored row is kept only if its enum name equals a key exactly.
                var delete = webViewLocations.Where(s => !list.Any(a => a.Key == s.WebViewLocationType.ToString()));
                foreach (var item in delete)
                {
                    await DatabaseHelper<WebViewLocationItem>.Database.DeleteAsync(item);
                    Resources.IsWebViewLocationsChanged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        
        /// <summary>
        /// Each key is a sportsbook name and each value its URL; rows are matched by Name,
        /// inserted, updated when the value changes, or deleted.
        /// </summary>
        private static async void UpdateSportsBook(Dictionary<string, string> list)
        {
            try
            {
                var sportsBook = await GetSportsBook();
                foreach (var item in list)
                {
                    var name = item.Key;
                    var url = item.Value;
                    var exist = sportsBook.FirstOrDefault(s => s.Name == name);
                    if (exist == null)
                    {
                        await DatabaseHelper<SportsBookItem>.Database.InsertAsync(new SportsBookItem { Name = name, Value = url });//Insert
                        Resources.IsSportsBookChanged = true;
                        continue;
                    }
                   
                    // Only the stored Value is compared, so an unchanged URL causes no write.
                    if (exist.Value == url)
                        continue;

                    // A new object carrying the stored Id makes UpdateAsync replace that row.
                    var obj = new SportsBookItem { Id = exist.Id, Name = name, Value = url };
                    await DatabaseHelper<SportsBookItem>.Database.UpdateAsync(obj);//Udate
                    Resources.IsSportsBookChanged = true;
                }
                // A stored row is kept only if its Name equals a key of the section exactly.
                var delete = sportsBook.Where(s => !list.Any(a => a.Key == s.Name.ToString()));
                foreach (var item in delete)
                {
                    await DatabaseHelper<SportsBookItem>.Database.DeleteAsync(item);
                    Resources.IsSportsBookChanged = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Runs synchronously and copies each value as deserialized; a value absent from the
        /// document arrives as whatever ConfigDataObject holds for it.
        /// </summary>
        private static void UpdateSettings(ConfigDataObject item)
        {
            Classes.Settings.MinAgeForRegistration = item.MinAgeForRegistration;
            Classes.Settings.DefaultLanguage = item.DefaultLanguage;
            Classes.Settings.UserCanChangeAddress = item.UserCanChangeAddress;
            Classes.Settings.UserCanChangeEmail = item.UserCanChangeEmail;
            Classes.Settings.UserCanChangeMobile = item.UserCanChangeMobile;
            Classes.Settings.UserCanChangeCurrency = item.UserCanChangeCurrency;
            Classes.Settings.OtpLength = item.OtpLength;
        }

        /// <summary>
        /// Converts any object, such as a parsed JSON object, into a typed dictionary by
        /// serializing it and reading the JSON back; on failure it logs and returns null. For
        /// example, an object with members a = "1" and b = "x" becomes { "a": "1", "b": "x" } when
        /// TValue is string.
        /// </summary>
        public static Dictionary<string, TValue> ToDictionary<TValue>(object obj)
        {
            try
            {
                var x = JsonConvert.SerializeObject(obj);
                var y = JsonConvert.DeserializeObject<Dictionary<string, TValue>>(x);
                return y;
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
                return null;
            }
        }

        #region Get

        /// <summary>
        /// Every getter follows one pattern: reload the whole table when its flag is set or the
        /// cache is null, otherwise return the cached list itself, not a copy.
        /// </summary>
        public static async Task<List<CountryItem>> GetCountries()
        {
            if (Resources.IsCountriesChnaged || Resources.Countries == null)
                Resources.Countries = await DatabaseHelper<CountryItem>.MainDatabase.ToListAsync();
            return Resources.Countries;
        }

        /// <summary>
        /// Shares the countries cache with GetCountries and returns a new list holding only the
        /// countries with IsAvailable set.
        /// </summary>
        public static async Task<List<CountryItem>> GetAvailableCountries()
        {
            if (Resources.IsCountriesChnaged || Resources.Countries == null)
                Resources.Countries = await DatabaseHelper<CountryItem>.MainDatabase.ToListAsync();
            return Resources.Countries.Where(s=>s.IsAvailable).ToList();
        }
        
        public static async Task<List<CurrencyItem>> GetCurrencies()
        {
            if (Resources.IsCurrenciesChanged || Resources.Currencies == null)
                Resources.Currencies = await DatabaseHelper<CurrencyItem>.MainDatabase.ToListAsync();
            return Resources.Currencies;
        }

        /// <summary>
        /// Shares the currencies cache with GetCurrencies and returns a new list holding only the
        /// currencies with IsActive set.
        /// </summary>
        public static async Task<List<CurrencyItem>> GetActiveCurrencies()
        {
            if (Resources.IsCurrenciesChanged || Resources.Currencies == null)
                Resources.Currencies = await DatabaseHelper<CurrencyItem>.MainDatabase.ToListAsync();
            return Resources.Currencies.Where(s=>s.IsActive).ToList();
        }

        /// <summary>
        /// Cached notification rows; UpdateNotifications compares against this list by Code.
        /// </summary>
        public static async Task<List<NotificationItem>> GetNotifications()
        {
            if (Resources.IsNotificationsChnaged || Resources.Notifications == null)
                Resources.Notifications = await DatabaseHelper<NotificationItem>.MainDatabase.ToListAsync();
            return Resources.Notifications;
        }

        /// <summary>
        /// Cached document field rows; UpdateDocumentFields compares against this list by Name.
        /// </summary>
        public static async Task<List<DocumentFieldItem>> GetDocumentFields()
        {
            if (Resources.IsDocumentFieldsChanged || Resources.DocumentFields == null)
                Resources.DocumentFields = await DatabaseHelper<DocumentFieldItem>.MainDatabase.ToListAsync();
            return Resources.DocumentFields;
        }

        /// <summary>
        /// Cached document type rows; UpdateDocumentTypes compares against this list by Id.
        /// </summary>
        public static async Task<List<DocumentTypeItem>> GetDocumentTypes()
        {
            if (Resources.IsDocumentTypesChanged || Resources.DocumentTypes == null)
                Resources.DocumentTypes = await DatabaseHelper<DocumentTypeItem>.MainDatabase.ToListAsync();
            return Resources.DocumentTypes;
        }

        /// <summary>
        /// Cached required document type rows; UpdateRequiredDocumentTypes compares against this
        /// list by DocType.
        /// </summary>
        public static async Task<List<RequiredDocumentTypeItem>> GetRequiredDocumentTypes()
        {
            if (Resources.IsRequiredDocumentTypesChnaged || Resources.RequiredDocumentTypes == null)
                Resources.RequiredDocumentTypes = await DatabaseHelper<RequiredDocumentTypeItem>.MainDatabase.ToListAsync();
            return Resources.RequiredDocumentTypes;
        }

        /// <summary>
        /// Cached address field rows; UpdateAddressFields compares against this list by Name.
        /// </summary>
        public static async Task<List<AddressFieldItem>> GetAddressFields()
        {
            if (Resources.IsAddressFieldsChanged || Resources.AddressFields == null)
                Resources.AddressFields = await DatabaseHelper<AddressFieldItem>.MainDatabase.ToListAsync();
            return Resources.AddressFields;
        }

        /// <summary>
        /// Cached web view location rows; UpdateWebViewLocations compares against this list by enum
        /// value.
        /// </summary>
        public static async Task<List<WebViewLocationItem>> GetWebViewLocations()
        {
            if (Resources.IsWebViewLocationsChanged || Resources.WebViewLocations == null)
                Resources.WebViewLocations = await DatabaseHelper<WebViewLocationItem>.MainDatabase.ToListAsync();
            return Resources.WebViewLocations;
        }

        /// <summary>
        /// Cached sportsbook rows; UpdateSportsBook compares against this list by Name.
        /// </summary>
        public static async Task<List<SportsBookItem>> GetSportsBook()
        {
            if (Resources.IsSportsBookChanged || Resources.SportsBook == null)
                Resources.SportsBook = await DatabaseHelper<SportsBookItem>.MainDatabase.ToListAsync();
            return Resources.SportsBook;
        }
        #endregion
        #endregion

    }
}
