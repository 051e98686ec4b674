/*
 * Holds the app's per-brand settings as plain settable properties and turns several string
 * settings into Xamarin.Forms values when they are read. Colors, the logo margin, layout options
 * and theme dictionaries are stored as "...Source" strings. Each read of the matching computed
 * property parses or creates the value again, so nothing is cached and a malformed string fails on
 * read, not on assignment. Nested classes group settings for menu entries, languages, currencies,
 * error reporting, domains, Adjust and Salesforce. The Sentry, Domain and Salesforce groups each
 * expose a Current property that picks one of their entries.
 */
using Operator.Website.NativeApp.Resources.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Configs
{
    public class BaseConfig
    {
        #region Generals
        public ConfigTypeEnum ConfigType { get; set; }

        /// <summary>
        /// Both flags are derived from ConfigType on every read, so at most one of them is true,
        /// and both are false for any other ConfigType value.
        /// </summary>
        public bool IsTorsavex => ConfigType == ConfigTypeEnum.Torsavex;
        public bool IsSolmeDex => ConfigType == ConfigTypeEnum.SolmeDex;

        public ImageSource SportLogo { get; set; }
        public bool HasForbiden18y { get; set; }
        public string Forbiden18yUrl { get; set; }

        public string SportLogoColorLightSource { get; set; }
        /// <summary>
        /// Color.FromHex runs on every read of this property, so changing the source string changes
        /// the color the next time it is read.
        /// </summary>
        public Color SportLogoColorLight => Color.FromHex(SportLogoColorLightSource);

        public string SportLogoColorDarkSource { get; set; }
        public Color SportLogoColorDark => Color.FromHex(SportLogoColorDarkSource);

        public double SportLogoHeight { get; set; }
        public double SportLogoWidth { get; set; }

        public string SportLogoMarginSource { get; set; }
        /// <summary>
        /// The source must hold four comma-separated numbers in left, top, right, bottom order; for
        /// example "10,5,10,0" gives a Thickness with left 10, top 5, right 10 and bottom 0.
        /// </summary>
        public Thickness SportLogoMargin => GetMargin(SportLogoMarginSource);

        public string SportLogoHorizontalOptionsSource { get; set; }
        /// <summary>
        /// Only the exact, case-sensitive names matched in GetLayoutOptions are recognised; any
        /// other value gives Start.
        /// </summary>
        public LayoutOptions SportLogoHorizontalOptions => GetLayoutOptions(SportLogoHorizontalOptionsSource);

        public bool GamblingInvolvesPanelVisible { get; set; }

        public string LightThemeSource { get; set; }
        /// <summary>
        /// Every read creates a new ResourceDictionary instance, so two reads never return the same
        /// object, and a change made to one instance is not seen in another.
        /// </summary>
        public ResourceDictionary LightTheme => GetInstance(LightThemeSource);

        public string DarkThemeSource { get; set; }
        public ResourceDictionary DarkTheme => GetInstance(DarkThemeSource);
        #endregion

        public SentryConfig Sentry { get; set; }

        public DomainConfig Domain { get; set; }
        
        public Adjust Adjust { get; set; }

        #region NavBar
        public ObservableCollection<NavBarItem> NavBarItems { get; set; }
        #endregion

        #region Profile
        public ObservableCollection<LanguageConfig> SupportedLanguages { get; set; }
        public ObservableCollection<CurrencyConfig> Currencies { get; set; }
        public bool HasProfileVerification { get; set; }
        public bool HasProfileMyBonuses { get; set; }
        public bool HasProfileResponsibleGaming { get; set; }
        public bool HasProfileTelephoneCode { get; set; }
        public bool HasProfileHighSecurity { get; set; }
        public bool HasProfileInfoGroup { get; set; }

        public SalesforceConfig Salesforce { get; set; }
        #endregion

        #region Registration
        public string RegistrationTitle { get; set; }
        #endregion

        #region Menu
        public bool HasMenuSearch { get; set; }

        public MenuItem MenuStatistics { get; set; }

        public MenuItem MenuDrafts { get; set; }

        public MenuItem MenuLivescore { get; set; }

        public MenuItem MenuFavorites { get; set; }

        public bool HasMenuRenvavexBanners { get; set; }

        public MenuItem MenuPromo { get; set; }

        public MenuItem MenuFaq { get; set; }

        public MenuItem MenuTutorials { get; set; }

        public MenuItem MenuAboutUs { get; set; }

        public MenuItem MenuContactUs { get; set; }

        public MenuItem MenuRules { get; set; }

        public MenuItem MenuLiveSupport { get; set; }

        public bool HasMenuLanguages { get; set; }

        public bool HasMenuTheme { get; set; }

        public bool HasMenuFaceId { get; set; }

        public bool HasMenuOthers { get; set; }

        public MenuItem MenuPrivacyPolicy { get; set; }

        public MenuItem MenuTermsOfUse { get; set; }

        public bool HasMenuRenvavexFooter { get; set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Type.GetType needs a namespace-qualified name for types in the calling or core assembly,
        /// or an assembly-qualified name otherwise. If the name cannot be resolved it returns null,
        /// and Activator.CreateInstance then throws instead of returning a dictionary. The resolved
        /// type also needs a public parameterless constructor and must derive from
        /// ResourceDictionary, or the creation or the cast throws.
        /// </summary>
        ResourceDictionary GetInstance(string name)
        {
            Type type = Type.GetType(name);

            return (ResourceDictionary)Activator.CreateInstance(type);
        }

        LayoutOptions GetLayoutOptions(string option)
        {
            // A null option takes the default branch and also gives Start; for example "Centre" or
            // "center" fall through to Start rather than centring.
            switch (option)
            {
                case "Center":
                    return LayoutOptions.Center;
                case "CenterAndExpand":
                    return LayoutOptions.CenterAndExpand;
                case "End":
                    return LayoutOptions.End;
                case "EndAndExpand":
                    return LayoutOptions.EndAndExpand;
                case "Fill":
                    return LayoutOptions.Fill;
                case "FillAndExpand":
                    return LayoutOptions.FillAndExpand;
                case "Start":
                    return LayoutOptions.Start;
                case "StartAndExpand":
                    return LayoutOptions.StartAndExpand;
                default:
                    return LayoutOptions.Start;
            }
        }

        Thickness GetMargin(string margin)
        {
            // The string is split only on commas and each part is parsed with double.Parse under
            // the current culture. Fewer than four parts throws when a missing index is read, and
            // parts after the fourth are ignored. A null source throws on Split before any parsing
            // happens.
            string[] parts = margin.Split(",");
            return new Thickness(double.Parse(parts[0]), double.Parse(parts[1]), double.Parse(parts[2]), double.Parse(parts[3]));
        }
        #endregion
    }

    public class LanguageConfig
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Alpha3Code { get; set; }

        public string Alpha2Code { get; set; }
    }
    public class MenuItem
    {
        public ImageSource Icon { get; set; }

        public string Url { get; set; }

        public string Page { get; set; }
    }
    public class SentryConfig
    {
        public bool IsEnabled { get; set; }

        public string Dsn { get; set; }

        public SentryObj Dev_Sentry { get; set; }

        public SentryObj Prod_Sentry { get; set; }

        /// <summary>
        /// Always returns Prod_Sentry; Dev_Sentry is never read by this property.
        /// </summary>
        public SentryObj Current
        {
            get
            {
                return Prod_Sentry;
            }
        }
    }
    public class DomainConfig
    {
        public string Dev_Doamin { get; set; }

        public string Prod_Doamin { get; set; }

        /// <summary>
        /// Always returns Prod_Doamin; Dev_Doamin is never read by this property.
        /// </summary>
        public string Current
        {
            get
            {
                return Prod_Doamin;
            }
        }
    }
    public class Adjust
    {
        public string AppToken { get; set; }

        public int AppSecret1 { get; set; }

        public int AppSecret2 { get; set; }

        public int AppSecret3 { get; set; }

        public int AppSecret4 { get; set; }

        public int AppSecret5 { get; set; }

        public string BetEventToken { get; set; }
        
        public string SignupEventToken { get; set; }
    }
    public class SentryObj
    {
        public float SampleRate { get; set; }

        public double TracesSampleRate { get; set; }

        public string Environment { get; set; }

        public bool Debug { get; set; }
    }
    public class CurrencyConfig
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public string Abbreviation { get; set; }

        public List<CurrencyPosition> PositionsByLang { get; set; }
    }
    public class CurrencyPosition
    {
        public int LanguageId { get; set; }

        public CurrencyPositionEnum Position { get; set; }
    }
    public class SalesforceConfig
    {
        public SalesforceObj iOS_Stage_Salesforce { get; set; }
        public SalesforceObj iOS_Prod_Salesforce { get; set; }
        public SalesforceObj Android_Stage_Salesforce { get; set; }
        public SalesforceObj Android_Prod_Salesforce { get; set; }


        /// <summary>
        /// The choice depends on the platform the app runs on: "Android" gives
        /// Android_Prod_Salesforce, "iOS" gives iOS_Prod_Salesforce, and any other platform gives
        /// null, so callers must handle null. The Stage entries are never chosen here.
        /// </summary>
        public SalesforceObj Current
        {
            get
            {
                if (Device.RuntimePlatform == "Android")
                    return Android_Prod_Salesforce;
                else if (Device.RuntimePlatform == "iOS")
                    return iOS_Prod_Salesforce;
                else return null;
            }
        }
    }
    public class SalesforceObj
    {
        public string AppId { get; set; }

        public string AccessToken { get; set; }

        public string ServerUrl { get; set; }

        public string MID { get; set; }

        public string SenderId { get; set; }

        public bool PushAnalytics { get; set; }

        public bool Inbox { get; set; }

        public bool GeofencingEnabled { get; set; }

        public bool DelayRegistrationUntilContactKeyIsSet { get; set; }

        public bool PiAnalyticsEnabled { get; set; }

        public bool Location { get; set; }
    }
}
