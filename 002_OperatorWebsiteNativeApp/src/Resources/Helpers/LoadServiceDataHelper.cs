/*
 * Refreshes the cached account balance in SystemResources from the service. It can optionally wait
 * for the balance to change after a transaction.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using System.Threading.Tasks;
using Xamarin.Forms;
using Operator.Website.NativeApp.Resources.CustomObjects;

namespace Operator.Website.NativeApp.Resources.Helpers
{
	public static class LoadServiceDataHelper
	{				
		public static async Task LoadBalance(bool balanceChanged = false)
		{
			try
			{
				int tryCount = 0;
				// When a change is expected, it polls every 5 seconds while the fetched amount
				// equals the cached one. After five unchanged reads tryCount is 5, so the sixth
				// read is stored whatever its value, about 25 seconds after the first.
				if (balanceChanged)
				{
					while (true)
					{
						var balance = await SolmeDexServiceHelper.LoadBalance();
						if (balance.BalanceAmount == SystemResources.Resources.CurrentBalance.BalanceAmount && tryCount != 5)
						{
							tryCount++;
							await Task.Delay(5000);
						}
						else
						{
							SystemResources.Resources.CurrentBalance = balance;
							break;
						}
					}
				}
				else
					SystemResources.Resources.CurrentBalance = await SolmeDexServiceHelper.LoadBalance();
			}
			catch (Exception ex)
			{
				SystemResources.LogError(ex);
			}
		}
	}
}
