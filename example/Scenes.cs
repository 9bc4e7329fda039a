// The scenes, built in code in place of Unity's scene files: each object with the name, tag, children and
// serialized fields its scripts look up. Art is left out; sprites are blank placeholders.
using System.Linq;
using UnityEngine;

public partial class Host
{
	void Persistent()
	{
		var settings = Keep("GlobalSettingsAndVariables").AddComponent<GlobalSettingsAndVariables>();
		// appstore carries the store chosen at startup into the game's settings.
		settings.appstore = store;
		foreach (var f in typeof(GlobalSettingsAndVariables).GetFields().Where(f => f.FieldType == typeof(string))) f.SetValue(settings, "example-" + f.Name);
		// Audio gives each AudioSource field of Sounds a child source and a clip.
		Audio(Keep("Sounds").AddComponent<Sounds>());
		Keep("FlurryPersistantObject").AddComponent<FlurryPersistantObject>();
		Keep("ChartboostPersistentObject").AddComponent<ChartboostPersistentObject>();
		// products[0] is the entry IAPPersistentObject compares against to record a remove-ads
		// purchase; with a one-entry array, any other index passed to TryToPurchaseProduct throws.
		Keep("IAPPersistentObject").AddComponent<IAPPersistentObject>().products = new[] { "removeads" };
		Keep("TapjoyPersistentObject").AddComponent<TapjoyPersistentObject>();
		Keep("CheckInternetConnection").AddComponent<CheckInternetConnection>();
		// On iOS the iAd object is made and the method returns before AdMob; for google and amazon
		// the AdMob object is made instead.
		if (store == AppStores.ios)
		{
			Keep("iAdPersistentObject").AddComponent<iAdPersistentObject>();
			return;
		}
		var admob = Keep("AdmobPersistentObject");
		var debugText = Text("AdmobDebugText", 0, 0, admob);
		// The debug text is handed to AdmobPersistentObject but starts inactive, so show leaves it
		// out.
		Off(debugText.gameObject);
		admob.AddComponent<AdmobPersistentObject>().debugText = debugText;
	}

	void LogoScene()
	{
		MainCamera();
		// The note starts inactive; LogoScene gets it through dearPlayers.
		O("LogoScene").AddComponent<LogoScene>().dearPlayers = Off(Text("DearPlayers", 0, 0, null, "Dear Players\nThank you for playing. Tap to go on.").gameObject);
	}

	void MainMenuScene()
	{
		MainCamera();
		// Only the exit, restore and remove-ads buttons are given to MainMenu; the three buttons
		// made just below are not assigned to any field.
		var menu = O("MainMenu").AddComponent<MainMenu>();
		Button("PlayGameButton", -6, 2);
		Button("2PlayGameButton", -6, 0.5f);
		Button("BuyPropertiesButton", -6, -1);
		menu.exitGameButton = Button("ExitGameButton", -6, -2.5f);
		menu.restorePurchasesButton = Button("RestorePurchasesButton", 6, 2);
		menu.removeAdsButton = Button("RemoveAdsButton", 6, 0.5f);
		menu.totalCashText = Text("TotalCashText", 0, 4.3f);
		var friend = O("FriendCodePopup", 3, -3);
		// At z -1 the friend-code button lies in front of its popup. It has a 3D Collider, which
		// Target takes when no Collider2D is found.
		O("enterFriendCodeButton", 0, 0, friend, -1).AddComponent<Collider>();
		// The congratulations cover the whole screen in front of the button, so the next tap closes them.
		var congrats = Text("extraCoinsCongratsPopUp", -3, 3, friend, "Congratulations!\n2000 coins are yours").gameObject;
		// Text places everything at z 0, so the depth is set here afterwards.
		congrats.transform.localPosition = new Vector3(-3, 3, -2);
		congrats.AddComponent<Collider>().size = new Vector2(20, 12);
		friend.AddComponent<FriendCodePopup>().extraCoinsCongratsPopUp = congrats;
		Text("Tip", 0, -4).gameObject.AddComponent<TipScript>();
		var cloud = Sprite("Cloud");
		cloud.AddComponent<CloudScript>();
		// The spawner gets a prefab of the cloud, with 1 and 4 as its limits on y.
		var clouds = O("CloudSpanner", 7, 0).AddComponent<CloudSpannerScript>();
		clouds.clouds = new[] { Engine.Prefab(cloud) };
		clouds.minY = 1;
		clouds.maxY = 4;
		// The birds get size limits of 0.5 to 1, speed limits of 1 to 2, and a run from x 10 to x
		// -10.
		var birds = Sprite("Birds", 10, 3).AddComponent<BirdsMoveScript>();
		birds.minSize = 0.5f;
		birds.maxSize = 1;
		birds.minSpeed = 1;
		birds.maxSpeed = 2;
		birds.endPosition = -10;
		birds.startPosition = 10;
		var eyes = Sprite("Eyes", 0, 2);
		eyes.AddComponent<Animation>();
		eyes.AddComponent<EyesScript>();
	}

	/// <summary>
	/// Builds the single-player match. MainGame receives its popups, score texts and the pause and
	/// rate buttons by field, while the other objects carry their own scripts.
	/// </summary>
	void MainGameScene()
	{
		MainCamera();
		var game = O("MainGame").AddComponent<MainGame>();
		game.PreGamePopUp = StartPopup();
		// The popup from StartPopup also gets ReadyPopupScript, and its text child gets
		// PreGamePopUpText.
		game.PreGamePopUp.AddComponent<ReadyPopupScript>();
		Text("PreGamePopUpText", 0, 1, game.PreGamePopUp).gameObject.AddComponent<PreGamePopUpText>();
		Text("Timer", 0, 2).gameObject.AddComponent<TimerScript_MainGame>();
		game.scoreInGame3DText = Text("ScoreText", -7, 4.3f);
		game.bestScoreGUI3DText = Text("BestScoreGUIText", 7, 4.3f);
		game.pauseButton = Button("PauseButton", 7.5f, 3.3f);
		game.PausePopUp = Popup("PausePopUp");
		Button("ResumeButton", 0, 0, game.PausePopUp);
		game.YourScorePopUp = Popup("YourScorePopUp");
		Button("YourScore", 0, 0, game.YourScorePopUp);
		game.yourScoreText = Text("YourScoreText", 0, 1.5f, game.YourScorePopUp);
		game.bestScoreText = Text("BestScoreText", 0, -1.5f, game.YourScorePopUp);
		game.totalCashText = Text("TotalCashText", 0, -2.5f, game.YourScorePopUp);
		game.PostGamePopUp = Popup("PostGamePopUp");
		game.rateGameButton = PostGameButtons(game.PostGamePopUp);
		O("Chocolates_Particles", 0, 3).AddComponent<ParticleSystem>();
		Sprite("Earth");
		O("Scene");
		// The player's tractor stands on the planet at x 0. Its body, three units up, takes
		// TractorBodyScript with the five colours from Colors.
		var body = TractorBody("Tractor", 0);
		body.AddComponent<TractorBodyScript>().colors = Colors();
		// This child of the body is given x limits of -0.01 and 0.01.
		var shake = O("TractorSprite", 0, 0, body).AddComponent<TractorBodyShakeScript>();
		shake.minX = -0.01f;
		shake.maxX = 0.01f;
		// The trigger sits half a unit above the body and has its own 2D collider.
		var trigger = O("TractorBodyTrigger", 0, 0.5f, body);
		trigger.AddComponent<Collider2D>();
		trigger.AddComponent<TractorBodyTriggerScript>();
		TreeSpanner(0);
		// The sling sits at x -4.5, y -2.8. Its shots come from a Ball prefab tagged Ball, and its
		// eleven pixels start below the view.
		var sling = Sling<SlingShotScript>("SlingShot", -4.5f);
		sling.ammoType = Ball("Ball");
		sling.pixelsGO = Pixels();
		Sprite("Hand", -4.5f, -2.2f).AddComponent<HandLookAtScript>();
		Text("MultiplierText", 0, 0).gameObject.AddComponent<MultiplierTextScript>();
		// Depths of 10, 9 and 8 stack the sky behind the background and the background behind the
		// mountains, all behind objects at z 0.
		Sprite("Sky", 0, 0, 10).AddComponent<BackgroundColorChangingScript>();
		// Three blank sprites to change between.
		Sprite("Background", 0, 0, 9).AddComponent<BackGroundChangingScript>().sprites = new[] { new Sprite(), new Sprite(), new Sprite() };
		var mountains = Sprite("Mountains", 0, -2, 8).AddComponent<BackGroundMoveScript>();
		mountains.moveSpeed = 0.01f;
		mountains.endPoint = -10;
		mountains.startPoint = 10;
		var frontGrass = Sprite("FrontGrass");
		frontGrass.AddComponent<FrontGrassScript>();
		// Both spawners take a prefab of their grass: front grass at y -4.6 and z -1, in front of
		// the scene, and back grass at y -4.2 and z 1, behind it.
		Grass("FrontGrassSpanner", frontGrass, -4.6f, -1);
		var backGrass = Sprite("BackGrass");
		backGrass.AddComponent<BackGrassScript>();
		Grass("BackGrassSpanner", backGrass, -4.2f, 1);
		var particles = O("CoinParticles");
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<ParicleDestroyScript>();
		var coin = Sprite("Coin", 8, 1);
		coin.AddComponent<Collider2D>();
		// The coin is given a prefab made from the particle object, not the object itself.
		coin.AddComponent<CoinScript>().particles_coin = Engine.Prefab(particles);
		var coinPickup = Sprite("CoinPickup");
		coinPickup.AddComponent<Collider2D>();
		var pickup = coinPickup.AddComponent<CoinPrefabScript>();
		// Coin pickups get x limits of -7 to -5 and y limits of 1 to 3; the score pickups below
		// get x 5 to 7 and y 1 to 2.5, on the opposite side.
		pickup.minX = -7;
		pickup.maxX = -5;
		pickup.minY = 1;
		pickup.maxY = 3;
		var scorePickUp = Sprite("ScorePickUp");
		scorePickUp.AddComponent<Collider2D>();
		var score = scorePickUp.AddComponent<ScorePickUpScript>();
		score.minX = 5;
		score.maxX = 7;
		score.minY = 1;
		score.maxY = 2.5f;
		Text("TapNow", 0, -1, null, "Tap Now!").gameObject.AddComponent<TapNowScript>();
		Text("YouHitText", 0, -2).gameObject.AddComponent<ShowTextScript>();
		Text("MultipliedScoreText", 2, 2).gameObject.AddComponent<multipliedScore_TextMeshScript>();
		Text("MultipliedComboText", 2, 1).gameObject.AddComponent<multipliedCombo_TextMeshScript>();
		var bumper = Sprite("Bumper", 6, -1);
		bumper.AddComponent<Collider2D>();
		// The bumper's script is given 0.2 as its scale amount.
		bumper.AddComponent<expandScript>().scaleAmount = 0.2f;
		var hitAudio = O("HitAudio");
		// A one-second clip named hit, so AudioSource.Play prints hit.
		hitAudio.AddComponent<AudioSource>().clip = new AudioClip { name = "hit", length = 1 };
		hitAudio.AddComponent<AudioDestroy>();
		// Voices gets a child source for each of its AudioSource fields, as Sounds does.
		Audio(O("Voices").AddComponent<Voices>());
		O("Test").AddComponent<testScript>();
	}

	void BetScene()
	{
		MainCamera();
		var bet = O("BetScene").AddComponent<BetScene>();
		// The three buttons reach BetScene in this order: play, main menu, get more cash.
		bet.buttons = new[] { Button("PlayGameButton", 4, -4), Button("MainMenuButton", -4, -4), Button("GetMoreCashButton", 0, -4) };
		// Both warnings start inactive at the same spot, y 3.
		bet.noMoney = Off(Text("NoMoney", 0, 3, null, "Not enough coins").gameObject);
		bet.noInternet = Off(Text("NoInternet", 0, 3, null, "No internet connection").gameObject);
		bet.totalCashText = Text("TotalCashText", 0, 4.3f);
		bet.betText = Text("BetText", -2, 1.5f);
		bet.winPrizeText = Text("WinPrizeText", 2, 1.5f);
		bet.guiSkin = new GUISkin();
	}

	/// <summary>
	/// Builds the two-player match on two planets: the player's at x -4.2 and the opponent's, named
	/// with AI, at 4.2. Each has a scene, a tractor, a trigger and a tree spanner, with the slings
	/// at -4.5 and 4.5.
	/// </summary>
	void MultiplayerScene()
	{
		MainCamera();
		var game = O("MainGame_Multiplayer").AddComponent<MainGame_Multiplayer>();
		var popup = game.PreGamePopUp = StartPopup();
		Text("Player1Text", -4, 0, popup).gameObject.AddComponent<PreGamePopUpText_Player1>();
		Text("Player2Text", 4, 0, popup).gameObject.AddComponent<PreGamePopUpText_Player2>();
		var finding = Text("FindingAMatch", 0, 2, null).gameObject;
		// The searching text also gets a SpriteRenderer beside its TextMesh.
		finding.AddComponent<SpriteRenderer>();
		var findingAPlayer = finding.AddComponent<FindingAPlayer>();
		// FindingAPlayer gets 2 and 5 as its time limits.
		findingAPlayer.minTime = 2;
		findingAPlayer.maxTime = 5;
		// The timer starts inactive at the same point as the searching text. It holds the inactive
		// bubbles, which have the opponent's text inside.
		var timer = findingAPlayer.timerGO = Off(Text("Timer", 0, 2).gameObject);
		var bubbles = Off(O("Bubbles", 4, 3));
		Text("Player2Bubble", 0, 0, bubbles).gameObject.AddComponent<player2BubbleText>();
		timer.AddComponent<TimerScript_Multiplayer>().bubbles = bubbles;
		popup.AddComponent<ReadyPopupScript_2Player>().findAMatch = finding;
		game.player1ScoreText = Text("Player1ScoreText", -6, 4.3f);
		game.player2ScoreText = Text("Player2ScoreText", 6, 4.3f);
		game.betAmountText = Text("BetAmountText", 0, 4.3f);
		game.totalCashText1 = Text("TotalCashText1", -3, 4.3f);
		game.internetConnLost = Off(Text("InternetConnLost", 0, 0, null, "Internet connection lost").gameObject);
		game.YourScorePopUp = Popup("YourScorePopUp");
		Button("YourScore", 0, 0, game.YourScorePopUp);
		game.whoWinsText = Text("WhoWinsText", 0, 2, game.YourScorePopUp);
		game.cashGainedOrLost = Text("CashGainedOrLost", 0, 1, game.YourScorePopUp);
		game.totalCashText = Text("TotalCashText", 0, -1.5f, game.YourScorePopUp);
		game.PostGamePopUp = Popup("PostGamePopUp");
		game.rateGameButton = PostGameButtons(game.PostGamePopUp);
		Sprite("Earth", -4.2f, 0);
		O("Scene", -4.2f, 0);
		Sprite("EarthAI", 4.2f, 0);
		O("SceneAI", 4.2f, 0);
		var body = TractorBody("Tractor", -4.2f);
		body.AddComponent<TractorBodyScript_Multiplayer>().colors = Colors();
		// Unlike in single player, the player's trigger has no script of its own.
		O("TractorBodyTrigger", 0, 0.5f, body).AddComponent<Collider2D>();
		var bodyAI = TractorBody("TractorAI", 4.2f);
		bodyAI.AddComponent<TractorBodyScript_MultiplayerAI>().colors = Colors();
		O("TractorBodyTriggerAI", 0, 0.5f, bodyAI).AddComponent<Collider2D>();
		// The opponent's front trigger sits 0.6 to the right of its body.
		var front = O("TractorBodyAIFrontTrigger", 0.6f, 0, bodyAI);
		front.AddComponent<Collider2D>();
		front.AddComponent<TractorBodyAIFrontTrigger>();
		TreeSpanner(-4.2f);
		var spannerAI = O("TreeSpannerAI", 4.2f, 0);
		spannerAI.AddComponent<Collider2D>();
		var treeAI = Tree<TreeScriptAI>();
		// GetChild(0) is the trunk, the only child that Tree gives its root, so the trigger rides
		// the trunk of the opponent's tree prefab.
		var treeTrigger = O("TreeTrigger", 0, 0, treeAI.transform.GetChild(0).gameObject);
		treeTrigger.AddComponent<Collider2D>();
		treeTrigger.AddComponent<TreeTriggerAIScript>();
		spannerAI.AddComponent<TreeSpannerScriptAI>().treeGO = new[] { treeAI };
		// Both slings take their turn in the first frame; the opponent's goes first, so "Your Turn" is the text left.
		var ball = Ball("Shot");
		// Both slings share one ball prefab, tagged Shot rather than Ball.
		var slingAI = Sling<SlingShotScript_Multiplayer_AI>("SlingShotAI", 4.5f);
		slingAI.ammoType = ball;
		slingAI.player1Played = true;
		var sling = Sling<SlingShotScript_Multiplayer>("SlingShot", -4.5f);
		sling.ammoType = ball;
		sling.pixelsGO = Pixels();
		sling.player2Played = true;
		Sprite("Hand", 0, -3).AddComponent<HandLookAtScript>();
		Text("WhoseTurnText", 0, 3.3f);
		var theirTurn = Text("TheirTurn", 4.5f, -1.5f, null, "Their Turn").gameObject;
		// With its renderer disabled, the text is skipped by show until the renderer is enabled.
		theirTurn.AddComponent<SpriteRenderer>().enabled = false;
		// Three bricks at x -7.5 and y 2, 0 and -2, each tagged BricksOn.
		for (int i = 0; i < 3; i++) Sprite("Brick", -7.5f, 2 - 2 * i).tag = "BricksOn";
	}

	void PropertyScene()
	{
		MainCamera();
		// The selector at (0, 1) is the shop script's own object; its 2D collider is what touches
		// the property in front of it.
		var selector = O("PropertyScene", 0, 1);
		var shop = selector.AddComponent<PropertySceneScript>();
		var selectorCollider = selector.AddComponent<Collider2D>();
		shop.allButtons = O("AllButtons", 0, 1);
		// The last property is priced out of every player's reach.
		int[] prices = { 500, 5000, 50000, int.MaxValue };
		string[] names = { "1CellPhone", "2Laptop", "3Car", "20YourSelf" };
		shop.properties = names.Select((n, i) =>
		{
			// Properties sit 5 apart along x inside AllButtons: at 0, 5, 10 and 15.
			var p = Sprite(n, 5 * i, 0, 0, shop.allButtons);
			p.AddComponent<Collider2D>();
			var property = p.AddComponent<PropertyScript>();
			property.buyCost = prices[i];
			// The sell price is four fifths of the buy price, dividing first: 500 gives 400, and
			// 50000 gives 40000. int.MaxValue gives 429496729 times 4, which is 1717986916;
			// multiplying first would overflow.
			property.sellCost = prices[i] / 5 * 4;
			return p;
		}).ToArray();
		shop.moveDistance = 5;
		// With four properties this is -15. Moving AllButtons there puts the last property, at 15,
		// where the first one starts.
		shop.finalPos = -5 * (names.Length - 1);
		shop.gapTime = 0.5f;
		Button("LeftArrow", -6.5f, 1);
		Button("RightArrow", 6.5f, 1);
		shop.buyCashButton = O("BuyCashButton", -2, -1.5f);
		// The buy and sell prices are shown in TextMesh components added to the buttons inside
		// each cash button.
		shop.buyCostText = Button("BuyForTextButton", 0, 0, shop.buyCashButton).AddComponent<TextMesh>();
		shop.sellCashButton = O("SellCashButton", 2, -1.5f);
		shop.sellCostText = Button("SellForTextButton", 0, 0, shop.sellCashButton).AddComponent<TextMesh>();
		// The confirmations sit where no other button lies.
		shop.buyConfirmation = Text("BuyConfirmation", 4, -3, null, "Buy it?").gameObject;
		Button("BuyYes", -1, 0, shop.buyConfirmation);
		Button("BuyNo", 1, 0, shop.buyConfirmation);
		shop.sellConfirmation = Text("SellConfirmation", 4, -3, null, "Sell it?").gameObject;
		Button("SellYes", -1, 0, shop.sellConfirmation);
		Button("SellNo", 1, 0, shop.sellConfirmation);
		// Not-enough, Owned and Locked start active; only BuyPrevious starts hidden.
		shop.notEnoughCash = Text("NotEnoughCash", 0, 3.3f, null, "Not enough coins").gameObject;
		shop.buyPrevious = Off(Text("BuyPrevious", 0, 3.3f, null, "Buy the one before first").gameObject);
		shop.ownedGO = Text("Owned", 0, 2.4f, null, "Owned").gameObject;
		shop.LockedGO = Text("Locked", 0, 2.4f, null, "Locked").gameObject;
		shop.totalCash3DText = Text("CoinsText", 0, 4.3f);
		// The coin packs sit in a row at y -2.7.
		CoinPacks(-2.7f);
		Button("PlayAgainButton", 3, -4.2f);
		Button("MainMenuButton", 5, -4.2f);
		Button("StoreSceneButton", 7, -4.2f);
		var cellPhone = shop.properties[0].GetComponent<Collider2D>();
		// The cell phone is at (0, 0) in AllButtons, which puts it at (0, 1) in the world, the
		// same point as the selector. This queued contact lets the first physics step report it
		// under the selector.
		Engine.physics.Add(() => Engine.Touch(selectorCollider, cellPhone));
	}

	void StoreScene()
	{
		MainCamera();
		O("StoreScene").AddComponent<StoreSceneScript>().totalCashText = Text("TotalCashText", 0, 4.3f);
		Button("PlayAgainButton", -4, -4.2f);
		Button("MainMenuButton", -2, -4.2f);
		Button("GetFreeCashButtons", 0, -2);
		// Here the coin packs sit higher, at y 1.
		CoinPacks(1);
	}

	void RatingScene()
	{
		MainCamera();
		O("RatingScene").AddComponent<ratingsScene>();
		Button("OkIWill", -4, -2);
		Button("MayBeLater", 0, -2);
		Button("NoNever", 4, -2);
	}

	/// <summary>
	/// Every scene object is made here. The position is local to the parent when one is given; z
	/// sets depth, and more negative values are nearer the camera at z -10.
	/// </summary>
	static GameObject O(string name, float x = 0, float y = 0, GameObject parent = null, float z = 0)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Takes z before parent, the other way round from O.
	/// </summary>
	static GameObject Sprite(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		var g = O(name, x, y, parent, z);
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	// Buttons sit in front of what is behind them, so a tap on one finds its collider first.
	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		// At z -1 the button is nearer the camera than sprites and text at 0.
		var g = Sprite(name, x, y, -1, parent);
		g.AddComponent<Collider2D>();
		return g;
	}

	static TextMesh Text(string name, float x, float y, GameObject parent = null, string text = "")
	{
		// Text is always placed at z 0.
		var t = O(name, x, y, parent).AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	static GameObject Off(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// Popups sit at z -4, in front of buttons at -1. The buttons they hold sit at -1 within them,
	/// which gives -5.
	/// </summary>
	static GameObject Popup(string name) => O(name, 0, 0, null, -4);

	static GameObject Keep(string name)
	{
		var g = O(name);
		// Every kept object carries DontDestoryObjectBetweenLevels.
		g.AddComponent<DontDestoryObjectBetweenLevels>();
		return g;
	}

	static void MainCamera()
	{
		// It is tagged MainCamera so that Camera.main finds it; at z -10 it is behind everything
		// the scenes place.
		var g = O("Main Camera", 0, 0, null, -10);
		g.tag = "MainCamera";
		g.AddComponent<Camera>();
	}

	// Each AudioSource field of the component gets a child of that name playing a clip of that name.
	static void Audio(Component owner)
	{
		// GetFields without flags finds public fields only. A field named hit on the owner would
		// get a child named hit, playing a clip named hit.
		foreach (var f in owner.GetType().GetFields().Where(f => f.FieldType == typeof(AudioSource)))
		{
			var source = O(f.Name, 0, 0, owner.gameObject).AddComponent<AudioSource>();
			source.clip = new AudioClip { name = f.Name, length = 1 };
			f.SetValue(owner, source);
		}
	}

	// Returns the rate button, which the match shows or hides by the play count.
	static GameObject PostGameButtons(GameObject popup)
	{
		// The buttons sit 2 apart from x -6 to 6, and the rate button fills the gap at x 2.
		Button("PlayAgainButton", -6, -4.2f, popup);
		Button("RestartButton", -4, -4.2f, popup);
		Button("MoreGamesButton", -2, -4.2f, popup);
		Button("MainMenuButton", 0, -4.2f, popup);
		Button("RemoveAdsButton", 4, -4.2f, popup);
		Button("galaxyClash2Promo", 6, -4.2f, popup);
		return Button("RateGameButton", 2, -4.2f, popup);
	}

	static void CoinPacks(float y)
	{
		// Pairs each pack with its index to lay the packs out at x -7, -5, -3 and -1.
		foreach (var (pack, i) in new[] { "5000Coins", "50000Coins", "500000Coins", "5000000Coins" }.Select((p, i) => (p, i))) Button(pack, -7 + 2 * i, y);
	}

	// The tap-anywhere popup that starts a match, in front of the whole screen.
	static GameObject StartPopup()
	{
		var popup = Popup("PreGamePopUp");
		popup.tag = "PreGamePopUp";
		// The 20 by 12 collider is taller than the 10 units the default camera shows from top to
		// bottom.
		popup.AddComponent<Collider2D>().size = new Vector2(20, 12);
		popup.AddComponent<SpriteRenderer>();
		return popup;
	}

	// A tractor at the centre of its planet; returns its body, which rides the rim.
	static GameObject TractorBody(string tractor, float x)
	{
		var root = O(tractor, x, 0);
		root.AddComponent<TractorScript>();
		// The body sits 3 units above its root, tagged Player, with a 2D collider.
		var body = Sprite("TractorBody", 0, 3, 0, root);
		body.tag = "Player";
		body.AddComponent<Collider2D>();
		return body;
	}

	static void TreeSpanner(float x)
	{
		var spanner = O("TreeSpanner", x, 0);
		spanner.AddComponent<Collider2D>();
		spanner.AddComponent<TreeSpannerScript>().treeGO = new[] { Tree<TreeScript>() };
	}

	/// <summary>
	/// Five colours, from red through orange, yellow and yellow-green to green.
	/// </summary>
	static Color[] Colors() => new[] { Color.red, new Color(1, 0.5f, 0), Color.yellow, new Color(0.5f, 1, 0), new Color(0, 1, 0) };

	// A tree: a root the spanner turns, and a trunk that rises from it.
	static GameObject Tree<T>() where T : Component
	{
		var root = O("Tree");
		var trunk = Sprite("Trunk", 0, 0, 0, root);
		trunk.tag = "Tree";
		trunk.AddComponent<Collider2D>();
		var anim = trunk.AddComponent<Animation>();
		var script = trunk.AddComponent<T>();
		// T must have a timeGap field, or GetField gives null and SetValue throws; anim is set
		// only where T has such a field.
		typeof(T).GetField("timeGap").SetValue(script, 0.5f);
		typeof(T).GetField("anim")?.SetValue(script, anim);
		return Engine.Prefab(root);
	}

	static GameObject Ball(string tag)
	{
		// The object is named Ball, whatever its tag.
		var ball = Sprite("Ball");
		ball.tag = tag;
		ball.AddComponent<Collider2D>();
		ball.AddComponent<Rigidbody2D>();
		return Engine.Prefab(ball);
	}

	static T Sling<T>(string name, float x) where T : Component
	{
		var g = O(name, x, -2.8f);
		g.AddComponent<Collider2D>();
		g.AddComponent<TrajectoryScript>().constantForceValue = 1;
		g.AddComponent<LineRenderer>();
		return g.AddComponent<T>();
	}

	/// <summary>
	/// Eleven sprites, all named Pixel, placed at y -12, below the 5 units the camera shows under
	/// its centre.
	/// </summary>
	static GameObject[] Pixels() => Enumerable.Range(0, 11).Select(i => Sprite("Pixel", 0, -12)).ToArray();

	static void Grass(string name, GameObject grass, float y, float z)
	{
		var spanner = O(name, -11, y).AddComponent<GrassSpannerScript>();
		spanner.grass = Engine.Prefab(grass);
		// Spawned grass takes the spanner's y and the given depth, at x 0.
		spanner.spawnPosition = new Vector3(0, y, z);
	}
}
