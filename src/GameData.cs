/// <summary>
/// The game's running values.
/// </summary>
public static class GameData {

	public static int cash;
}
