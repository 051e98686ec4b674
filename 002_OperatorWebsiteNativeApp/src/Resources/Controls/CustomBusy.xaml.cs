/*
 * A Grid-derived control whose entire content comes from its XAML.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public partial class CustomBusy : Grid
    {
        public CustomBusy()
        {
            InitializeComponent ();
        }
    }
}
