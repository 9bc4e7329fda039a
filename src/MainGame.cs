/*
 * Runs one round's screens and touch handling. Awake resets time and the pop-ups, Start loads the
 * multiplier and best score and counts the play, and Update casts each tap into the 2D scene and
 * dispatches on the hit object's name or tag. UpdateScoreInGame and the GameOver coroutine are
 * public entry points: the first adds a coin per call, and the second banks the coins, records the
 * best score and shows the score pop-up. Tapping that pop-up leads on to the post-game pop-up.
 * Links that depend on the store are chosen by the "appstore" string in PlayerPrefs.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainGame : MonoBehaviour
{
	[NonSerialized]
	private Ray ray;

	[NonSerialized]
	private RaycastHit2D hit;

	/// <summary>
	/// Counts the coins earned this round, one per UpdateScoreInGame call, and is added to
	/// totalCash in GameOver.
	/// </summary>
	public int scoreInGame;

	public int givenTimeInGame;

	public TextMesh scoreInGame3DText;

	public TextMesh coinsInGame3DText;

	public int multiplier;

	public TextMesh bestScore3DText;

	public TextMesh timer3DText;

	public TextMesh bestScoreGUI3DText;

	public TextMesh yourScoreText;

	public TextMesh bestScoreText;

	public TextMesh totalCashText;

	public GameObject PostGamePopUp;

	public GameObject PreGamePopUp;

	public GameObject YourScorePopUp;

	public GameObject PausePopUp;

	/// <summary>
	/// Flipped by every Pause call; the pause and resume buttons and Escape all share that one
	/// toggle.
	/// </summary>
	public bool paused;

	public GameObject pauseButton;

	public bool gameStarted;

	public bool scoreCounterStarted;

	/// <summary>
	/// When set, the next Update shows the pause button and clears the flag, so each raise shows
	/// the button once.
	/// </summary>
	public bool calledOnce;

	/// <summary>
	/// Set in GameOver; stops Escape from pausing after the round ends.
	/// </summary>
	private bool gameOver;

	public GameObject rateGameButton;

	public GameObject slingShot;

	public ParticleSystem moneyParticles;

	public Sounds sounds;

	public MainGame()
	{
		givenTimeInGame = 30;
	}

	public virtual void Awake()
	{
		moneyParticles = (ParticleSystem)GameObject.Find("Chocolates_Particles").GetComponent(typeof(ParticleSystem));
		if (GameObject.Find("FlurryPersistantObject"))
		{
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Player started MainGame");
		}
		// Time.timeScale is global and survives scene loads, so a scene left while paused would
		// otherwise start frozen.
		Time.timeScale = 1;
		PreGamePopUp.SetActive(true);
		pauseButton.SetActive(false);
		PausePopUp.SetActive(false);
		PostGamePopUp.SetActive(false);
		YourScorePopUp.SetActive(false);
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		slingShot = GameObject.Find("SlingShot");
	}

	public virtual void Start()
	{
		multiplier = PlayerPrefs.GetInt("scoreMultiplierGrade");
		scoreInGame3DText.text = scoreInGame.ToString();
		bestScoreGUI3DText.text = "Best\n" + PlayerPrefs.GetInt("bestScore");
		// Incremented at the start of each round; the rating-scene check and the rate-button check
		// both read this count.
		PlayerPrefs.SetInt("numberOfTimesPlayed", PlayerPrefs.GetInt("numberOfTimesPlayed") + 1);
		Debug.Log("############ numberOfTimesPlayed = " + PlayerPrefs.GetInt("numberOfTimesPlayed"));
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// hit.collider stays null when the tap lands on no 2D collider, which is why every
			// branch checks it first.
			hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
			if (hit.collider != null && hit.collider.transform.tag == "PreGamePopUp")
			{
				// Touches on the pre-game pop-up are ignored.
			}
			else if (hit.collider != null && hit.collider.transform.name == "PlayAgainButton")
			{
				sounds.PlayTouchSound();
				// Every fifth play goes to the rating scene unless gameRated is 1 or 3. With 10
				// plays and gameRated 0 it loads acc_RatingScene; with 7 plays it loads
				// acc_PropertyScene.
				if (PlayerPrefs.GetInt("numberOfTimesPlayed") % 5 == 0 && PlayerPrefs.GetInt("gameRated") != 1 && PlayerPrefs.GetInt("gameRated") != 3)
				{
					Application.LoadLevel("acc_RatingScene");
				}
				else
				{
					Application.LoadLevel("acc_PropertyScene");
				}
			}
			else if (hit.collider != null && hit.collider.transform.name == "RestartButton")
			{
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_mainGameScene");
			}
			else if (hit.collider != null && hit.collider.transform.name == "MoreGamesButton")
			{
				sounds.PlayTouchSound();
				OpenMoreGames();
			}
			else if (hit.collider != null && hit.collider.transform.name == "MainMenuButton")
			{
				sounds.PlayTouchSound();
				// Uses the same rating rule as the play-again branch.
				if (PlayerPrefs.GetInt("numberOfTimesPlayed") % 5 == 0 && PlayerPrefs.GetInt("gameRated") != 1 && PlayerPrefs.GetInt("gameRated") != 3)
				{
					Application.LoadLevel("acc_RatingScene");
				}
				else
				{
					Application.LoadLevel("acc_PropertyScene");
				}
			}
			else if (hit.collider != null && hit.collider.transform.name == "PauseButton")
			{
				sounds.PlayTouchSound();
				StartCoroutine_Auto(Pause());
			}
			else if (hit.collider != null && hit.collider.transform.name == "ResumeButton")
			{
				sounds.PlayTouchSound();
				StartCoroutine_Auto(Pause());
			}
			else if (hit.collider != null && hit.collider.transform.name == "RateGameButton")
			{
				sounds.PlayTouchSound();
				ShowRateGameLink();
			}
			else if (hit.collider != null && hit.collider.transform.name == "RemoveAdsButton")
			{
				sounds.PlayTouchSound();
				// Index 0 is handed to TryToPurchaseProduct on the object named
				// IAPPersistentObject.
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
			}
			else if (hit.collider != null && hit.collider.transform.name == "galaxyClash2Promo")
			{
				sounds.PlayTouchSound();
				// Google and Amazon open fixed store addresses; iOS opens the stored more-games
				// page instead.
				if (PlayerPrefs.GetString("appstore") == "google")
				{
					Application.OpenURL("market://details?id=google.telronia.com.game.plane.client");
				}
				else if (PlayerPrefs.GetString("appstore") == "amazon")
				{
					Application.OpenURL("amzn://apps/android?p=amazon.telronia.com.game.plane.client");
				}
				else if (PlayerPrefs.GetString("appstore") == "ios")
				{
					Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
				}
			}
			else if (hit.collider != null && hit.collider.transform.name == "YourScore")
			{
				sounds.PlayTouchSound();
				Touched();
			}
		}
		// Escape toggles pause only while a round is running and not over.
		if (Input.GetKeyDown(KeyCode.Escape) && !gameOver && gameStarted)
		{
			StartCoroutine_Auto(Pause());
		}
		if (calledOnce)
		{
			pauseButton.SetActive(true);
			calledOnce = false;
		}
	}

	public virtual IEnumerator GameOver()
	{
		// The ad request goes out first, and the score pop-up follows 0.35 seconds later.
		ShowChartBoostAd();
		yield return new WaitForSeconds(0.35f);
		YourScorePopUp.SetActive(true);
		gameOver = true;
		// Normal time is restored and the pause button is hidden, so the ended round cannot be
		// paused.
		Time.timeScale = 1;
		pauseButton.SetActive(false);
		// Coins are banked here: a totalCash of 120 and a score of 35 store 155.
		PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + scoreInGame);
		yourScoreText.text = "Coins earned\n" + scoreInGame;
		totalCashText.text = "Total Coins\n" + PlayerPrefs.GetInt("totalCash");
		// The best score changes only on a strictly higher score; a tie keeps the old value.
		if (scoreInGame > PlayerPrefs.GetInt("bestScore"))
		{
			PlayerPrefs.SetInt("bestScore", scoreInGame);
		}
		bestScoreGUI3DText.text = "Best\n" + PlayerPrefs.GetInt("bestScore");
		bestScoreText.text = "Best Score \n" + PlayerPrefs.GetInt("bestScore");
		// With a threshold of 15, the fourteenth play hides the rate button and the fifteenth
		// shows it.
		if (PlayerPrefs.GetInt("numberOfTimesPlayed") >= PlayerPrefs.GetInt("numberOfTimesNeededToPlayForRateGameToAppear"))
		{
			rateGameButton.SetActive(true);
		}
		else
		{
			rateGameButton.SetActive(false);
		}
	}

	public virtual void Touched()
	{
		// The pop-ups swap 0.5 seconds after the tap; Invoke runs on scaled time, which GameOver
		// has already set back to 1.
		Invoke("TouchedInvoke", 0.5f);
	}

	public virtual void TouchedInvoke()
	{
		YourScorePopUp.SetActive(false);
		PostGamePopUp.SetActive(true);
	}

	public virtual void UpdateScoreInGame()
	{
		scoreInGame++;
		scoreInGame3DText.text = scoreInGame.ToString();
		moneyParticles.Play();
	}

	public virtual IEnumerator Pause()
	{
		// The first call pauses and the next resumes. A timeScale of 0 also halts FixedUpdate and
		// scaled Invoke timers elsewhere, such as the grass spawning.
		paused = !paused;
		if (paused)
		{
			Time.timeScale = 0;
			PausePopUp.SetActive(true);
		}
		else if (!paused)
		{
			Time.timeScale = 1;
			PausePopUp.SetActive(false);
			yield return new WaitForSeconds(0.2f);
		}
	}

	public virtual void ShowRateGameLink()
	{
		// Only the seven listed store strings open a link, each read from PlayerPrefs as
		// rateGameLink_ plus a store suffix; any other value opens nothing.
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_googlePlay"));
		}
		else if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_amazon"));
		}
		else if (PlayerPrefs.GetString("appstore") == "ios")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_ios"));
		}
		else if (PlayerPrefs.GetString("appstore") == "slideme")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_slideme"));
		}
		else if (PlayerPrefs.GetString("appstore") == "opera")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_opera"));
		}
		else if (PlayerPrefs.GetString("appstore") == "samsung")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_samsung"));
		}
		else if (PlayerPrefs.GetString("appstore") == "mobango")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_mobango"));
		}
	}

	public virtual void ShowChartBoostAd()
	{
		// The ad is requested only when an object with that name exists in the loaded scenes.
		if (GameObject.Find("ChartboostPersistentObject") != null)
		{
			GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd");
		}
	}

	public virtual void OpenMoreGames()
	{
		// Follows the same seven-store dispatch as ShowRateGameLink, using the moreGamesPage_
		// keys.
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_googlePlay"));
		}
		else if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_amazon"));
		}
		else if (PlayerPrefs.GetString("appstore") == "ios")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
		}
		else if (PlayerPrefs.GetString("appstore") == "slideme")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_slideme"));
		}
		else if (PlayerPrefs.GetString("appstore") == "opera")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_opera"));
		}
		else if (PlayerPrefs.GetString("appstore") == "samsung")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_samsung"));
		}
		else if (PlayerPrefs.GetString("appstore") == "mobango")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_mobango"));
		}
	}

	public virtual void Showleaderboards()
	{
	}

	public virtual void Main()
	{
	}
}
