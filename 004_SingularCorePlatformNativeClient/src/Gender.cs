/*
 * Lists gender choices, including an option to decline, numbered from zero.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum Gender
    {
        Female = 0,
        Male = 1,
        Other = 2,
        PrefNotToSay = 3
    }

}
