// Stand-in for the Chartboost plugin for Android: prints each call.
using System;

public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession) => Console.WriteLine("ChartboostAndroid.init " + appId + " " + appSignature + " " + shouldRequestInterstitialsInFirstSession);
	public static void cacheInterstitial(string location) => Console.WriteLine("ChartboostAndroid.cacheInterstitial " + location);
	/// <summary>
	/// Only prints the location; the plugin itself would display an interstitial.
	/// </summary>
	public static void showInterstitial(string location) => Console.WriteLine("ChartboostAndroid.showInterstitial " + location);
}
