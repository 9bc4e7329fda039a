/*
 * Covers the app's start and main menu. Each test calls Start for a fresh host and taps the logo
 * to reach the menu. It then checks the printed service calls, the scene loads and PlayerPrefs,
 * which persist across Starts within one test.
 */
using UnityEngine;
using Xunit;

// The start, the logo, the main menu, the friend code and the network status.
public class MenuTests : Play
{
	[Fact]
	public void StartStoresTheSettingsGivesFirstCoinsOnceAndTheLogoOpensTheMenu()
	{
		// Start returns what the launch printed, and the launch stores the store name, the rating
		// link and the play count needed for the rating prompt.
		Assert.Contains("AppLovin.InitializeSdk", Start());
		Assert.Equal("google", PlayerPrefs.GetString("appstore"));
		Assert.Equal("example-rateGameLink_googlePlay", PlayerPrefs.GetString("rateGameLink_googlePlay"));
		Assert.Equal(15, Pref("numberOfTimesNeededToPlayForRateGameToAppear"));
		// The DearPlayers text appears between 2.45 s and 2.55 s.
		Do("wait 2.45");
		Assert.Null(Object("DearPlayers"));
		Do("wait 0.1");
		Assert.StartsWith("Dear Players", Text("DearPlayers"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("tap LogoScene"));
		Assert.Equal(300, Pref("totalCash"));
		// A second start and logo tap keep the balance at 300, so the first coins are given only
		// once.
		Start();
		Do("tap LogoScene");
		Assert.Equal(300, Pref("totalCash"));
	}

	[Fact]
	public void MenuCountsVisitsRefreshesCoinsAndShowsAnInterstitialOnEveryFifth()
	{
		Start();
		Do("tap LogoScene");
		Assert.Equal(1, Pref("numberOfTimesPlayed"));
		Do("wait 1");
		Assert.Equal("Your Coins : 300", Text("TotalCashText"));
		// The menu reads totalCash again within a second.
		PlayerPrefs.SetInt("totalCash", 700);
		Do("wait 1");
		Assert.Equal("Your Coins : 700", Text("TotalCashText"));
		// Visits 2 to 5 go to the shop and back, and only the fifth prints an interstitial.
		for (int visit = 2; visit <= 5; visit++)
			Assert.Equal(visit == 5, Do("tap BuyPropertiesButton", "tap MainMenuButton").Contains("AppLovin.ShowInterstitial"));
		Assert.Equal(5, Pref("numberOfTimesPlayed"));
	}

	[Fact]
	public void MenuButtonsOpenTheMatchTheBetSceneAndTheShop()
	{
		foreach (var (button, scene) in new[] { ("PlayGameButton", "acc_mainGameScene"), ("2PlayGameButton", "acc_betScene"), ("BuyPropertiesButton", "acc_PropertyScene") })
		{
			Start();
			Do("tap LogoScene");
			Assert.Contains("Application.LoadLevel " + scene, Do("tap " + button));
		}
	}

	[Fact]
	public void ExitAndEscapeAskChartboostForAnAdAndQuitTwoSecondsLater()
	{
		foreach (var exit in new[] { "tap ExitGameButton", "key escape" })
		{
			Start();
			Do("tap LogoScene");
			// The quit comes after 1.9 s and by 2.0 s.
			string asked = Do(exit, "wait 1.9");
			Assert.Contains("ChartboostAndroid.showInterstitial", asked);
			Assert.DoesNotContain("Application.Quit", asked);
			Assert.Contains("Application.Quit", Do("wait 0.1"));
			Assert.True(Engine.quit);
		}
	}

	[Fact]
	public void FriendCodePaysOnceShowsTheCongratulationsAndThePopupIsGoneForGood()
	{
		Start();
		Do("tap LogoScene");
		Assert.Contains("EtceteraAndroid.showAlertPrompt Friend Code", Do("tap enterFriendCodeButton"));
		// The FRIEND1 answer adds 2000 coins, taking 300 to 2300; a second answer neither prompts
		// nor pays.
		Assert.Contains("FlurryAndroid.logEvent Friend Code entered: FRIEND1", Do("answer FRIEND1"));
		Assert.Equal(2300, Pref("totalCash"));
		Assert.DoesNotContain("showAlertPrompt", Do("tap enterFriendCodeButton", "answer FRIEND2"));
		Assert.Equal(2300, Pref("totalCash"));
		Assert.Null(Object("FriendCodePopup"));
		Do("tap BuyPropertiesButton", "tap MainMenuButton");
		Assert.Null(Object("FriendCodePopup"));
	}

	// The popup of an earlier visit to the menu must not stay subscribed and pay too (OnDisable, not OnDiable).
	[Fact]
	public void FriendCodeAnsweredOnALaterVisitPaysOnce()
	{
		Start();
		Do("tap LogoScene", "tap BuyPropertiesButton", "tap MainMenuButton", "tap enterFriendCodeButton", "answer FRIEND1");
		Assert.Equal(2300, Pref("totalCash"));
		Assert.True(Object("extraCoinsCongratsPopUp"));
	}

	[Fact]
	public void NetworkStatusFollowsTheConnectionWithinThreeSeconds()
	{
		Start();
		Do("wait 0.2");
		Assert.Equal(1, Pref("InternetConnection"));
		// The InternetConnection pref follows the connection going off and back on within 3 s each
		// way.
		Do("offline", "wait 3");
		Assert.Equal(0, Pref("InternetConnection"));
		Do("online", "wait 3");
		Assert.Equal(1, Pref("InternetConnection"));
	}
}
