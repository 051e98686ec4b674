/*
 * Two safe-area positions: top and bottom.
 */
namespace Operator.Website.NativeApp.Resources.Controls
{
    public enum SafeAreaPositionEnum
    {
        Top,
        Bottom
    }
}
