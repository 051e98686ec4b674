/*
 * Route strings are kept as const strings in a static class rather than as enum members, so
 * callers can pass them directly as text.
 */
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Routes of the pages opened through SystemResources.GoTo.
    /// </summary>
    public static class ViewsEnum
    {
        /// <summary>
        /// nameof makes each value equal to its own name: CommonListPage holds "CommonListPage", so
        /// renaming a constant changes its route.
        /// </summary>
        public const string CommonListPage = nameof(CommonListPage);
        public const string EmailDetailPage = nameof(EmailDetailPage);
        public const string IdDocumentsPage = nameof(IdDocumentsPage);
        public const string MobileDetailPage = nameof(MobileDetailPage);
        public const string PersonalDetailsPage = nameof(PersonalDetailsPage);
        public const string ResidentialAddressPage = nameof(ResidentialAddressPage);
    }
}
