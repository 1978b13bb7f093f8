// Stand-in for the Tapjoy SDK, with no offer-wall server: the balance is kept in memory and the host
// raises the callbacks.
using System;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public static bool IsConnected;

		public static Action OnConnectSuccess, OnConnectFailure, OnVideoStart, OnVideoComplete, OnSetUserIDSuccess;
		public static Action<string> OnVideoError, OnAwardCurrencyResponseFailure, OnGetCurrencyBalanceResponseFailure,
			OnSetUserIDFailure, OnSpendCurrencyResponseFailure;
		public static Action<string, int> OnEarnedCurrency, OnAwardCurrencyResponse, OnGetCurrencyBalanceResponse,
			OnSpendCurrencyResponse;

		const string CurrencyName = "Coins";
		static int balance, checkedBalance;

		public static void Connect()
		{
			// Connects at once and raises no OnConnectSuccess, unlike the Tapjoy SDK, which
			// connects asynchronously and reports through that callback; the host raises it.
			IsConnected = true;
		}

		// Stands for an offer the player completed.
		public static void AwardCurrency(int amount)
		{
			balance += amount;
			OnAwardCurrencyResponse?.Invoke(CurrencyName, balance);
		}

		public static void GetCurrencyBalance()
		{
			if (balance > checkedBalance) {
				OnEarnedCurrency?.Invoke(CurrencyName, balance - checkedBalance);
			}
			checkedBalance = balance;
			OnGetCurrencyBalanceResponse?.Invoke(CurrencyName, balance);
		}
	}

	public class TJPlacement
	{
		public static Action<TJPlacement> OnRequestSuccess, OnContentReady, OnContentShow, OnContentDismiss;
		public static Action<TJPlacement, string> OnRequestFailure;

		public string Name { get; private set; }

		public static TJPlacement CreatePlacement(string name)
		{
			return new TJPlacement { Name = name };
		}

		public void RequestContent()
		{
			OnRequestSuccess?.Invoke(this);
			OnContentReady?.Invoke(this);
		}
	}
}
