/*
 * Holds one residential address form as bindable state: a country, seven text parts (region, city,
 * county, three address lines and postal code) and, for each text part, three flags for visible,
 * required and valid. Every setter stores its value and then calls OnPropertyChanged with that
 * property's name. No setter checks for equality first, so assigning the same value again still
 * notifies. No member reads another member or applies the flags, so the object only carries values
 * that other code sets, including which parts show, which are mandatory and which passed checks.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database.Db;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class ResidentialAddressObject : ObservableObject
    {
        /// <summary>
        /// Country is stored as a CountryItem record. Nothing in this class updates the part flags
        /// when the country changes, so a country switch leaves the visible, required and valid
        /// flags as they were.
        /// </summary>
        private CountryItem _country;
        private string _region;
        /// <summary>
        /// Visible and Required flags start false, so a new object has every part hidden and
        /// optional until something sets them.
        /// </summary>
        private bool _isRegionVisible;
        private bool _isRegionRequired;
        /// <summary>
        /// Valid flags start true, so a new object reports each part as valid before any check
        /// runs. Anything that reads only these flags shows no errors until one is set to false.
        /// </summary>
        private bool _isRegionValid = true;
        private string _city;
        private bool _isCityVisible;
        private bool _isCityRequired;
        private bool _isCityValid = true;
        private string _county;
        private bool _isCountyVisible;
        private bool _isCountyRequired;
        private bool _isCountyValid = true;
        private string _address1;
        private bool _isAddress1Visible;
        private bool _isAddress1Required;
        private bool _isAddress1Valid = true;
        private string _address2;
        private bool _isAddress2Visible;
        private bool _isAddress2Required;
        private bool _isAddress2Valid = true;
        private string _address3;
        private bool _isAddress3Visible;
        private bool _isAddress3Required;
        private bool _isAddress3Valid = true;
        private string _postalCode;
        private bool _isPostalCodeVisible;
        private bool _isPostalCodeRequired;
        private bool _isPostalCodeValid = true;


        /// <summary>
        /// The setter writes the field before it calls OnPropertyChanged, so a listener that reads
        /// Country back during the notification sees the new value. The same order holds in every
        /// setter below.
        /// </summary>
        public CountryItem Country
        {
            get => _country;
            set
            {
                _country = value;
                OnPropertyChanged(nameof(Country));
            }
        }

        public string Region
        {
            get => _region;
            set
            {
                _region = value;
                OnPropertyChanged(nameof(Region));
            }
        }

        public bool IsRegionVisible
        {
            get => _isRegionVisible;
            set
            {
                _isRegionVisible = value;
                OnPropertyChanged(nameof(IsRegionVisible));
            }
        }

        public bool IsRegionRequired
        {
            get => _isRegionRequired;
            set
            {
                _isRegionRequired = value;
                OnPropertyChanged(nameof(IsRegionRequired));
            }
        }

        /// <summary>
        /// IsRegionValid is never recomputed from Region or IsRegionRequired. A required region
        /// left empty stays valid until outside code sets this flag to false.
        /// </summary>
        public bool IsRegionValid
        {
            get => _isRegionValid;
            set
            {
                _isRegionValid = value;
                OnPropertyChanged(nameof(IsRegionValid));
            }
        }

        /// <summary>
        /// City has its own visible, required and valid flags, independent of Region and County, so
        /// any mix of these parts can be shown or made mandatory.
        /// </summary>
        public string City
        {
            get => _city;
            set
            {
                _city = value;
                OnPropertyChanged(nameof(City));
            }
        }

        public bool IsCityVisible
        {
            get => _isCityVisible;
            set
            {
                _isCityVisible = value;
                OnPropertyChanged(nameof(IsCityVisible));
            }
        }

        public bool IsCityRequired
        {
            get => _isCityRequired;
            set
            {
                _isCityRequired = value;
                OnPropertyChanged(nameof(IsCityRequired));
            }
        }

        public bool IsCityValid
        {
            get => _isCityValid;
            set
            {
                _isCityValid = value;
                OnPropertyChanged(nameof(IsCityValid));
            }
        }

        public string County
        {
            get => _county;
            set
            {
                _county = value;
                OnPropertyChanged(nameof(County));
            }
        }

        public bool IsCountyVisible
        {
            get => _isCountyVisible;
            set
            {
                _isCountyVisible = value;
                OnPropertyChanged(nameof(IsCountyVisible));
            }
        }

        public bool IsCountyRequired
        {
            get => _isCountyRequired;
            set
            {
                _isCountyRequired = value;
                OnPropertyChanged(nameof(IsCountyRequired));
            }
        }

        public bool IsCountyValid
        {
            get => _isCountyValid;
            set
            {
                _isCountyValid = value;
                OnPropertyChanged(nameof(IsCountyValid));
            }
        }

        /// <summary>
        /// Address1, Address2 and Address3 are separate free-text lines, each with its own flags,
        /// so a form can hide or require any one line without affecting the others.
        /// </summary>
        public string Address1
        {
            get => _address1;
            set
            {
                _address1 = value;
                OnPropertyChanged(nameof(Address1));
            }
        }

        public bool IsAddress1Visible
        {
            get => _isAddress1Visible;
            set
            {
                _isAddress1Visible = value;
                OnPropertyChanged(nameof(IsAddress1Visible));
            }
        }

        public bool IsAddress1Required
        {
            get => _isAddress1Required;
            set
            {
                _isAddress1Required = value;
                OnPropertyChanged(nameof(IsAddress1Required));
            }
        }

        /// <summary>
        /// As with the other Valid flags, this starts true and changes only when assigned. An empty
        /// Address1 with IsAddress1Required set to true still reads as valid here.
        /// </summary>
        public bool IsAddress1Valid
        {
            get => _isAddress1Valid;
            set
            {
                _isAddress1Valid = value;
                OnPropertyChanged(nameof(IsAddress1Valid));
            }
        }

        public string Address2
        {
            get => _address2;
            set
            {
                _address2 = value;
                OnPropertyChanged(nameof(Address2));
            }
        }

        public bool IsAddress2Visible
        {
            get => _isAddress2Visible;
            set
            {
                _isAddress2Visible = value;
                OnPropertyChanged(nameof(IsAddress2Visible));
            }
        }

        public bool IsAddress2Required
        {
            get => _isAddress2Required;
            set
            {
                _isAddress2Required = value;
                OnPropertyChanged(nameof(IsAddress2Required));
            }
        }

        public bool IsAddress2Valid
        {
            get => _isAddress2Valid;
            set
            {
                _isAddress2Valid = value;
                OnPropertyChanged(nameof(IsAddress2Valid));
            }
        }

        public string Address3
        {
            get => _address3;
            set
            {
                _address3 = value;
                OnPropertyChanged(nameof(Address3));
            }
        }

        public bool IsAddress3Visible
        {
            get => _isAddress3Visible;
            set
            {
                _isAddress3Visible = value;
                OnPropertyChanged(nameof(IsAddress3Visible));
            }
        }

        public bool IsAddress3Required
        {
            get => _isAddress3Required;
            set
            {
                _isAddress3Required = value;
                OnPropertyChanged(nameof(IsAddress3Required));
            }
        }

        public bool IsAddress3Valid
        {
            get => _isAddress3Valid;
            set
            {
                _isAddress3Valid = value;
                OnPropertyChanged(nameof(IsAddress3Valid));
            }
        }

        /// <summary>
        /// PostalCode is a plain string with no format, length or trimming applied. A null or empty
        /// value is stored as given.
        /// </summary>
        public string PostalCode
        {
            get => _postalCode;
            set
            {
                _postalCode = value;
                OnPropertyChanged(nameof(PostalCode));
            }
        }

        public bool IsPostalCodeVisible
        {
            get => _isPostalCodeVisible;
            set
            {
                _isPostalCodeVisible = value;
                OnPropertyChanged(nameof(IsPostalCodeVisible));
            }
        }

        public bool IsPostalCodeRequired
        {
            get => _isPostalCodeRequired;
            set
            {
                _isPostalCodeRequired = value;
                OnPropertyChanged(nameof(IsPostalCodeRequired));
            }
        }

        /// <summary>
        /// Setting this to false is the only way this class marks a postal code as invalid. Setting
        /// it back to true clears the error state for listeners, because every assignment notifies.
        /// </summary>
        public bool IsPostalCodeValid
        {
            get => _isPostalCodeValid;
            set
            {
                _isPostalCodeValid = value;
                OnPropertyChanged(nameof(IsPostalCodeValid));
            }
        }
    }
}
