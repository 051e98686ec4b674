/*
 * A Grid that displays one financial limit. Each time its binding context becomes a
 * GetFinancialLimitResponse, it converts the active and used amounts from minor units and looks up
 * the currency symbol among locally stored active currencies. It then fills bindable strings for
 * the amounts, the period label, a progress header and the date range, which the XAML markup can
 * bind to. The numeric ActiveAmount and UsedAmount are set before their formatted strings, which
 * read them back. Any exception during this work is logged, not rethrown.
 */
using System;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Helpers;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrentLimitItemControl : Grid
    {
        /// <summary>
        /// Two-way binding mode lets a value assigned on the control flow back to the bound source.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(CurrentLimitItemControl), null, BindingMode.TwoWay);

        public static readonly BindableProperty DisplayActiveAmountProperty = BindableProperty.Create(nameof(DisplayActiveAmount), typeof(string), typeof(CurrentLimitItemControl), null);
        public static readonly BindableProperty DisplayUsedAmountProperty = BindableProperty.Create(nameof(DisplayUsedAmount), typeof(string), typeof(CurrentLimitItemControl), null);
        public static readonly BindableProperty DisplayPeriodTypeProperty = BindableProperty.Create(nameof(DisplayPeriodType), typeof(string), typeof(CurrentLimitItemControl), null);
        public static readonly BindableProperty DisplayProgresHeaderProperty = BindableProperty.Create(nameof(DisplayProgresHeader), typeof(string), typeof(CurrentLimitItemControl), null);
        /// <summary>
        /// Set by the binding-context handler to the limit amount divided by 100.
        /// </summary>
        public static readonly BindableProperty ActiveAmountProperty = BindableProperty.Create(nameof(ActiveAmount), typeof(Double), typeof(CurrentLimitItemControl), null);
        public static readonly BindableProperty UsedAmountProperty = BindableProperty.Create(nameof(UsedAmount), typeof(Double), typeof(CurrentLimitItemControl), null);
        public static readonly BindableProperty DisplayDatesDescProperty = BindableProperty.Create(nameof(DisplayDatesDesc), typeof(string), typeof(CurrentLimitItemControl), null);

        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public string DisplayActiveAmount
        {
            get { return (string)GetValue(DisplayActiveAmountProperty); }
            set { SetValue(DisplayActiveAmountProperty, value); }
        }

        public string DisplayUsedAmount
        {
            get { return (string)GetValue(DisplayUsedAmountProperty); }
            set { SetValue(DisplayUsedAmountProperty, value); }
        }

        public string DisplayPeriodType
        {
            get { return (string)GetValue(DisplayPeriodTypeProperty); }
            set { SetValue(DisplayPeriodTypeProperty, value); }
        }

        public string DisplayProgresHeader
        {
            get { return (string)GetValue(DisplayProgresHeaderProperty); }
            set { SetValue(DisplayProgresHeaderProperty, value); }
        }

        public double ActiveAmount
        {
            get { return (double)GetValue(ActiveAmountProperty); }
            set { SetValue(ActiveAmountProperty, value); }
        }

        public double UsedAmount
        {
            get { return (double)GetValue(UsedAmountProperty); }
            set { SetValue(UsedAmountProperty, value); }
        }

        public string DisplayDatesDesc
        {
            get { return (string)GetValue(DisplayDatesDescProperty); }
            set { SetValue(DisplayDatesDescProperty, value); }
        }

        public CurrentLimitItemControl()
        {
            InitializeComponent();
            // This async handler runs on every binding-context change. A context of any other type
            // leaves all properties as they were.
            BindingContextChanged += async (sender, args) =>
            {
                try
                {
                    var bindingcontext = this.BindingContext;
                    if (bindingcontext is Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses.GetFinancialLimitResponse item)
                    {
                        // If the amount is null or fails to parse, TryParse leaves active at 0.
                        // For example, 150000 becomes 1500 and is later shown with N2 as 1,500.00,
                        // using current-culture separators.
                        double.TryParse(item.ActiveLimitAmount?.ToString() ?? null, out double active);
                        ActiveAmount = active / 100;

                        double.TryParse(item.UsedLimitAmount?.ToString() ?? null, out double used);
                        UsedAmount = used / 100;

                        // The lookup is awaited inside the handler, so the display strings are
                        // assigned only after the currency list returns.
                        var currencies = await LocalData.GetActiveCurrencies();
                        // If no currency matches the id, currency is null, and the ?. operator
                        // makes the symbol render as empty text before the amount.
                        var currency = currencies.FirstOrDefault(s => s.Id == (int?)item.CurrencyId);

                        DisplayUsedAmount = string.Format("{0}{1:N2}", currency?.Symbol, UsedAmount);
                        DisplayActiveAmount = string.Format("{0}{1:N2}", currency?.Symbol, ActiveAmount);

                        // Only period types 0, 3 and 5 map to a label. Any other value leaves
                        // DisplayPeriodType unchanged from an earlier context.
                        if (item.PeriodType == 0)
                            DisplayPeriodType = LanguageHelper.GetString("DailyLimit");
                        else if (item.PeriodType == 3)
                            DisplayPeriodType = LanguageHelper.GetString("WeeklyLimit");
                        else if (item.PeriodType == 5)
                            DisplayPeriodType = LanguageHelper.GetString("MonthlyLimit");
                        // The localized text carries a literal {0} placeholder, which is replaced
                        // with the symbol and the active amount formatted to two decimals.
                        DisplayProgresHeader = LanguageHelper.GetString("CurrentLimitAmountText").Replace("{0}", string.Format("{0}{1:N2}", currency?.Symbol, ActiveAmount));
                        // If either period date is null, .Value throws and the catch below logs
                        // it. Properties assigned before this line keep their new values.
                        DisplayDatesDesc = LanguageHelper.GetString("ActiveFrom") + " " + SystemResources.GetFormatedDate(item.PeriodStartDate.Value, CustomObjects.FormatedDateType.MMM_dd_yyyy) + ". " + LanguageHelper.GetString("LimitExpiration") + " " + SystemResources.GetFormatedDate(item.PeriodEndDate.Value, CustomObjects.FormatedDateType.MMM_dd_yyyy) + ".";
                    }
                }
                catch (Exception ex)
                {
                    // After logging, the control shows whatever was assigned before the failure.
                    SystemResources.LogError(ex);
                }
            };
        }
    }
}
