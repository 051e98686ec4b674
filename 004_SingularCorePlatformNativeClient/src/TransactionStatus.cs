/*
 * Lists transaction states, from rollback and success through approval, pending, rejection,
 * freezing, cancellation and return.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum TransactionStatus
    {
        Rollback = 0,
        Success = 1,
        Approved = 2,
        Pending = 3,
        Rejected = 4,
        Frozen = 5,
        Canceled = 6,
        Return = 7
    }

}
