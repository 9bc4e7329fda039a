// Stand-in for the app store's billing service. It answers unpaid: a purchase never succeeds and a restore
// finds nothing. paid exists for tests alone; nothing else sets it.
using System;
using System.Collections.Generic;

public static class Billing
{
	public static bool paid;
	static readonly List<string> bought = new List<string>();

	public static void purchaseProduct(string productId, Action<string> purchased)
	{
		Console.WriteLine("Billing.purchaseProduct " + productId + (paid ? ": paid" : ": unpaid, nothing bought"));
		if (!paid) return;
		bought.Add(productId);
		purchased(productId);
	}

	public static void restoreTransactions(Action<string> restored)
	{
		var found = paid ? bought.ToArray() : new string[0];
		Console.WriteLine("Billing.restoreTransactions: " + found.Length + " found");
		foreach (var productId in found) restored(productId);
	}
}
