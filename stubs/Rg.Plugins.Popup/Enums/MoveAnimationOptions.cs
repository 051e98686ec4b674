// Stand-in for the Rg.Plugins.Popup library: where a popup's content enters from and leaves to.
namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        /// <summary>
        /// The content stays in place: it only scales and fades.
        /// </summary>
        Center
    }
}
