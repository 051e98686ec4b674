/*
 * Lists login methods; HighSecurity's value 3 equals the Regular and Sms bits combined.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum LoginType
    {
        Regular = 0b_0000_0001,
        Sms = 0b_0000_0010,
        HighSecurity = 0b_0000_0011
    }
}
