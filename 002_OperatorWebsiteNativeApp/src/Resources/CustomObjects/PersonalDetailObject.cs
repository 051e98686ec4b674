/*
 * Holds editable personal details for binding: first and last name, gender as an IdNameObject,
 * date of birth, and place of birth as a CountryItem. Each value has an enabled flag and a changed
 * flag, except that both names share IsFullNameChanged. Every setter only stores its value and
 * calls OnPropertyChanged; value setters never touch the flags, so whoever edits a value must set
 * the matching changed flag.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database.Db;
using System;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class PersonalDetailObject : ObservableObject
    {
        #region Fields
        private string _firstName;
        private bool _isFirstNameEnabled;
        private string _lastName;
        private bool _isLastNameEnabled;
        /// <summary>
        /// A single flag covers both names, so a change to either FirstName or LastName is recorded
        /// here; there is no per-name changed flag.
        /// </summary>
        private bool _isFullNameChanged;
        /// <summary>
        /// IdNameObject does not override Equals, so two instances with the same Id and Name are
        /// not equal; matching a gender selection by value needs an Id comparison.
        /// </summary>
        private IdNameObject _gender;
        private bool _isGenderEnabled;
        private bool _isGenderChanged;
        /// <summary>
        /// Nullable, so an unknown birth date stays null rather than taking a default date.
        /// </summary>
        private DateTime? _dateOfBirth;
        private bool _isDateOfBirthEnabled;
        private bool _isDateOfBirthChanged;
        /// <summary>
        /// CountryItem also keeps default reference equality, so compare by Id when matching a
        /// place of birth against a country list.
        /// </summary>
        private CountryItem _placeOfBirth;
        private bool _isPlaceOfBirthEnabled;
        private bool _isPlaceOfBirthChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Setters do not compare values, so assigning the current value still notifies.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                OnPropertyChanged(nameof(FirstName));
            }
        }

        /// <summary>
        /// Every enabled flag reads false until the caller assigns it.
        /// </summary>
        public bool IsFirstNameEnabled
        {
            get { return _isFirstNameEnabled; }
            set
            {
                _isFirstNameEnabled = value;
                OnPropertyChanged(nameof(IsFirstNameEnabled));
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                OnPropertyChanged(nameof(LastName));
            }
        }

        public bool IsLastNameEnabled
        {
            get { return _isLastNameEnabled; }
            set
            {
                _isLastNameEnabled = value;
                OnPropertyChanged(nameof(IsLastNameEnabled));
            }
        }

        public bool IsFullNameChanged
        {
            get { return _isFullNameChanged; }
            set
            {
                _isFullNameChanged = value;
                OnPropertyChanged(nameof(IsFullNameChanged));
            }
        }

        public IdNameObject Gender
        {
            get { return _gender; }
            set
            {
                _gender = value;
                OnPropertyChanged(nameof(Gender));
            }
        }

        public bool IsGenderEnabled
        {
            get { return _isGenderEnabled; }
            set
            {
                _isGenderEnabled = value;
                OnPropertyChanged(nameof(IsGenderEnabled));
            }
        }

        public bool IsGenderChanged
        {
            get { return _isGenderChanged; }
            set
            {
                _isGenderChanged = value;
                OnPropertyChanged(nameof(IsGenderChanged));
            }
        }

        public DateTime? DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                _dateOfBirth = value;
                OnPropertyChanged(nameof(DateOfBirth));
            }
        }

        public bool IsDateOfBirthEnabled
        {
            get { return _isDateOfBirthEnabled; }
            set
            {
                _isDateOfBirthEnabled = value;
                OnPropertyChanged(nameof(IsDateOfBirthEnabled));
            }
        }

        public bool IsDateOfBirthChanged
        {
            get { return _isDateOfBirthChanged; }
            set
            {
                _isDateOfBirthChanged = value;
                OnPropertyChanged(nameof(IsDateOfBirthChanged));
            }
        }

        public CountryItem PlaceOfBirth
        {
            get { return _placeOfBirth; }
            set
            {
                _placeOfBirth = value;
                OnPropertyChanged(nameof(PlaceOfBirth));
            }
        }

        public bool IsPlaceOfBirthEnabled
        {
            get { return _isPlaceOfBirthEnabled; }
            set
            {
                _isPlaceOfBirthEnabled = value;
                OnPropertyChanged(nameof(IsPlaceOfBirthEnabled));
            }
        }

        public bool IsPlaceOfBirthChanged
        {
            get { return _isPlaceOfBirthChanged; }
            set
            {
                _isPlaceOfBirthChanged = value;
                OnPropertyChanged(nameof(IsPlaceOfBirthChanged));
            }
        }
        #endregion
    }
}
