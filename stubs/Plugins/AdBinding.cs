// Stand-in for the iAd plugin for iOS: prints each call; the interstitial counts as loaded once initialised.
using System;

public static class AdBinding
{
	static bool interstitial;

	public static void createAdBanner(bool bannerOnBottom) => Console.WriteLine("AdBinding.createAdBanner " + bannerOnBottom);

	public static void initializeInterstitial()
	{
		Console.WriteLine("AdBinding.initializeInterstitial");
		interstitial = true;
	}

	public static bool isInterstitalLoaded()
	{
		Console.WriteLine("AdBinding.isInterstitalLoaded " + interstitial);
		return interstitial;
	}

	public static void showInterstitial() => Console.WriteLine("AdBinding.showInterstitial");
}
