// Stand-in for the AppLovin ad SDK: prints each call.
using System;

public static class AppLovin
{
	public static void InitializeSdk() => Console.WriteLine("AppLovin.InitializeSdk");
	public static void ShowInterstitial() => Console.WriteLine("AppLovin.ShowInterstitial");
}
