// Stands in for the maker's ad and sharing helpers (PromiseAdsManager, IntegerMoreGames). No ad
// network or share sheet is reached: each request is recorded, and nothing is shown.
using System.Collections.Generic;

public class PromiseAdsManager
{
	public static readonly PromiseAdsManager Instance = new PromiseAdsManager();

	/// <summary>What was asked, in order: a game state's name, or "more games".</summary>
	public static List<string> asked = new List<string>();

	public void ShowAd(GameState state) { asked.Add(state.ToString()); }
	public void ShowMoreGamesNew() { asked.Add("more games"); }
}

public static class IntegerMoreGames
{
	public static int shares;

	public static void Share() { shares++; }
}
