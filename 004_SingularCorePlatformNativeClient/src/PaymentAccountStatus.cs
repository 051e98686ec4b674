/*
 * Lists payment account states, with Active as zero and Deleted as one.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum PaymentAccountStatus
    {
        Active = 0,
        Deleted = 1
    }

}
