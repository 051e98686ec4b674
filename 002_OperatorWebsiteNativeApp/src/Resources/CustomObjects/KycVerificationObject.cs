/*
 * Tracks five independent verification flags: phone, email, personal details, address and
 * documents. Each starts false, and each setter stores its value and calls OnPropertyChanged with
 * its own name. No flag is derived from another and there is no combined property, so a caller
 * wanting overall status must check all five.
 */
using Operator.Website.NativeApp.Resources.Classes;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class KycVerificationObject : ObservableObject
    {
        #region Fileds
        private bool _phoneVerified;
        private bool _emailVerified;
        private bool _personDetailVerified;
        private bool _addressVerified;
        private bool _documentsVerified;
        #endregion

        #region Properties
        /// <summary>
        /// Assigning the same value again still notifies, since the setter does not compare it with
        /// the stored value.
        /// </summary>
        public bool PhoneVerified
        {
            get { return _phoneVerified; }
            set
            {
                _phoneVerified = value;
                OnPropertyChanged(nameof(PhoneVerified));
            }
        }

        public bool EmailVerified
        {
            get { return _emailVerified; }
            set
            {
                _emailVerified = value;
                OnPropertyChanged(nameof(EmailVerified));
            }
        }

        public bool PersonDetailVerified
        {
            get { return _personDetailVerified; }
            set
            {
                _personDetailVerified = value;
                OnPropertyChanged(nameof(PersonDetailVerified));
            }
        }

        public bool AddressVerified
        {
            get { return _addressVerified; }
            set
            {
                _addressVerified = value;
                OnPropertyChanged(nameof(AddressVerified));
            }
        }

        public bool DocumentsVerified
        {
            get { return _documentsVerified; }
            set
            {
                _documentsVerified = value;
                OnPropertyChanged(nameof(DocumentsVerified));
            }
        }
        #endregion
    }
}
