// Stand-in for the Rg.Plugins.Popup library: the contract of a popup page's show and hide animation.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupAnimation
    {
        /// <summary>
        /// Puts the page in its start state before it is shown.
        /// </summary>
        void Preparing(View content, PopupPage page);

        /// <summary>
        /// Restores the page's normal state after it has been hidden.
        /// </summary>
        void Disposing(View content, PopupPage page);

        Task Appearing(View content, PopupPage page);

        Task Disappearing(View content, PopupPage page);
    }
}
