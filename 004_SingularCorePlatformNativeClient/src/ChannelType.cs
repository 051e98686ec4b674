/*
 * Lists telephone contact channels; the values match OtpChannel's TelephoneSms and TelephoneVoice.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum ChannelType
    {
        TelephoneSms = 0b_0000_0010,
        TelephoneVoice = 0b_0000_0100
    }

}
