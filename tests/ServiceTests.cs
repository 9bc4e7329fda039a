/*
 * Checks the ad and analytics setup that persistent objects do after Start. A 0.02 s wait lets
 * them print their init lines, and each test compares the printed ids and calls for the store
 * passed to Start.
 */
using UnityEngine;
using Xunit;

// Ads and analytics through the persistent objects.
public class ServiceTests : Play
{
	[Fact]
	public void AdMobBannerUsesTheStoresIdAndATabletSizeFromFiveInchesOfScreenHeight()
	{
		Start();
		string phone = Do("wait 0.02");
		Assert.Contains("AdMobAndroid.init example-googlePlay_admobID", phone);
		Assert.Contains("AdMobAndroid.createBanner phone320x50 BottomCenter", phone);
		Start();
		// A screen height of 800 switches the banner from the phone size to the tablet size.
		Screen.height = 800;
		Assert.Contains("AdMobAndroid.createBanner tablet468x60 BottomCenter", Do("wait 0.02"));
		Start("amazon");
		Assert.Contains("AdMobAndroid.init example-amazon_amazonAdsID", Do("wait 0.02"));
	}

	[Fact]
	public void ChartboostIsSetUpPerStoreCachesOnEveryLevelAndShowsASecondAfterARequest()
	{
		foreach (var store in new[] { "google", "amazon" })
		{
			Start(store);
			string prefix = store == "google" ? "googlePlay" : store;
			Assert.Contains($"ChartboostAndroid.init example-{prefix}_chartboostID example-{prefix}_chartboostAppSignature True", Do("wait 0.02"));
		}
		// After the loop, the host running is the amazon one.
		Assert.Contains("ChartboostAndroid.cacheInterstitial", Do("tap LogoScene"));
		// A requested ad is shown one second later: it has not appeared at 0.9 s and has at 1.0 s.
		Object("ChartboostPersistentObject").SendMessage("ShowChartboostAd");
		Assert.DoesNotContain("showInterstitial", Do("wait 0.9"));
		Assert.Contains("ChartboostAndroid.showInterstitial", Do("wait 0.1"));
	}

	[Fact]
	public void IAdShowsABannerThenAnInterstitialThreeSecondsLaterAndNoAdMob()
	{
		Start("ios");
		string banner = Do("wait 0.02");
		Assert.Contains("AdBinding.createAdBanner True", banner);
		Assert.DoesNotContain("AdMobAndroid", banner);
		// On ios, the interstitial comes at 3 s.
		Assert.DoesNotContain("AdBinding.showInterstitial", Do("wait 2.9"));
		Assert.Contains("AdBinding.showInterstitial", Do("wait 0.1"));
	}

	[Fact]
	public void FlurrySessionFollowsTheAppAndEventsCarryTheStore()
	{
		foreach (var (store, suffix) in new[] { ("google", " - BLAZ - Google play"), ("amazon", " - BLAZ - Amazon") })
		{
			string id = store == "google" ? "example-flurry_googlePlayID" : "example-flurry_amazonID";
			Start(store);
			Assert.Contains("FlurryAndroid.onStartSession " + id, Do("wait 0.02"));
			// Pausing ends the analytics session and resuming starts it again with the store's id.
			Assert.Contains("FlurryAndroid.onEndSession", Do("pause"));
			Assert.Contains("FlurryAndroid.onStartSession " + id, Do("resume"));
			Assert.Contains("FlurryAndroid.logEvent Player Entered BetScene" + suffix, Do("tap LogoScene", "tap 2PlayGameButton"));
			// Two escapes go from the bet scene to the menu and then quit 2 s later, which ends
			// the session.
			Assert.Contains("FlurryAndroid.onEndSession", Do("key escape", "key escape", "wait 2"));
		}
	}
}
