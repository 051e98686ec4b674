/*
 * Names for MessagingCenter messages, each const set with nameof so that its value is its own
 * identifier text. Because they are constants, senders and subscribers that both use them agree on
 * the string, and renaming one changes the message name everywhere at once.
 */
namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Message names used with MessagingCenter; each carries the argument type of the same name
    /// from the MessagingCenterEventArgs namespace.
    /// </summary>
    public static class MessagingCenterProperty
    {
        /// <summary>
        /// For example, OtpResult holds the string "OtpResult"; a name spelled by hand elsewhere
        /// must match it exactly.
        /// </summary>
        public const string AuthorizationResult = nameof(AuthorizationResult);
        public const string OtpResult = nameof(OtpResult);
        public const string Resend = nameof(Resend);
        public const string CallSignIn = nameof(CallSignIn);
        public const string NavBarItemClick = nameof(NavBarItemClick);
        public const string ChangeNavBarItem = nameof(ChangeNavBarItem);
        public const string NavBarItemCount = nameof(NavBarItemCount);
        public const string SportsBookNavigateToPage = nameof(SportsBookNavigateToPage);
        public const string EvaluateJavaScript = nameof(EvaluateJavaScript);
        public const string ReloadData = nameof(ReloadData);
        public const string KycActionResult = nameof(KycActionResult);
        public const string AddressValidation = nameof(AddressValidation);
        public const string CountrySelected = nameof(CountrySelected);
        public const string CommonListSelected = nameof(CommonListSelected);
        public const string LanguageSelected = nameof(LanguageSelected);
    }
}
