/*
 * Carries a page title and a URL as a bindable pair; each setter stores its value and calls
 * OnPropertyChanged with the property's name, without comparing against the old value.
 */
using Operator.Website.NativeApp.Resources.Classes;
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class BasePageParamObject : ObservableObject
    {
        #region Fields
        private string _title;
        private string _url;
        #endregion

        #region Properties
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                OnPropertyChanged(nameof(Url));
            }
        }
        #endregion
    }
}
