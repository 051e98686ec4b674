/*
 * Lists transaction directions, with Deposit as bit value 1 and Withdraw as 2.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum TransactionType
    {
        Deposit = 0b_0000_0001,
        Withdraw = 0b_0000_0010
    }
}
