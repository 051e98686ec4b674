/*
 * Holds the source for a bound web view, raising a property change each time WebSource is
 * replaced.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    public class MainWebViewModel : BaseViewModel
    {
        #region Properties

        private UrlWebViewSource _webSource;

        public UrlWebViewSource WebSource
        {
            get { return _webSource; }
            set { _webSource = value; OnPropertyChanged("WebSource"); }
        }

        #endregion
    }
}
