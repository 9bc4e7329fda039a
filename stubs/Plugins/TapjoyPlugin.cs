// Stand-in for the Tapjoy offer-wall SDK: prints each call.
using System;

public static class TapjoyPlugin
{
	public static void connect(string appID, string secretKey) => Console.WriteLine("TapjoyPlugin.connect " + appID + " " + secretKey);
	public static void showOffers() => Console.WriteLine("TapjoyPlugin.showOffers");
}
