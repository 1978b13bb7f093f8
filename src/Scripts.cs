/// <summary>
/// Where the game's scripts find each other.
/// </summary>
public static class Scripts {

	public static InterfaceScript interfaceScript;
}
