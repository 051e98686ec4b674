/*
 * Groups financial limits for binding. FinancialLimitObject holds four FinancialLimitSubObject
 * instances for current, deposit, wager and loss limits, and each sub-object holds pending and
 * current GetFinancialLimitResponse entries in observable collections. Setters replace a whole
 * sub-object or collection and call OnPropertyChanged; edits inside an ObservableCollection raise
 * that collection's own events instead.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System.Collections.ObjectModel;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class FinancialLimitObject : ObservableObject
    {
        #region Fields
        private FinancialLimitSubObject _currentLimits;
        private FinancialLimitSubObject _depositLimits;
        private FinancialLimitSubObject _wagerLimits;
        private FinancialLimitSubObject _lossLimits;
        #endregion

        #region Properties
        /// <summary>
        /// Not the same as FinancialLimitSubObject.CurrentLimits: this is a whole sub-object with
        /// its own pending and current lists, so CurrentLimits.CurrentLimits reaches the inner
        /// collection.
        /// </summary>
        public FinancialLimitSubObject CurrentLimits
        {
            get { return _currentLimits; }
            set
            {
                _currentLimits = value;
                OnPropertyChanged(nameof(CurrentLimits));
            }
        }

        public FinancialLimitSubObject DepositLimits
        {
            get { return _depositLimits; }
            set
            {
                _depositLimits = value;
                OnPropertyChanged(nameof(DepositLimits));
            }
        }

        public FinancialLimitSubObject WagerLimits
        {
            get { return _wagerLimits; }
            set
            {
                _wagerLimits = value;
                OnPropertyChanged(nameof(WagerLimits));
            }
        }

        public FinancialLimitSubObject LossLimits
        {
            get { return _lossLimits; }
            set
            {
                _lossLimits = value;
                OnPropertyChanged(nameof(LossLimits));
            }
        }
        #endregion
    }

    public class FinancialLimitSubObject : ObservableObject
    {
        #region Fields
        private ObservableCollection<GetFinancialLimitResponse> _pendingLimits;
        private ObservableCollection<GetFinancialLimitResponse> _currentLimits;
        #endregion

        #region Properties
        /// <summary>
        /// Null until assigned; the class creates no empty collections, so callers and bindings
        /// must handle a missing list.
        /// </summary>
        public ObservableCollection<GetFinancialLimitResponse> PendingLimits
        {
            get { return _pendingLimits; }
            set
            {
                _pendingLimits = value;
                OnPropertyChanged(nameof(PendingLimits));
            }
        }

        public ObservableCollection<GetFinancialLimitResponse> CurrentLimits
        {
            get { return _currentLimits; }
            set
            {
                _currentLimits = value;
                OnPropertyChanged(nameof(CurrentLimits));
            }
        }
        #endregion
    }
}
