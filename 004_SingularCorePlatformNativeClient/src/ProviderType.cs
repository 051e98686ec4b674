/*
 * Lists provider kinds, with Game as zero, the enum's default value.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum ProviderType
    {
        Game = 0b_0000_0000,
        Cash = 0b_0000_0001,
        System = 0b_0000_0010
    }
}
