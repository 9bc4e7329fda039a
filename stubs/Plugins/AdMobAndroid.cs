// Stand-in for the AdMob plugin for Android: prints each call.
using System;

public enum AdMobAndroidAd { phone320x50, tablet468x60 }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static void init(string publisherId) => Console.WriteLine("AdMobAndroid.init " + publisherId);
	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement) => Console.WriteLine("AdMobAndroid.createBanner " + type + " " + placement);
}
