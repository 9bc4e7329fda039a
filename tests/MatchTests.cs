/*
 * Tests the single-player game scene. Match stores a play count, starts the game for a store and
 * opens the match. LoseMatch also passes one tree for a coin and then takes five hits. The tests
 * drive taps, touches, key presses and waits, then check texts, PlayerPrefs, component fields and
 * printed lines. Trees gathers every object with a TreeScript, and the wave test treats the
 * entries past the earlier count as the new wave.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The single-player match, its controls, the sling, the scenery and the sounds.
public class MatchTests : Play
{
	void Match(int played = 0, string store = "google")
	{
		// The count is stored before Start, so the rating and rate-button rules read the chosen
		// value.
		PlayerPrefs.SetInt("numberOfTimesPlayed", played);
		Start(store);
		Do("tap LogoScene", "tap PlayGameButton");
	}

	// Passes tree0 for one coin, then five more trees cost the five lives.
	void LoseMatch(int played = 0, string store = "google")
	{
		Match(played, store);
		// The 1 s wait before passing tree0 matches PassedTreeEarnsACoinAndSinksAway, where that
		// pass scores one coin.
		Do("tap PreGamePopUp", "wait 1", "touch tree0 TractorBodyTrigger");
		// Three waves a second apart add 1, 2 and 3 trees, as the spawn test shows, which is
		// enough for tree1 to tree5.
		for (int wave = 0; wave < 3; wave++) Do("touch TreeSpanner TractorBody", "wait 1");
		for (int tree = 1; tree <= 5; tree++) Do("touch tree" + tree + " TractorBody");
		Do("wait 0.4");
	}

	static T Script<T>(string name) where T : Component => Object(name).GetComponent<T>();
	static TreeScript[] Trees() => Engine.objects.Select(g => g.GetComponent<TreeScript>()).Where(t => t != null).ToArray();

	[Fact]
	public void CountdownRunsAndATapStartsTheMatchAndTheTractorThatSpeedsUp()
	{
		Match();
		Do("wait 1");
		// One second in, the timer shows "3", and by 4 s it is blank.
		Assert.Equal("3", Text("Timer"));
		Do("wait 3");
		Assert.Equal("", Text("Timer"));
		Assert.Equal("0", Text("ScoreText"));
		Assert.Equal("Best\n0", Text("BestScoreGUIText"));
		Assert.Null(Object("PauseButton"));
		// Tapping the pop-up starts play: the pause button appears and the pop-up is removed.
		Do("tap PreGamePopUp", "wait 0.2");
		Assert.True(Object("PauseButton"));
		Assert.Null(Object("PreGamePopUp"));
		float speed = Script<TractorScript>("Tractor").moveSpeed, turned = Object("Tractor").transform.rotation.z;
		Do("wait 5");
		// Five seconds of play add 0.025 to moveSpeed, compared to four decimals.
		Assert.Equal(speed + 0.025f, Script<TractorScript>("Tractor").moveSpeed, 4);
		Assert.True(Object("Tractor").transform.rotation.z > turned);
	}

	[Fact]
	public void TreeSpannerSpawnsWavesAtDistinctAnglesAtMostOnceASecond()
	{
		Match();
		Assert.Single(Trees());
		// Two touches at the same moment add a single tree, because the second falls inside the
		// one-second gap.
		Do("touch TreeSpanner TractorBody", "touch TreeSpanner TractorBody");
		Assert.Equal(2, Trees().Length);
		foreach (int wave in new[] { 2, 3, 4 })
		{
			int before = Trees().Length;
			Do("wait 1", "touch TreeSpanner TractorBody");
			Assert.Equal(before + wave, Trees().Length);
			// The trees of each wave all have different zRotation values.
			Assert.Equal(wave, Trees().Skip(before).Select(t => t.zRotation).Distinct().Count());
		}
		int count = Trees().Length;
		Do("wait 1", "touch TreeSpanner TractorBody");
		// The fifth wave adds between 3 and 6 trees.
		Assert.InRange(Trees().Length - count, 3, 6);
	}

	[Fact]
	public void TappedTreeJumpsAtMostOncePerTimeGap()
	{
		Match();
		// One tap jumps tree0 with its sound, and an immediate second tap does not; a tap 1 s
		// later jumps it again.
		string jumped = Do("tap PreGamePopUp", "wait 0.56", "tap tree0");
		Assert.Contains("Animation.Play tree0", jumped);
		Assert.Contains("AudioSource.Play jump", jumped);
		Assert.DoesNotContain("Animation.Play", Do("tap tree0"));
		Assert.Contains("Animation.Play tree0", Do("wait 1", "tap tree0"));
	}

	[Fact]
	public void PassedTreeEarnsACoinAndSinksAway()
	{
		Match();
		Do("tap PreGamePopUp", "wait 1");
		// Passing tree0 plays the particles and scores 1; the tree still exists at 2.5 s and is
		// gone by 3.0 s.
		Assert.Contains("ParticleSystem.Play Chocolates_Particles", Do("touch tree0 TractorBodyTrigger"));
		Assert.Equal("1", Text("ScoreText"));
		Do("wait 2.5");
		Assert.True(Object("tree0"));
		Do("wait 0.5");
		Assert.Null(Object("tree0"));
	}

	[Fact]
	public void FiveHitsRecolourTheEarthAndEndTheMatchKeepingCoinsAndBest()
	{
		Match();
		Do("tap PreGamePopUp", "wait 1", "touch tree0 TractorBodyTrigger");
		for (int wave = 0; wave < 3; wave++) Do("touch TreeSpanner TractorBody", "wait 1");
		var colors = Script<TractorBodyScript>("TractorBody").colors;
		for (int tree = 1; tree <= 5; tree++)
		{
			Assert.Contains("AudioSource.Play dead", Do("touch tree" + tree + " TractorBody"));
			// The earth colour counts down through colors: the first hit shows colors[4] and the
			// fifth shows colors[0].
			Assert.Equal(colors[5 - tree], Script<SpriteRenderer>("Earth").color);
		}
		Do("wait 0.4");
		Assert.Equal("Coins earned\n1", Text("YourScoreText"));
		// The one coin earned is added to the 300 first coins, giving 301, and the best score
		// becomes 1.
		Assert.Equal("Total Coins\n301", Text("TotalCashText"));
		Assert.Equal("Best Score \n1", Text("BestScoreText"));
		Assert.Equal(301, Pref("totalCash"));
		Assert.Equal(1, Pref("bestScore"));
		// With a play count of 0, the rate button stays hidden; compare 13 in the post-game popup
		// test.
		Assert.False(Script<MainGame>("MainGame").rateGameButton.activeSelf);
		// Escape after the match has ended leaves timeScale at 1, so it does not pause.
		Do("key escape");
		Assert.Equal(1, Time.timeScale);
		Do("tap YourScore", "wait 0.5");
		Assert.True(Object("PostGamePopUp"));
		Assert.Null(Object("YourScorePopUp"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumeAndEscapePausesOnlyARunningMatch()
	{
		Match();
		// Escape before the match starts shows no pause popup.
		Do("key escape");
		Assert.Null(Object("PausePopUp"));
		Do("wait 1", "tap PreGamePopUp", "wait 0.2", "tap PauseButton");
		Assert.True(Object("PausePopUp"));
		// While paused, the timer text and the tractor's rotation stay the same through 2 s.
		string timer = Text("Timer");
		var turn = Object("Tractor").transform.rotation;
		Do("wait 2");
		Assert.Equal(timer, Text("Timer"));
		Assert.Equal(turn, Object("Tractor").transform.rotation);
		Do("tap ResumeButton", "wait 1");
		Assert.NotEqual(timer, Text("Timer"));
		// In a running match, escape pauses the game and a second escape resumes it.
		Do("key escape");
		Assert.Equal(0, Time.timeScale);
		Do("key escape");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PlayAgainAndMainMenuAskForARatingOnEveryFifthPlayUnlessRated()
	{
		// Each tuple is the play count, the gameRated value, the button tapped and the scene
		// expected. With a count of 3, gameRated 0 or 2 still opens the rating scene, but 3 does
		// not; a count of 4 gets no prompt.
		foreach (var (played, rated, button, scene) in new[] { (3, 0, "PlayAgainButton", "acc_RatingScene"), (3, 2, "MainMenuButton", "acc_RatingScene"),
			(3, 3, "PlayAgainButton", "acc_PropertyScene"), (4, 0, "MainMenuButton", "acc_PropertyScene") })
		{
			PlayerPrefs.SetInt("gameRated", rated);
			LoseMatch(played);
			Do("tap YourScore", "wait 0.5");
			Assert.Contains("Application.LoadLevel " + scene, Do("tap " + button));
		}
	}

	[Fact]
	public void RestartRateMoreGamesPromoAndRemoveAdsFromThePostGamePopup()
	{
		// Each store has its own promo link, and google uses the googlePlay page suffix.
		foreach (var (store, promo) in new[] { ("google", "market://details?id=google.telronia.com.game.plane.client"), ("ios", "example-moreGamesPage_ios") })
		{
			string page = store == "ios" ? "ios" : "googlePlay";
			// A play count of 13 makes the rate button active after the match.
			LoseMatch(13, store);
			Assert.True(Script<MainGame>("MainGame").rateGameButton.activeSelf);
			Do("tap YourScore", "wait 0.5");
			Assert.Contains("Application.OpenURL example-moreGamesPage_" + page, Do("tap MoreGamesButton"));
			Assert.Contains("Application.OpenURL example-rateGameLink_" + page, Do("tap RateGameButton"));
			Assert.Contains("Application.OpenURL " + promo, Do("tap galaxyClash2Promo"));
			Assert.Contains("Billing.purchaseProduct removeads: unpaid", Do("tap RemoveAdsButton"));
			// An unpaid remove-ads purchase leaves playerMadeAPurchase at 0.
			Assert.Equal(0, Pref("playerMadeAPurchase"));
			Assert.Contains("Application.LoadLevel acc_mainGameScene", Do("tap RestartButton"));
		}
	}

	[Fact]
	public void SlingPullsTheBallUpTo175AndLaunchesItOnce()
	{
		Match();
		// Pressing the sling creates a kinematic ball that follows the drag.
		Do("tap PreGamePopUp", "wait 0.2", "press SlingShot");
		var shot = Object("Ball(Clone)");
		Assert.True(shot.GetComponent<Rigidbody2D>().isKinematic);
		// A drag to x -9 stops the ball at -6.2, while a drag to -6 leaves it at -6.0.
		Assert.Contains("shotTransform:(-6.2, -2.8, -1.0)", Do("move -9 -2.8"));
		Assert.Contains("shotTransform:(-6.0, -2.8, -1.0)", Do("move -6 -2.8"));
		// The second point of the sling's line follows the ball.
		Assert.Equal(shot.transform.position, Script<LineRenderer>("SlingShot").positions[1]);
		Assert.All(Script<SlingShotScript>("SlingShot").pixelsGO.Take(10), pixel => Assert.NotEqual(-12, pixel.transform.position.y));
		// The release frees the ball, tags it Shot and launches it at (15, 0).
		Assert.Contains("AudioSource.Play jump", Do("release"));
		var body = shot.GetComponent<Rigidbody2D>();
		Assert.Equal("Shot", shot.tag);
		Assert.False(body.isKinematic);
		Assert.Equal(15, body.velocity.x, 3);
		Assert.Equal(0, body.velocity.y, 3);
		Do("press SlingShot", "release");
		// A second press and release leaves only one ball.
		Assert.Single(Engine.objects, g => g.name == "Ball(Clone)");
		// A release with no drag frame pulls nothing, so the ball gets no speed.
		Match();
		Do("tap PreGamePopUp", "wait 0.2", "press SlingShot", "release");
		var unpulled = Object("Ball(Clone)").GetComponent<Rigidbody2D>();
		Assert.Equal(0, unpulled.velocity.x, 3);
		Assert.Equal(0, unpulled.velocity.y, 3);
	}

	[Fact]
	public void MenuCloudsBirdsEyesAndTip()
	{
		Start();
		Do("tap LogoScene");
		float birds = Object("Birds").transform.position.x;
		// On the menu, the eyes animate by 2.1 s, and a cloud and the birds move left.
		Assert.Contains("Animation.Play Eyes", Do("wait 2.1"));
		var cloud = Object("Cloud(Clone)");
		float x = cloud.transform.position.x;
		Do("wait 0.5");
		Assert.True(cloud.transform.position.x < x);
		Assert.True(Object("Birds").transform.position.x < birds);
		Assert.Equal("Buy the Properties\nMoney can buy everything", Text("Tip"));
	}

	[Fact]
	public void MatchBackdropChangesAndMoves()
	{
		Match();
		// The background shows one of the sprites in its list, and the sky colour changes within a
		// second.
		var background = Script<BackGroundChangingScript>("Background");
		Assert.Contains(Script<SpriteRenderer>("Background").sprite, background.sprites);
		var sky = Script<SpriteRenderer>("Sky").material;
		var colour = sky.color;
		// The tractor sprite shakes: it moves within a second but stays within 0.01 of its local
		// rest point.
		var shaken = Object("TractorSprite").transform;
		var at = shaken.position;
		Do("wait 1");
		Assert.NotEqual(colour, sky.color);
		Assert.NotEqual(at, shaken.position);
		// The shake stays within its range of the sprite's rest point instead of drifting away.
		Assert.All(new[] { shaken.localPosition.x, shaken.localPosition.y, shaken.localPosition.z }, d => Assert.InRange(d, -0.01f, 0.01f));
		// The front grass moves right and is removed within 11 s.
		var grass = Object("FrontGrass(Clone)");
		float x = grass.transform.position.x;
		Do("wait 1");
		Assert.True(grass.transform.position.x > x);
		Assert.True(Object("BackGrass(Clone)"));
		Do("wait 10");
		Assert.False(grass);
		// The mountains sit left of 0 after 10 s and right of it after 20 s.
		Assert.True(Object("Mountains").transform.position.x < 0);
		Do("wait 10");
		Assert.True(Object("Mountains").transform.position.x > 0);
	}

	[Fact]
	public void CoinMovesIsPickedUpAndPickupsRelocateOnThePlayer()
	{
		Match();
		var coin = Object("Coin");
		float x = coin.transform.position.x;
		Do("wait 0.5");
		Assert.True(coin.transform.position.x < x);
		// Picking up the coin plays its sound and hides it; its particles are gone in 1.1 s and
		// the coin object after another 5 s.
		Assert.Contains("AudioSource.Play coinpickup", Do("touch Coin TractorBody"));
		Assert.False(coin.GetComponent<Collider2D>().enabled);
		Assert.False(coin.GetComponent<SpriteRenderer>().enabled);
		var particles = Object("CoinParticles(Clone)");
		Assert.True(particles);
		Do("wait 1.1");
		Assert.False(particles);
		Do("wait 5");
		Assert.False(coin);
		// Touching a pickup moves it, with CoinPickup landing at x between -7 and -5 and
		// ScorePickUp between 5 and 7.
		foreach (var (name, minX, maxX) in new[] { ("CoinPickup", -7f, -5f), ("ScorePickUp", 5f, 7f) })
		{
			var pickup = Object(name).transform;
			var at = pickup.position;
			Do("touch " + name + " TractorBody");
			Assert.NotEqual(at, pickup.position);
			Assert.InRange(pickup.position.x, minX, maxX);
		}
	}

	[Fact]
	public void MatchTextsShortLivedEffectsBumperAndTheScoreLabelAtTheShot()
	{
		// These values are stored before Match, so the scene shows "+7" and "Combo x3" and then
		// resets scoreInThisRound to 0.
		PlayerPrefs.SetInt("scoreInThisRound", 7);
		PlayerPrefs.SetInt("comboAmount", 3);
		Match();
		Assert.Equal("tap on Screen to jump", Text("PreGamePopUpText"));
		Assert.Equal("You Hit", Text("YouHitText"));
		Assert.Equal("+7", Text("MultipliedScoreText"));
		Assert.Equal("Combo\nx3", Text("MultipliedComboText"));
		Assert.Equal(0, Pref("scoreInThisRound"));
		// The score and combo texts are gone by 0.6 s, HitAudio by 1.0 s, and TapNow by 2.0 s.
		Do("wait 0.6");
		Assert.Null(Object("MultipliedScoreText"));
		Assert.Null(Object("MultipliedComboText"));
		Do("wait 0.4");
		Assert.Null(Object("HitAudio"));
		Assert.True(Object("TapNow"));
		Do("wait 1");
		Assert.Null(Object("TapNow"));
		// A ball hitting the bumper scales it to 1.2, and 0.1 s later it is back to 1.
		Do("tap PreGamePopUp", "press SlingShot", "hit Bumper Ball(Clone)");
		var bumper = Object("Bumper").transform;
		Assert.Equal(1.2f, bumper.localScale.x, 4);
		Do("wait 0.1", "move -6 -2.8", "release");
		Assert.Equal(1, bumper.localScale.x, 4);
		// The UpdateMultiplier message shows "+5" at the ball's position, and the text is cleared
		// by 0.8 s.
		Object("MultiplierText").SendMessage("UpdateMultiplier", 5);
		Assert.Equal("+5", Text("MultiplierText"));
		Assert.Equal(Object("Ball(Clone)").transform.position, Object("MultiplierText").transform.position);
		Do("wait 0.8");
		Assert.Equal("", Text("MultiplierText"));
	}

	[Fact]
	public void EachSoundAndVoicePlaysItsOwnClip()
	{
		Match();
		foreach (var owner in new[] { "Sounds", "Voices" })
		{
			// Reflection lists the public instance methods declared on the Sounds or Voices
			// component.
			var methods = Object(owner).GetComponent(owner).GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			// Each of those methods is called by SendMessage and its printed output is captured.
			var played = methods.Select(m => Printed(() => Object(owner).SendMessage(m.Name))).ToArray();
			Assert.All(played, line => Assert.Matches(@"^AudioSource\.Play \w+\s*$", line));
			// Each method must print exactly one AudioSource.Play line, and all of these lines
			// must differ.
			Assert.Equal(methods.Length, played.Distinct().Count());
		}
	}
}
