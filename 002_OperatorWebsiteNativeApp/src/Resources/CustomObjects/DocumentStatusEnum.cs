namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Document states as the app shows them; the first five share their values with the core
    /// API's DocumentStatus (Unverified, Verified, InReview, Rejected, Deleted).
    /// </summary>
    public enum DocumentStatusEnum
    {
        New = 0,
        Verified = 1,
        Pending = 2,
        Rejected = 3,
        Deleted = 4,
        Expired = 5,
        ExpiredSystemDeleted_Days_30 = 6,
        ExpiredSystemDeleted_Days_31_60 = 7,
        ExpiredSystemDeleted_Days_61_90 = 8,
        ExpiredSystemDeleted_Days_91_120 = 9,
        ExpiredSystemDeleted_Days_121_150 = 10,
        RejectedSystemDeleted_Days_30 = 22,
        RejectedSystemDeleted_Days_31_60 = 23,
        RejectedSystemDeleted_Days_61_90 = 24,
        RejectedSystemDeleted_Days_91_120 = 25,
        RejectedSystemDeleted_Days_121_150 = 26
    }
}
