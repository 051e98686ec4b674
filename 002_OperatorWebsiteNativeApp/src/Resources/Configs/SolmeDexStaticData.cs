/*
 * Builds absolute SolmeDex addresses by joining ConfigData.BaseWebUrl with a fixed relative path
 * looked up by enum value. The two tables below are filled once at type initialization and only
 * read afterwards. GetUrl reads Paths and GetBaseUrl reads BasePaths, and each does one lookup and
 * one string concatenation. The base address is read on every call, so a change to it shows up in
 * later results.
 */
using System.Collections.Generic;
using Operator.Website.NativeApp.Resources.Classes;

namespace Operator.Website.NativeApp.Resources.Configs
{
    public enum UrlType
    {
        Login,
        GeoBlocking,
        Balance,
        PlayerMessage,
        Deposit,
        Withdraw,
        TransactionHistory,
        PersonalInfo,
        ChangePassword,
        NotificationSettings,
        ResponsibleGaming,
        LegalInformation,
        ContactUs,
        PrivacyPolicy,
        FAQ,
        GamblingInvolves
    }

    public enum BaseUrlType
    {
        Login
    }

    /// <summary>
    /// Pages and web services of the SolmeDex site, each a fixed path under the site's base
    /// address (ConfigData.BaseWebUrl).
    /// </summary>
    public static class SolmeDexStaticData
    {
        /// <summary>
        /// Holds only Login. Its path ends in a slash, unlike the paths in Paths.
        /// </summary>
        private static readonly Dictionary<BaseUrlType, string> BasePaths = new Dictionary<BaseUrlType, string>
        {
            { BaseUrlType.Login, "/solmedex/" }
        };

        /// <summary>
        /// Every UrlType member has an entry. A new member needs one here too, or GetUrl throws
        /// KeyNotFoundException for it.
        /// </summary>
        private static readonly Dictionary<UrlType, string> Paths = new Dictionary<UrlType, string>
        {
            { UrlType.Login, "/solmedex/login" },
            { UrlType.GeoBlocking, "/solmedex/api/geoblocking" },
            { UrlType.Balance, "/solmedex/api/balance" },
            { UrlType.PlayerMessage, "/solmedex/api/playermessage" },
            { UrlType.Deposit, "/solmedex/account/deposit" },
            { UrlType.Withdraw, "/solmedex/account/withdraw" },
            { UrlType.TransactionHistory, "/solmedex/account/transactions" },
            { UrlType.PersonalInfo, "/solmedex/account/personal-info" },
            { UrlType.ChangePassword, "/solmedex/account/change-password" },
            { UrlType.NotificationSettings, "/solmedex/account/notifications" },
            { UrlType.ResponsibleGaming, "/solmedex/account/responsible-gaming" },
            { UrlType.LegalInformation, "/solmedex/legal" },
            { UrlType.ContactUs, "/solmedex/contact-us" },
            { UrlType.PrivacyPolicy, "/solmedex/privacy-policy" },
            { UrlType.FAQ, "/solmedex/faq" },
            { UrlType.GamblingInvolves, "/solmedex/gambling-involves" }
        };

        public static string GetUrl(UrlType type)
        {
            // Plain concatenation with no slash handling. Each path starts with "/", so a base
            // ending in "/" gives "//solmedex/...".
            return ConfigData.BaseWebUrl + Paths[type];
        }

        public static string GetBaseUrl(BaseUrlType type)
        {
            return ConfigData.BaseWebUrl + BasePaths[type];
        }
    }
}
