/*
 * Tests the ad hub through the stubs. The constructor clears the stubs' static fields, resets cash
 * and the saved prefs file, then builds the shop, the interface and the hub as the host does and
 * sends Start. Each test then raises SDK callbacks directly and checks the hub's fields,
 * GameData.cash, PlayerPrefs.txt and ShopPanel.itemBuyable. Callbacks are invoked without a null
 * check, so a test throws if no handler is attached to the callback it raises.
 */
using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using TapjoyUnity;
using UnityEngine;
using Xunit;

public class AdsManagerTests
{
	readonly GameObject shopPanel = new GameObject();
	readonly AdsManager hub;

	public AdsManagerTests()
	{
		// The stand-ins' delegates and balance are static: no test may run another's handlers.
		foreach (Type type in new[] { typeof(Tapjoy), typeof(TJPlacement) }) {
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				// IsLiteral skips the const CurrencyName, which cannot be set. SetValue with null
				// gives int fields such as balance 0 and IsConnected false.
				if (!field.IsLiteral) {
					field.SetValue(null, null);
				}
			}
		}
		GameData.cash = 0;
		File.Delete("PlayerPrefs.txt");
		// Unlike the host, this panel is left active, so tests see it as an open shop unless they
		// switch it off.
		shopPanel.AddComponent<ShopPanel>();
		new GameObject().AddComponent<InterfaceScript>().shopPanel = shopPanel;
		GameObject hubObject = new GameObject();
		hub = hubObject.AddComponent<AdsManager>();
		hubObject.SendMessage("Start");
	}

	[Fact]
	public void StartConnectsAndLoadsAnInterstitialThatEachRequestReplaces()
	{
		Assert.True(Tapjoy.IsConnected);
		InterstitialAd first = hub.m_Interstitial;
		Assert.True(first.IsLoaded());
		hub.RequestInterstitial();
		Assert.NotSame(first, hub.m_Interstitial);
		Assert.True(hub.m_Interstitial.IsLoaded());
	}

	[Fact]
	public void ConnectSuccessMakesThePlacementOnlyWhenConnected()
	{
		Tapjoy.OnConnectSuccess();
		Assert.Equal("AnZhuoJiFenQiang", hub.mTapJoyVideoPlacement.Name);
		hub.mTapJoyVideoPlacement = null;
		// The same success callback, raised while IsConnected is false, must leave the placement
		// null.
		Tapjoy.IsConnected = false;
		Tapjoy.OnConnectSuccess();
		Assert.Null(hub.mTapJoyVideoPlacement);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void EarnedCurrencyIsAddedSavedAndRebuildsOnlyTheOpenShop(bool shopOpen)
	{
		shopPanel.SetActive(shopOpen);
		Tapjoy.OnConnectSuccess();
		Tapjoy.AwardCurrency(500);
		// The stub balance goes from 0 to 500 before the dismiss callback is raised.
		TJPlacement.OnContentDismiss(hub.mTapJoyVideoPlacement);
		Assert.Equal(500, GameData.cash);
		Assert.Contains("cash=500", File.ReadAllLines("PlayerPrefs.txt"));
		// Prices 100, 500 and 1000 against cash 500 give true, true, false; a closed shop is never
		// built, so itemBuyable stays null.
		Assert.Equal(shopOpen ? new[] { true, true, false } : null, shopPanel.GetComponent<ShopPanel>().itemBuyable);
	}

	[Fact]
	public void VideoCompleteRebuildsTheOpenShop()
	{
		Tapjoy.OnConnectSuccess();
		// Cash 100 buys only the first item, giving true, false, false.
		GameData.cash = 100;
		Tapjoy.OnVideoComplete();
		Assert.Equal(new[] { true, false, false }, shopPanel.GetComponent<ShopPanel>().itemBuyable);
	}

	[Fact]
	public void OfferWallShownRequestsTheNextContent()
	{
		Tapjoy.OnConnectSuccess();
		int requests = 0;
		// Uses += to add a counter beside any existing handlers; the stub's RequestContent raises
		// OnRequestSuccess once per call.
		TJPlacement.OnRequestSuccess += placement => requests++;
		TJPlacement.OnContentShow(hub.mTapJoyVideoPlacement);
		Assert.Equal(1, requests);
	}
}
