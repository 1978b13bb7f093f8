// The host: builds and starts the scene's objects as the engine would, then delivers the SDK's and the
// player's events, one a line.
using System;
using TapjoyUnity;
using UnityEngine;

public static class Program {

	static void Main()
	{
		GameObject shopPanel = new GameObject();
		shopPanel.AddComponent<ShopPanel>();
		// Inactive, so the shop opens only through the shop command.
		shopPanel.SetActive(false);
		// Awake runs inside AddComponent, so Scripts.interfaceScript is set before the hub object
		// below is made.
		new GameObject().AddComponent<InterfaceScript>().shopPanel = shopPanel;
		GameObject hubObject = new GameObject();
		AdsManager hub = hubObject.AddComponent<AdsManager>();
		// AddComponent calls only Awake, so Start is sent by name here.
		hubObject.SendMessage("Start");
		Console.WriteLine("Interstitial " + hub.m_Interstitial.AdUnitId + " loaded: " + hub.m_Interstitial.IsLoaded());

		string line;
		while ((line = Console.ReadLine()) != null) {
			// "earn 50" gives ["earn", "50"]; an empty line gives [""] and falls to default.
			string[] words = line.Trim().Split(' ');
			switch (words[0]) {
			case "connect":
				Tapjoy.OnConnectSuccess?.Invoke();
				break;
			case "fail":
				Tapjoy.IsConnected = false;
				Tapjoy.OnConnectFailure?.Invoke();
				break;
			case "show":
				TJPlacement.OnContentShow?.Invoke(hub.mTapJoyVideoPlacement);
				break;
			case "dismiss":
				TJPlacement.OnContentDismiss?.Invoke(hub.mTapJoyVideoPlacement);
				break;
			// "earn" without one valid integer fails this guard and is logged as unknown.
			case "earn" when words.Length == 2 && int.TryParse(words[1], out int amount):
				Tapjoy.AwardCurrency(amount);
				break;
			case "video":
				// Both video callbacks are raised back to back.
				Tapjoy.OnVideoStart?.Invoke();
				Tapjoy.OnVideoComplete?.Invoke();
				break;
			case "shop":
				shopPanel.SetActive(!shopPanel.activeSelf);
				break;
			default:
				Debug.Log("Unknown event: " + line);
				break;
			}
			// Printed after every line, unknown ones included.
			Console.WriteLine("cash " + GameData.cash);
		}
	}
}
