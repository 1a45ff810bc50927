/// <summary>
/// The PlayerPrefs key names the game saves under.
/// </summary>
public class gameEnum
{
	public const string Newuser = "Newuser";
	public const string UnlockedLevels = "UnlockedLevels";
	public const string DTotalCoins = "DTotalCoins";
	public const string Noofplays = "Noofplays";
	/// <summary>
	/// One key per car, marking it as bought.
	/// </summary>
	public static string[] vehiclebuyed = { "vehiclebuyed0", "vehiclebuyed1", "vehiclebuyed2" };
}
