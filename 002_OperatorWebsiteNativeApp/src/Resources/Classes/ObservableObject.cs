using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Base of every bindable object of the app: raises PropertyChanged for the given property,
    /// or for the calling member when no name is passed.
    /// </summary>
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
