/*
 * Holds one account balance for data binding and turns it into display text. Setters store the
 * value and call OnPropertyChanged. DisplayBalance reads CurrencyItem, the current language from
 * LanguageHelper and Settings.ShowBalanceAmount. From these it decides which side the currency
 * symbol goes on, and whether the digits are shown or replaced by GetStars. LockedAmount and
 * BonusAmount are stored and notified but take no part in DisplayBalance.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.Helpers;
using System.Linq;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class BalanceObject : ObservableObject
    {
        #region Fields
        private int _id;
        private string _username;
        private string _currency;
        /// <summary>
        /// Nullable, so a balance that has not been loaded stays null rather than zero, and it
        /// formats as an empty string.
        /// </summary>
        private double? _balanceAmount;
        private double? _lockedAmount;
        private double? _bonusAmount;
        private CurrencyConfig _currencyItem;
        #endregion

        #region Properties
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                OnPropertyChanged(nameof(Username));
            }
        }

        public string Currency
        {
            get { return _currency; }
            set
            {
                _currency = value;
                OnPropertyChanged(nameof(Currency));
            }
        }

        public double? BalanceAmount
        {
            get { return _balanceAmount; }
            set
            {
                _balanceAmount = value;
                OnPropertyChanged(nameof(BalanceAmount));
                // DisplayBalance is derived from BalanceAmount, so it is raised here too. This is
                // the only place it is raised, so changing CurrencyItem, the language or
                // Settings.ShowBalanceAmount does not by itself refresh bound DisplayBalance text.
                OnPropertyChanged(nameof(DisplayBalance));
            }
        }

        public double? LockedAmount
        {
            get { return _lockedAmount; }
            set
            {
                _lockedAmount = value;
                OnPropertyChanged(nameof(LockedAmount));
            }
        }

        public double? BonusAmount
        {
            get { return _bonusAmount; }
            set
            {
                _bonusAmount = value;
                OnPropertyChanged(nameof(BonusAmount));
            }
        }

        public CurrencyConfig CurrencyItem
        {
            get { return _currencyItem; }
            set
            {
                _currencyItem = value;
                OnPropertyChanged(nameof(CurrencyItem));
            }
        }

        public string DisplayBalance
        {
            get
            {
                // If there is no currency, no language, or no position entry for that language,
                // the amount is shown alone with two decimals in the current culture; for example,
                // 1234.5 gives "1,234.50" under an en-US culture.
                if (CurrencyItem == null)
                    return $"{BalanceAmount:N2}";

                LanguageConfig currentLang = LanguageHelper.GetCurrentLanguage();
                if (currentLang == null)
                    return $"{BalanceAmount:N2}";

                // Takes the first position entry whose LanguageId equals the current language's
                // Id; any later entries for the same language are ignored.
                CurrencyPosition currencyPosition = CurrencyItem.PositionsByLang.FirstOrDefault(s => s.LanguageId == currentLang.Id);
                if (currencyPosition == null)
                    return $"{BalanceAmount:N2}";

                // When the setting is false, the digits are replaced by stars, but the symbol
                // still appears on the same side it would otherwise take.
                if (Settings.ShowBalanceAmount)
                {
                    // Start puts the symbol directly before the number with no space, and End puts
                    // it after one space; for example, symbol "$" and 10 give "$10.00" or "10.00
                    // $".
                    if (currencyPosition.Position == CurrencyPositionEnum.Start)
                        return $"{CurrencyItem.Symbol}{BalanceAmount:N2}";
                    else if(currencyPosition.Position == CurrencyPositionEnum.End)
                        return $"{BalanceAmount:N2} {CurrencyItem.Symbol}";
                }
                else
                {
                    if (currencyPosition.Position == CurrencyPositionEnum.Start)
                        return $"{CurrencyItem.Symbol}{GetStars()}";
                    else if (currencyPosition.Position == CurrencyPositionEnum.End)
                        return $"{GetStars()} {CurrencyItem.Symbol}";
                }

                // Reached only when the position is neither Start nor End, so the binding gets
                // null rather than the plain amount.
                return null;
            }
        }
        #endregion

        #region Helpers
        string GetStars()
        {
            // A null balance masks to an empty string, so the masked text is the symbol alone.
            if (BalanceAmount == null)
                return "";

            // The star count is the length of the balance divided by 100 and formatted with two
            // decimals, not the length of the balance itself. For example, 1234.5 becomes 12.345,
            // formats as "12.35" and yields five stars; the current culture's group separators
            // also count as characters.
            int intLength = $"{BalanceAmount / 100:N2}".Length;
            string stars = "";
            for (int i = 0; i < intLength; i++)
            {
                stars += "*";
            }

            return stars;
        }
        #endregion
    }
}
