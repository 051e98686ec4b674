/*
 * Lists the channels a transaction arrives through, counted 0 to 5, with UnknownByte as zero and
 * the default.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum TransactionChannelType
    {
        UnknownByte = 0b_0000_0000,
        DesktopByte = 0b_0000_0001,
        MobileByte = 0b_0000_0010,
        TellerByte = 0b_0000_0011,
        TerminalByte = 0b_0000_0100,
        LocationBoundSystemByte = 0b_0000_0101
    }
}
