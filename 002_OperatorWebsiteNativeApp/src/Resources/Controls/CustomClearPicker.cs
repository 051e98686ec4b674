/*
 * A picker that adds no behaviour; its constructor only calls the base constructor.
 */
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomClearPicker : Picker
    {
        public CustomClearPicker() : base()
        {
        }
    }
}
