/*
 * Shapes footer content: a social section, legal terms with nested links, contact entries, legal
 * images, a regulator notice and a list of base URLs. Text fields hold resource keys, and each
 * Display property passes its raw field to LanguageHelper.GetString on every read. All properties
 * are plain auto-properties, so although these classes derive from ObservableObject, none of them
 * raises change notifications.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using System.Collections.Generic;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class SolmeDexFooterObject
    {
        #region TopCornerArea
        public SocialSection socialSection { get; set; }
        #endregion

        #region BottomArea
        public List<LegalTerm> legalTerms { get; set; }
        public List<Contactinfo> contactinfo { get; set; }
        public List<LegalImage> legalImages { get; set; }

        public RegulatorNotice regulatorNotice { get; set; }
        #endregion

        #region Other info
        /// <summary>
        /// LinkItem.baseUrlId has the same type as BaseUrl.id, but nothing in these classes looks
        /// one up from the other.
        /// </summary>
        public List<BaseUrl> baseUrls { get; set; }
        #endregion
    }

    public class Contactinfo : ObservableObject
    {
        public string name { get; set; }

        public LinkItem linkItem { get; set; }

        #region Helpers
        public string DisplayName { get { return LanguageHelper.GetString(name); } }
        #endregion
    }

    public class LegalImage
    {
        public string link { get; set; }
        public string target { get; set; }
        public string icon { get; set; }
    }

    public class LegalTerm : ObservableObject
    {
        public string title { get; set; }

        public List<Link> links { get; set; }

        #region Helpers
        public string DisplayTitle { get { return LanguageHelper.GetString(title); } }
        #endregion
    }

    public class Link : ObservableObject
    {
        public string name { get; set; }

        /// <summary>
        /// A Link holds a list of LinkItem under the singular name linkItem, whereas
        /// Contactinfo.linkItem is a single LinkItem.
        /// </summary>
        public List<LinkItem> linkItem { get; set; }

        #region Helpers
        public string DisplayName { get { return LanguageHelper.GetString(name); } }
        #endregion
    }

    public class LinkItem : ObservableObject
    {
        public string link { get; set; }
        public string target { get; set; }
        public string icon { get; set; }
        public string name { get; set; }
        public int baseUrlId { get; set; }
        public bool redirectInSports { get; set; }

        #region Helpers
        public string DisplayName { get { return LanguageHelper.GetString(name); } }
        #endregion
    }

    public class RegulatorNotice : ObservableObject
    {
        /// <summary>
        /// anjlogo has no Display helper, so its text is used as stored.
        /// </summary>
        public string anjlogo { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string url { get; set; }
        public string messageBottom { get; set; }

        #region Helpers
        public string DisplayTitle { get { return LanguageHelper.GetString(title); } }
        public string DisplayDescription { get { return LanguageHelper.GetString(description); } }
        public string DisplayBottomMessage { get { return LanguageHelper.GetString(messageBottom); } }
        #endregion
    }

    public class SocialSection : ObservableObject
    {
        public string title { get; set; }

        public List<LinkItem> linkItem { get; set; }

        #region Helpers
        public string DisplayTitle { get { return LanguageHelper.GetString(title); } }
        #endregion
    }

    /// <summary>
    /// Holds two URL variants, stg and prod, under one id; choosing between them is left to the
    /// caller.
    /// </summary>
    public class BaseUrl
    {
        public int id { get; set; }
        public string stg { get; set; }
        public string prod { get; set; }
    }
}
