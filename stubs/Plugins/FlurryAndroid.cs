// Stand-in for the Flurry analytics plugin for Android: prints each call.
using System;

public static class FlurryAndroid
{
	public static void onStartSession(string apiKey, bool initializeInMainThread, bool enableTestAds) => Console.WriteLine("FlurryAndroid.onStartSession " + apiKey + " " + initializeInMainThread + " " + enableTestAds);
	public static void onEndSession() => Console.WriteLine("FlurryAndroid.onEndSession");
	public static void logEvent(string eventName) => Console.WriteLine("FlurryAndroid.logEvent " + eventName);
}
