/*
 * Lists one-time-password delivery channels as single bits, with None as zero.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum OtpChannel
    {
        None = 0,
        Email = 0b_0000_0001,
        TelephoneSms = 0b_0000_0010,
        TelephoneVoice = 0b_0000_0100
    }
}
