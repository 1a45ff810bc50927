// Stands in for the Google in-app billing plug-in (GoogleIAB) and the maker's product list
// (IntegerInApps). No store is reached: a purchase request is recorded and answered unpaid, so
// nothing is ever bought in a run.
using System.Collections.Generic;

public static class GoogleIAB
{
	/// <summary>Each request as "sku: answer"; the answer is always unpaid.</summary>
	public static List<string> answers = new List<string>();

	public static void purchaseProduct(string sku)
	{
		answers.Add(sku + ": unpaid");
	}
}

public class IntegerInApps
{
	public static readonly IntegerInApps Instance = new IntegerInApps();

	/// <summary>Placeholder product ids in the menu's order: no ads, then the mini, super, ultra and huge coin packs.</summary>
	public string[] allSkus = { "noads", "coins_mini", "coins_super", "coins_ultra", "coins_huge" };
}
