using UnityEngine;

/// <summary>
/// The shop: shows which of its items the player's cash can buy.
/// </summary>
public class ShopPanel : MonoBehaviour {

	public int[] itemPrices = { 100, 500, 1000 };
	public bool[] itemBuyable;

	public void BuildShopItems()
	{
		itemBuyable = new bool[itemPrices.Length];
		for (int i = 0; i < itemPrices.Length; i++) {
			itemBuyable[i] = GameData.cash >= itemPrices[i];
			Debug.Log("Shop item " + i + ": " + itemPrices[i] + (itemBuyable[i] ? ", can be bought" : ", cannot be bought"));
		}
	}
}
