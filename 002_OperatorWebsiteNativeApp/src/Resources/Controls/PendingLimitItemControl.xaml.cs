/*
 * Shows one pending financial limit as a grid item. Whenever the binding context changes to a
 * GetFinancialLimitResponse, it fills three bindable display strings: the amount with a currency
 * symbol, the localized period name and the formatted start date. The currency list is loaded
 * asynchronously. Any exception is logged instead of propagating.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Enums.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PendingLimitItemControl : Grid
	{
		#region Properties
		public static readonly BindableProperty CommandProperty =
			BindableProperty.Create(nameof(Command), typeof(Command), typeof(PendingLimitItemControl), null, BindingMode.TwoWay);

		public Command Command
		{
			get => (Command)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}

		public static readonly BindableProperty DisplayLimitTypeProperty =
			BindableProperty.Create(nameof(DisplayLimitType), typeof(string), typeof(PendingLimitItemControl), default(string), BindingMode.OneWay);

		public string DisplayLimitType
		{
			get => (string)GetValue(DisplayLimitTypeProperty);
			set => SetValue(DisplayLimitTypeProperty, value);
		}
		public static readonly BindableProperty DisplayLimitAmountProperty =
			BindableProperty.Create(nameof(DisplayLimitAmount), typeof(string), typeof(PendingLimitItemControl), default(string), BindingMode.OneWay);

		public string DisplayLimitAmount
		{
			get => (string)GetValue(DisplayLimitAmountProperty);
			set => SetValue(DisplayLimitAmountProperty, value);
		}
		public static readonly BindableProperty DisplayStartDateProperty =
			BindableProperty.Create(nameof(DisplayStartDate), typeof(string), typeof(PendingLimitItemControl), default(string), BindingMode.OneWay);

		public string DisplayStartDate
		{
			get => (string)GetValue(DisplayStartDateProperty);
			set => SetValue(DisplayStartDateProperty, value);
		}
		#endregion

		public PendingLimitItemControl()
		{
			InitializeComponent();

			// Runs on every context change, including ones that are not a
			// GetFinancialLimitResponse; those leave the previous display values in place.
			this.BindingContextChanged += async (q, w) =>
			{
				try
				{
					var item = BindingContext as GetFinancialLimitResponse;

					if (item != null)
					{
						// If parsing fails, including a null amount, pending stays 0, so the item
						// shows 0.00.
						double.TryParse(item.PendingLimitAmount?.ToString(), out double pending);

						// For example, 123456 becomes 1234.56, which N2 renders as "1,234.56" in
						// an English culture.
						double pendingAmount = pending / 100;
						List<CurrencyItem> currencies = await LocalData.GetCurrencies();
						// If no currency matches, currency is null and the amount is shown with no
						// symbol.
						CurrencyItem currency = currencies.FirstOrDefault(s => s.Id == (int?)item.CurrencyId);

						DisplayLimitAmount = $"{currency?.Symbol}{pendingAmount:N2}";
						// Period types other than these three leave DisplayLimitType unchanged.
						switch (item.PeriodType)
						{
							case (uint)FinancialPeriodType.Day:
								DisplayLimitType = LanguageHelper.GetString("Daily");
								break;

							case (uint)FinancialPeriodType.Week:
								DisplayLimitType = LanguageHelper.GetString("Weekly");
								break;

							case (uint)FinancialPeriodType.Month:
								DisplayLimitType = LanguageHelper.GetString("Monthly");
								break;
						}

						// A null PeriodStartDate throws here, so the date is left unchanged and
						// the error is logged.
						DisplayStartDate = SystemResources.GetFormatedDate(item.PeriodStartDate.Value, FormatedDateType.MMM_dd_yyyy);
					}
				}
				catch (Exception ex)
				{
					SystemResources.LogError(ex);
				}
			};
		}
	}
}
