using UnityEngine;

/// <summary>
/// The player's save.
/// </summary>
public static class UserData {

	public static void Save()
	{
		PlayerPrefs.SetInt("cash", GameData.cash);
		PlayerPrefs.Save();
	}
}
