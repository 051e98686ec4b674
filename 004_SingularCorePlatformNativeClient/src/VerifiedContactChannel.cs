/*
 * Lists which contact channels are verified; Both equals the Email and Telephone bits combined.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum VerifiedContactChannel
    {
        None = 0b_0000_0000,
        Email = 0b_0000_0001,
        Telephone = 0b_0000_0010,
        Both = 0b_0000_0011
    }

}
