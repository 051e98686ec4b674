/*
 * Carries one sports web message as bindable values: an Action of type SportsWebTypesEnum, plus
 * navigation data (a back flag, a URL and a previous route), two counts, bet details, sport
 * details, a status flag and three text fields. Each setter stores its value and then calls
 * OnPropertyChanged with the property's name, even when the value is unchanged. Fields that are
 * never set keep their defaults: null strings, zero numbers, false Status and null CanGoBack.
 */
using Operator.Website.NativeApp.Resources.Classes;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class SportsWebResponse : ObservableObject
    {
        private SportsWebTypesEnum _action;
        /// <summary>
        /// CanGoBack is nullable, so null means no value was supplied, which is different from an
        /// explicit true or false.
        /// </summary>
        private bool? _canGoBack;
        private string _url;
        private string _previousRoute;
        /// <summary>
        /// The counts default to 0, so an object that never had them set reads as zero rather than
        /// as missing.
        /// </summary>
        private int _inPlayCount;
        private int _myBetsCount;
        /// <summary>
        /// Type is a free string stored next to the Action enum. The two are set separately, and
        /// nothing here keeps them consistent.
        /// </summary>
        private string _type;
        private int _betId;
        /// <summary>
        /// Amount is a double, so fractional sums are binary approximations. For example, 0.1 + 0.2
        /// gives 0.30000000000000004, which matters if amounts are compared for equality.
        /// </summary>
        private double _amount;
        private int _currency;
        private string _betType;
        private string _sportType;
        private string _sportName;
        private int _sportId;
        /// <summary>
        /// Status defaults to false, so an unset status cannot be told apart from an explicit
        /// false.
        /// </summary>
        private bool _status;
        private string _title;
        private string _subject;
        private string _description;


        /// <summary>
        /// The field is written before the notification, so listeners reading Action during
        /// OnPropertyChanged see the new value.
        /// </summary>
        public SportsWebTypesEnum Action
        {
            get => _action;
            set
            {
                _action = value;
                OnPropertyChanged(nameof(Action));
            }
        }

        public bool? CanGoBack
        {
            get => _canGoBack;
            set
            {
                _canGoBack = value;
                OnPropertyChanged(nameof(CanGoBack));
            }
        }

        public string Url
        {
            get => _url;
            set
            {
                _url = value;
                OnPropertyChanged(nameof(Url));
            }
        }

        public string PreviousRoute
        {
            get => _previousRoute;
            set
            {
                _previousRoute = value;
                OnPropertyChanged(nameof(PreviousRoute));
            }
        }

        public int InPlayCount
        {
            get => _inPlayCount;
            set
            {
                _inPlayCount = value;
                OnPropertyChanged(nameof(InPlayCount));
            }
        }

        public int MyBetsCount
        {
            get => _myBetsCount;
            set
            {
                _myBetsCount = value;
                OnPropertyChanged(nameof(MyBetsCount));
            }
        }

        public string Type
        {
            get => _type;
            set
            {
                _type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        public int BetId
        {
            get => _betId;
            set
            {
                _betId = value;
                OnPropertyChanged(nameof(BetId));
            }
        }

        public double Amount
        {
            get => _amount;
            set
            {
                _amount = value;
                OnPropertyChanged(nameof(Amount));
            }
        }

        public int Currency
        {
            get => _currency;
            set
            {
                _currency = value;
                OnPropertyChanged(nameof(Currency));
            }
        }

        public string BetType
        {
            get => _betType;
            set
            {
                _betType = value;
                OnPropertyChanged(nameof(BetType));
            }
        }

        public string SportType
        {
            get => _sportType;
            set
            {
                _sportType = value;
                OnPropertyChanged(nameof(SportType));
            }
        }

        public string SportName
        {
            get => _sportName;
            set
            {
                _sportName = value;
                OnPropertyChanged(nameof(SportName));
            }
        }

        public int SportId
        {
            get => _sportId;
            set
            {
                _sportId = value;
                OnPropertyChanged(nameof(SportId));
            }
        }

        public bool Status
        {
            get => _status;
            set
            {
                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string Subject
        {
            get => _subject;
            set
            {
                _subject = value;
                OnPropertyChanged(nameof(Subject));
            }
        }

        /// <summary>
        /// Description, Title and Subject are plain strings with no length or null checks, so null
        /// is stored as given.
        /// </summary>
        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }
    }
}
