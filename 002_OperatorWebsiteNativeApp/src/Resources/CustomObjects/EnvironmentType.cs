/*
 * Two environments; Production, the first member, is the default value 0.
 */
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public enum EnvironmentType
    {
        Production,
        Development
    }
}
