/*
 * Declares a type with no members except an empty constructor.
 */
namespace Operator.Website.NativeApp.Resources.StaticConfigs
{
    public class RenvavexFrConfig
    {
        public RenvavexFrConfig() {}
    }
}
