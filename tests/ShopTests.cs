/*
 * Drives the property shop, the coin store, purchases and the rating scene. Shop starts the game,
 * reaches the menu, sets the balance after the logo tap's first coins and then opens the property
 * scene. Properties reads the scene's property list, whose length limits the arrow row. Purchases
 * go through Billing, whose static paid flag a test can set and Play's Dispose clears, so unpaid
 * calls print ": unpaid" and add nothing.
 */
using UnityEngine;
using Xunit;

// Purchases, coin packs, the property shop, the coin store and the rating prompt.
public class ShopTests : Play
{
	void Shop(int cash, string store = "google")
	{
		Start(store);
		Do("tap LogoScene");
		PlayerPrefs.SetInt("totalCash", cash);
		Do("tap BuyPropertiesButton");
	}

	static GameObject[] Properties() => Object("PropertyScene").GetComponent<PropertySceneScript>().properties;

	[Fact]
	public void ShopShowsTheFirstPropertyAndBuysAndSellsIt()
	{
		Shop(300);
		Assert.Equal("500", Text("BuyForTextButton"));
		Assert.Null(Object("Owned"));
		Assert.Null(Object("Locked"));
		Assert.Equal("Your Coins:300", Text("CoinsText"));
		// The coin pack opened from the shop prints its purchase id.
		Assert.Contains("Billing.purchaseProduct 5000000coinswavelightunmanaged", Do("tap BuyForTextButton", "tap 5000000Coins"));
		Assert.True(Object("BuyConfirmation"));
		// With 300 coins, the 500 price can't be paid: NotEnoughCash shows, nothing is charged,
		// and the message is gone after 1.5 s.
		Do("tap BuyYes");
		Assert.True(Object("NotEnoughCash"));
		Assert.Equal(300, Pref("totalCash"));
		Do("wait 1.5");
		Assert.Null(Object("NotEnoughCash"));
		PlayerPrefs.SetInt("totalCash", 1000);
		// With 1000 coins, two buy rounds charge 500 only once.
		Do("tap BuyForTextButton", "tap BuyYes", "tap BuyForTextButton", "tap BuyYes");
		Assert.Equal(500, Pref("totalCash"));
		Assert.Equal(1, Pref("1CellPhone"));
		Assert.Equal(1, Pref("lastItemBrought"));
		Assert.True(Object("Owned"));
		Assert.True(Object("SellForTextButton"));
		// The owned phone sells for 400.
		Assert.Equal("400", Text("SellForTextButton"));
		Do("tap SellForTextButton", "tap SellNo");
		Assert.Null(Object("SellConfirmation"));
		// Two sell rounds pay once, giving 500 + 400 = 900.
		Do("tap SellForTextButton", "tap SellYes", "tap SellForTextButton", "tap SellYes");
		Assert.Equal(900, Pref("totalCash"));
		Assert.Equal(0, Pref("1CellPhone"));
		Assert.Null(Object("Owned"));
		Do("tap BuyForTextButton");
		Assert.True(Object("BuyConfirmation"));
		Do("tap BuyNo");
		Assert.Null(Object("BuyConfirmation"));
		Assert.Equal(900, Pref("totalCash"));
	}

	[Fact]
	public void LockedPropertiesAskForThePreviousOneAndTheLastCannotBeBought()
	{
		Shop(100000);
		// 3Car is locked, so its buy button shows BuyPrevious instead of a confirmation, and that
		// message is gone after 1.5 s.
		Do("touch PropertyScene 3Car");
		Assert.Equal("50000", Text("BuyForTextButton"));
		Assert.True(Object("Locked"));
		Do("tap BuyForTextButton");
		Assert.True(Object("BuyPrevious"));
		Assert.Null(Object("BuyConfirmation"));
		Do("wait 1.5");
		Assert.Null(Object("BuyPrevious"));
		// Storing lastItemBrought as 2 unlocks 3Car. 20YourSelf shows "You Can't" and opens no
		// confirmation.
		PlayerPrefs.SetInt("lastItemBrought", 2);
		Do("touch PropertyScene 20YourSelf");
		Assert.Equal("You Can't", Text("BuyForTextButton"));
		Assert.True(Object("Locked"));
		Do("tap BuyForTextButton");
		Assert.Null(Object("BuyConfirmation"));
		Do("touch PropertyScene 3Car");
		Assert.Null(Object("Locked"));
		// Buying 3Car for 50000 from 100000 leaves 50000 and raises lastItemBrought to 3.
		Do("tap BuyForTextButton", "tap BuyYes");
		Assert.Equal(50000, Pref("totalCash"));
		Assert.Equal(3, Pref("lastItemBrought"));
		Do("touch PropertyScene 20YourSelf", "tap BuyForTextButton", "tap BuyYes");
		Assert.True(Object("NotEnoughCash"));
		Assert.Equal(0, Pref("20YourSelf"));
		// Buying an earlier item leaves lastItemBrought at 3.
		Do("touch PropertyScene 1CellPhone", "tap BuyForTextButton", "tap BuyYes");
		Assert.Equal(1, Pref("1CellPhone"));
		Assert.Equal(3, Pref("lastItemBrought"));
	}

	[Fact]
	public void ArrowsMoveTheRowOneStepPerGapTimeAndNotPastItsEnds()
	{
		Shop(300);
		var row = Object("AllButtons").transform;
		// The row starts at x 0, and tapping left there does nothing.
		Do("wait 0.5", "tap LeftArrow", "wait 0.6");
		Assert.Equal(0, row.position.x);
		// Two quick right taps move only one step of 5, because the arrows move once per gap.
		Do("tap RightArrow", "tap RightArrow", "wait 0.6");
		Assert.Equal(-5, row.position.x);
		for (int step = 0; step < 3; step++) Do("tap RightArrow", "wait 0.6");
		// Three more steps stop at the last property, at x -5 × (count - 1).
		Assert.Equal(-5 * (Properties().Length - 1), row.position.x);
		Do("tap LeftArrow", "wait 0.6");
		Assert.Equal(-5 * (Properties().Length - 2), row.position.x);
	}

	[Fact]
	public void ShopAndStoreButtonsOpenTheirScenes()
	{
		Shop(300);
		Assert.Contains("Application.LoadLevel acc_StoreScene", Do("tap StoreSceneButton"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("key escape"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("tap BuyPropertiesButton", "tap MainMenuButton"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("tap BuyPropertiesButton", "key escape"));
		Assert.Contains("Application.LoadLevel acc_mainGameScene", Do("tap BuyPropertiesButton", "tap PlayAgainButton"));
	}

	[Fact]
	public void StoreShowsCoinsAndTheOfferWallItsStartConnected()
	{
		Start();
		Assert.Contains("TapjoyPlugin.connect example-tapjoy_googlePlay_appID example-tapjoy_googlePlay_appSecretKey", Do("tap LogoScene"));
		Do("tap 2PlayGameButton", "tap GetMoreCashButton");
		Assert.Equal("Your Coins\n300", Text("TotalCashText"));
		Assert.Contains("TapjoyPlugin.showOffers", Do("tap GetFreeCashButtons"));
		Assert.Contains("Application.LoadLevel acc_betScene", Do("tap MainMenuButton"));
		Assert.Contains("Application.LoadLevel acc_mainGameScene", Do("tap GetMoreCashButton", "tap PlayAgainButton"));
	}

	[Fact]
	public void CoinPackIdsFollowTheStoreAndUnpaidAddNothing()
	{
		// Each tuple is a store and its 5000-coin product id; slideme has no id and prints no
		// Billing line.
		foreach (var (store, id) in new[] { ("google", "5000coinswavelightunmanaged"), ("amazon", "5000coinswavelight"), ("ios", "5000coinswavelight"), ("slideme", null) })
		{
			Shop(300, store);
			string bought = Do("tap 5000Coins", "tap StoreSceneButton", "tap 5000Coins");
			if (id == null) Assert.DoesNotContain("Billing", bought);
			else Assert.Equal(2, bought.Split("Billing.purchaseProduct " + id + ": unpaid").Length - 1);
			Assert.Equal(300, Pref("totalCash"));
		}
	}

	[Fact]
	public void PaidCoinPacksAddTheirCoins()
	{
		Billing.paid = true;
		Shop(300);
		Do("tap 5000Coins", "tap StoreSceneButton", "tap 50000Coins", "tap 500000Coins", "tap 5000000Coins");
		// Paid packs add 5000, 50000, 500000 and 5000000 coins to the 300.
		Assert.Equal(300 + 5000 + 50000 + 500000 + 5000000, Pref("totalCash"));
	}

	[Fact]
	public void RemoveAdsAndRestoreAreAnsweredUnpaid()
	{
		Start();
		Do("tap LogoScene");
		string asked = Do("tap RemoveAdsButton", "tap RestorePurchasesButton");
		Assert.Contains("Billing.purchaseProduct removeads: unpaid", asked);
		// Restoring finds 0 purchases, and escape still shows the interstitial.
		Assert.Contains("Billing.restoreTransactions: 0 found", asked);
		Assert.Equal(0, Pref("playerMadeAPurchase"));
		Assert.Contains("ChartboostAndroid.showInterstitial", Do("key escape"));
	}

	[Fact]
	public void PaidRemoveAdsAndItsRestoreHideTheButtonAndTheAds()
	{
		Billing.paid = true;
		Start();
		Do("tap LogoScene", "tap RemoveAdsButton");
		Assert.Equal(1, Pref("playerMadeAPurchase"));
		// The flag is cleared so that the restore is seen setting it back to 1.
		PlayerPrefs.SetInt("playerMadeAPurchase", 0);
		Do("tap RestorePurchasesButton");
		Assert.Equal(1, Pref("playerMadeAPurchase"));
		Do("tap BuyPropertiesButton", "tap MainMenuButton");
		// Once paid, the menu hides RemoveAdsButton, and escape calls the ad method without
		// showing the interstitial.
		Assert.Null(Object("RemoveAdsButton"));
		string escaped = Do("key escape", "wait 1");
		Assert.Contains("ShowChartboostAd_invoked() called", escaped);
		Assert.DoesNotContain("ChartboostAndroid.showInterstitial", escaped);
		// New starts on google and ios create no banner.
		string google = Start() + Do("wait 3"), ios = Start("ios") + Do("wait 3");
		Assert.Contains("admob CreateAdBanner() called", google);
		Assert.DoesNotContain("AdMobAndroid", google);
		Assert.DoesNotContain("AdBinding", ios);
	}

	[Fact]
	public void RatingAnswersAreStoredAndReturnToTheMenu()
	{
		// Each tuple is a button, the gameRated value it stores and the seconds until the return
		// to the menu; only OkIWill opens the rating link.
		foreach (var (button, rated, delay) in new[] { ("OkIWill", 1, 1.0), ("MayBeLater", 2, 0.75), ("NoNever", 3, 0.75) })
		{
			PlayerPrefs.SetInt("gameRated", 0);
			Start();
			Do("tap LogoScene");
			Application.LoadLevel("acc_RatingScene");
			Do("wait 0.02");
			string answered = Do("tap " + button);
			Assert.Equal(button == "OkIWill", answered.Contains("Application.OpenURL example-rateGameLink_googlePlay"));
			Assert.Equal(rated, Pref("gameRated"));
			// No scene loads until 0.1 s before the delay, and the menu loads in the next 0.1 s.
			Assert.DoesNotContain("Application.LoadLevel", Do("wait " + (delay - 0.1)));
			Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("wait 0.1"));
		}
		// With gameRated 1, the rating scene sends the player straight on to the menu within 0.04
		// s.
		PlayerPrefs.SetInt("gameRated", 1);
		Application.LoadLevel("acc_RatingScene");
		string straight = Do("wait 0.04");
		Assert.Contains("Application.LoadLevel acc_RatingScene", straight);
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", straight);
		PlayerPrefs.SetInt("gameRated", 0);
		// With gameRated 0, the scene stays open and escape returns to the menu.
		Application.LoadLevel("acc_RatingScene");
		Do("wait 0.04");
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("key escape"));
	}
}
