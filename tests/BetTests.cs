/*
 * Drives the two-player bet flow through Play's command host. Helpers open the bet scene with a
 * chosen balance, set the bet by tapping the slider, wait for an opponent and feed one side the
 * hits that end a match. Each test restarts the game through BetScene or BetMatch, and PlayerPrefs
 * survive these restarts because only Play's constructor clears them. The checks read texts,
 * PlayerPrefs and the printed lines for scene loads, sounds and billing. Two tests call the
 * opponent's random routines many times and compare the rates with the bet.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The bet scene, the bet match and both slings of the match.
public class BetTests : Play
{
	/// <summary>
	/// Opens the bet scene with the given coin balance.
	/// </summary>
	void BetScene(int cash = 300)
	{
		Start();
		Do("tap LogoScene");
		// The balance is written after the logo tap, which MenuTests show is when the first 300
		// coins appear, so that grant can't overwrite the chosen value.
		PlayerPrefs.SetInt("totalCash", cash);
		// The 0.2 s wait lets the scene's texts show the new balance before a test reads them.
		Do("tap 2PlayGameButton", "wait 0.2");
	}

	// The slider spans x 150 to 650 on the 800 x 480 screen: 150 is 10, 234 is 100, 650 is 10,000,000.
	void BetMatch(int cash = 300, float sliderX = 150)
	{
		BetScene(cash);
		// The slider is tapped before Play, so the match opens with that bet stored; for example,
		// 234 with 300 coins bets 100.
		Do("tapat " + sliderX + " 240", "tap PlayGameButton");
	}

	// Taps the pre-game popup and waits for an opponent; returns the opponent's number.
	int FindMatch()
	{
		Do("tap PreGamePopUp");
		Assert.StartsWith("Finding A Match", Text("FindingAMatch"));
		// Polls in 0.1 s steps for at most 60 steps, or 6 s of game time, until the status reads
		// Connected; if it never does, the loop just ends.
		for (int tenths = 0; tenths < 60 && !Text("FindingAMatch").StartsWith("Connected"); tenths++) Do("wait 0.1");
		return Pref("Player2No");
	}

	// Three waves from the spanner, then five of its trees ({0}: their number) hit the tractor.
	void FiveHits(string spanner, string tractor, string tree)
	{
		// The one-second gaps matter because the spanner adds at most one wave a second; three
		// waves give the trees numbered 1 to 5.
		for (int wave = 0; wave < 3; wave++) Do("touch " + spanner + " " + tractor, "wait 1");
		// With the pattern "tree{0}/tree{0}" and n = 3, the touched object is "tree3/tree3".
		for (int n = 1; n <= 5; n++) Do("touch " + string.Format(tree, n) + " " + tractor);
		Do("wait 0.4");
	}

	static T Script<T>(string name) where T : Component => Object(name).GetComponent<T>();

	[Fact]
	public void SliderSetsTheBetAndPlayNeedsEnoughCoinsAndTheNetwork()
	{
		BetScene();
		Assert.Equal("10", Text("BetText"));
		Assert.Equal("20", Text("WinPrizeText"));
		Assert.Equal("Your Coins : 300", Text("TotalCashText"));
		// At x 320 the bet is 1000, and the prize is again twice the bet.
		Do("tapat 320 240", "wait 0.2");
		Assert.Equal("1000", Text("BetText"));
		Assert.Equal("2000", Text("WinPrizeText"));
		Do("tapat 650 240", "wait 0.2");
		Assert.Equal(10000000, Pref("betAmount"));
		// A 10,000,000 bet exceeds the 300 coins, so Play shows NoMoney, and that popup is gone
		// after one second.
		Do("tap PlayGameButton");
		Assert.True(Object("NoMoney"));
		Do("wait 1");
		Assert.Null(Object("NoMoney"));
		// The slider goes back to the lowest bet first, so the offline check is not blocked by the
		// coin check.
		Do("tapat 150 240", "offline");
		Do("tap PlayGameButton");
		Assert.True(Object("NoInternet"));
		// The return to the main menu comes after 1.4 s and no later than 1.5 s of game time.
		Assert.DoesNotContain("Application.LoadLevel", Do("wait 1.4"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("wait 0.1"));
	}

	[Fact]
	public void PlayOpensTheMatchGetMoreCashTheStoreAndMainMenuOrEscapeTheMenu()
	{
		// Each pair is a command and the scene it must load; BetScene restarts the game on each
		// pass, so every command acts on a fresh bet scene.
		foreach (var (command, scene) in new[] { ("tap PlayGameButton", "acc_multiplayerOnline"), ("tap GetMoreCashButton", "acc_StoreScene"),
			("tap MainMenuButton", "acc_mainMenuScene"), ("key escape", "acc_mainMenuScene") })
		{
			BetScene();
			Assert.Contains("Application.LoadLevel " + scene, Do(command));
		}
	}

	[Fact]
	public void AMatchIsFoundThenThreeTwoOneGoStartsBothTractors()
	{
		BetMatch();
		int opponent = FindMatch();
		Assert.InRange(opponent, 1002, 19998);
		Assert.Equal("Connected to Player no\n" + opponent, Text("FindingAMatch"));
		// After 1.1 s, the opponent's bubble and score label show its number and a score of 0.
		Do("wait 1.1");
		Assert.Equal("player" + opponent + "\n0", Text("Player2ScoreText"));
		Assert.Equal("Player No\n" + opponent, Text("Player2Bubble"));
		// The 4.1 s countdown plays the oneTwoThree clip four times and then go, but the tractors
		// start only after one more second.
		string countdown = Do("wait 4.1");
		Assert.Equal(4, countdown.Split('\n').Count(line => line.StartsWith("AudioSource.Play oneTwoThree")));
		Assert.Contains("AudioSource.Play go", countdown);
		Assert.Equal("Go", Text("Timer"));
		Assert.False(Script<TractorScript>("Tractor").gameStarted);
		Do("wait 1");
		Assert.True(Script<TractorScript>("Tractor").gameStarted);
		Assert.True(Script<TractorScript>("TractorAI").gameStarted);
	}

	[Fact]
	public void OpponentsFrontTriggerIsOnWithOddsThatFollowTheBetAndRemovesTreeTriggers()
	{
		// At the lowest bet about 45% of AI calls turn the front trigger on, and at the top bet
		// about 15%, each within 0.04 over 2000 calls.
		foreach (var (slider, on) in new[] { (150f, 0.45), (650f, 0.15) })
		{
			// The 10,000,000 balance lets even the top bet be placed.
			BetMatch(10000000, slider);
			var ai = Object("TractorAI").transform.GetChild(0).GetComponent<TractorBodyScript_MultiplayerAI>();
			int count = 0;
			for (int roll = 0; roll < 2000; roll++)
			{
				// AI is called directly, so the rolls take no game time.
				ai.AI();
				if (ai.tractorBodyAIFrontTrigger.enabled) count++;
			}
			Assert.InRange(count / 2000.0, on - 0.04, on + 0.04);
		}
		// The opponent's body touching a tree trigger plays that tree's jump once; a second touch
		// at the same moment plays nothing.
		Assert.Contains("Animation.Play treeAI0", Do("wait 1", "touch treeAI0/TreeTrigger TractorAI/TractorBody"));
		Assert.DoesNotContain("Animation.Play", Do("touch treeAI0/TreeTrigger TractorAI/TractorBody"));
		Do("touch TreeSpannerAI TractorAI/TractorBody", "wait 1");
		var front = Script<Collider2D>("TractorBodyAIFrontTrigger");
		while (!front.enabled) Do("wait 0.02");
		var trigger = Object("treeAI1").transform.GetChild(0).gameObject;
		Do("touch TractorAI/TractorBodyAIFrontTrigger treeAI1/TreeTrigger", "wait 0.02");
		// Touching treeAI1's trigger with the front trigger destroys that trigger object, so its
		// bool test is false.
		Assert.False(trigger);
	}

	[Fact]
	public void TheFirstSideOutSettlesTheBetOnce()
	{
		// A bet of 100 on 300 coins: the opponent going out first wins 200 coins, giving 500.
		BetMatch(300, 234);
		int opponent = FindMatch();
		FiveHits("TreeSpannerAI", "TractorAI/TractorBody", "treeAI{0}");
		Assert.Equal("You Win\nCongrats", Text("WhoWinsText"));
		Assert.Equal("Coins Won\n200", Text("CashGainedOrLost"));
		Assert.Equal(500, Pref("totalCash"));
		// The player then going out changes nothing, because only the first side out settles the
		// bet.
		FiveHits("TreeSpanner", "Tractor/TractorBody", "tree{0}/tree{0}");
		Assert.Equal(500, Pref("totalCash"));
		Do("tap YourScore", "wait 0.5");
		Assert.True(Object("PostGamePopUp"));
		Assert.Equal(0, Pref("Player2No"));
		Assert.Contains("Billing.purchaseProduct removeads: unpaid", Do("tap RemoveAdsButton"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("tap RestartButton"));

		// BetMatch sets the balance to 500 itself, matching what the first match left. This time
		// the player goes out first and loses the 100 bet, leaving 400.
		BetMatch(500, 234);
		opponent = FindMatch();
		FiveHits("TreeSpanner", "Tractor/TractorBody", "tree{0}/tree{0}");
		Assert.Equal("player " + opponent + "\n wins", Text("WhoWinsText"));
		Assert.Equal("Coins Lost\n100", Text("CashGainedOrLost"));
		Assert.Equal(400, Pref("totalCash"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("key escape"));
	}

	[Fact]
	public void LosingTheNetworkBeforeTheMatchStartsReturnsToTheMenu()
	{
		BetScene();
		// The network drops between the press and the release of Play, which shows
		// InternetConnLost and returns to the menu within 2 s.
		Do("press PlayGameButton", "offline", "release", "wait 0.1");
		Assert.True(Object("InternetConnLost"));
		Assert.Contains("Application.LoadLevel acc_mainMenuScene", Do("wait 2"));
	}

	[Fact]
	public void PlayersSlingShowsYourTurnForOneAndAHalfSecondsAndShootsOnce()
	{
		BetMatch();
		Assert.Equal("Your Turn", Text("WhoseTurnText"));
		Do("wait 1.5");
		Assert.Equal("", Text("WhoseTurnText"));
		// Dragging to (-6, -2.8) and releasing launches the ball at an x speed of 15.
		Do("tap PreGamePopUp", "press SlingShot", "move -6 -2.8", "release");
		var body = Engine.objects.Last(g => g.name == "Ball(Clone)").GetComponent<Rigidbody2D>();
		Assert.Equal(15, body.velocity.x, 3);
		Assert.False(Script<SlingShotScript_Multiplayer>("SlingShot").player2Played);
		int balls = Engine.objects.Count(g => g.name == "Ball(Clone)");
		// A second press and release spawns no new ball, because the sling shoots only once.
		Do("press SlingShot", "release");
		Assert.Equal(balls, Engine.objects.Count(g => g.name == "Ball(Clone)"));
		// A release with no drag frame pulls nothing, so the ball gets no speed.
		BetMatch();
		Do("tap PreGamePopUp", "press SlingShot", "release");
		var unpulled = Engine.objects.Last(g => g.name == "Ball(Clone)").GetComponent<Rigidbody2D>();
		Assert.Equal(0, unpulled.velocity.x, 3);
		Assert.Equal(0, unpulled.velocity.y, 3);
	}

	// The force follows the bet: at 10,000,000 it is 14 to 15.5, times a pull of 2 (the bricks are far).
	[Fact]
	public void OpponentsSlingAimsAtABrickAndReleasesWithAForceThatFollowsTheBet()
	{
		// Each tuple is a slider x and the allowed range of the launch speed: 16 to 24 at the
		// lowest bet and 28 to 31 at the top bet.
		foreach (var (slider, low, high) in new[] { (150f, 16f, 24f), (650f, 28f, 31f) })
		{
			BetMatch(10000000, slider);
			Assert.Contains("TheirTurn: Their Turn", Do("show"));
			var ai = Script<SlingShotScript_Multiplayer_AI>("SlingShotAI");
			// The unit directions from the sling to each BricksOn object; the AI's aim must be
			// within 0.2 of one of them.
			var bricks = GameObject.FindGameObjectsWithTag("BricksOn").Select(b => (b.transform.position - ai.transform.position).normalized).ToArray();
			Assert.Contains(bricks, b => Vector3.Distance(b, ai.direction) < 0.2f);
			// The hand is turned away from rest, so its rotation w is not 1.
			Assert.NotEqual(1, Object("Hand").transform.rotation.w, 3);
			// No ball exists at 0.6 s; the shot and its jump sound come by 2.0 s.
			Do("wait 0.6");
			Assert.False(ai.ballGenerated);
			Assert.Contains("AudioSource.Play jump", Do("wait 1.4"));
			var velocity = ai.shot.GetComponent<Rigidbody2D>().velocity;
			Assert.InRange(new Vector3(velocity.x, velocity.y, 0).magnitude, low, high);
		}
	}
}
