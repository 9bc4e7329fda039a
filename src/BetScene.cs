/*
 * Runs the bet-selection screen. A slider picks one of seven stakes, stored as "betAmount" in
 * PlayerPrefs, and a self-rescheduling refresh shows the stake and twice the stake as the prize.
 * Taps on named 2D colliders start the online match, return to the menu or open the store.
 * Starting needs a reachable network and a "totalCash" of at least the bet; otherwise a timed
 * popup appears. Each visit increments "BetSceneEntered".
 */
using System;
using UnityEngine;

[Serializable]
public class BetScene : MonoBehaviour
{
	public Sounds sounds;

	public GameObject noMoney;

	public GameObject noInternet;

	public TextMesh totalCashText;

	public GameObject[] buttons;

	public TextMesh betText;

	public TextMesh winPrizeText;

	public GUISkin guiSkin;

	private int hSliderValue;

	public BetScene()
	{
	}

	public virtual void Awake()
	{
		// UpdateText runs while betAmount is still 0, so the first display shows 0 until the
		// refresh 0.2 s later picks up the default of 10 set below.
		PlayerPrefs.SetInt("betAmount", 0);
		PlayerPrefs.SetInt("BetSceneEntered", PlayerPrefs.GetInt("BetSceneEntered") + 1);
		UpdateText();
		Time.timeScale = 1;
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		PlayerPrefs.SetInt("betAmount", 10);
		totalCashText.text = "Your Coins : " + PlayerPrefs.GetInt("totalCash");
	}

	public virtual void Start()
	{
		Time.timeScale = 1;
		if (GameObject.Find("FlurryPersistantObject"))
		{
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Player Entered BetScene");
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		// The int cast truncates, so any value from 1.0 to 1.99 gives level 1, and level 7 needs
		// the thumb at the far end. Each level is ten times the previous one, from 10 up to
		// 10,000,000.
		hSliderValue = (int)GUI.HorizontalSlider(new Rect(150, Screen.height / 2, Screen.width - 300, 100), hSliderValue, 1, 7);
		if (hSliderValue == 1)
		{
			PlayerPrefs.SetInt("betAmount", 10);
		}
		else if (hSliderValue == 2)
		{
			PlayerPrefs.SetInt("betAmount", 100);
		}
		else if (hSliderValue == 3)
		{
			PlayerPrefs.SetInt("betAmount", 1000);
		}
		else if (hSliderValue == 4)
		{
			PlayerPrefs.SetInt("betAmount", 10000);
		}
		else if (hSliderValue == 5)
		{
			PlayerPrefs.SetInt("betAmount", 100000);
		}
		else if (hSliderValue == 6)
		{
			PlayerPrefs.SetInt("betAmount", 1000000);
		}
		else if (hSliderValue == 7)
		{
			PlayerPrefs.SetInt("betAmount", 10000000);
		}
	}

	public virtual void UpdateText()
	{
		int value = PlayerPrefs.GetInt("betAmount");
		betText.text = value.ToString();
		// The prize shown is double the bet; for example, a bet of 1000 shows 2000.
		winPrizeText.text = (2 * value).ToString();
		// Reschedules itself every 0.2 s for as long as the object lives, so the texts follow the
		// slider without being driven from OnGUI.
		Invoke("UpdateText", 0.2f);
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D rayIntersection = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
			// GetRayIntersection only hits 2D colliders, and the buttons are told apart by object
			// name.
			if (rayIntersection.collider != null && rayIntersection.collider.transform.name == "PlayGameButton")
			{
				sounds.PlayTouchSound();
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{
					NoInternet();
				}
				else if (PlayerPrefs.GetInt("totalCash") >= PlayerPrefs.GetInt("betAmount"))
				{
					sounds.PlayTouchSound();
					if (GameObject.Find("FlurryPersistantObject"))
					{
						GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "BetAMount:" + PlayerPrefs.GetInt("betAmount").ToString());
					}
					Application.LoadLevel("acc_multiplayerOnline");
				}
				else
				{
					NoMoney();
				}
			}
			else if (rayIntersection.collider != null && rayIntersection.collider.transform.name == "MainMenuButton")
			{
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_mainMenuScene");
			}
			else if (rayIntersection.collider != null && rayIntersection.collider.transform.name == "GetMoreCashButton")
			{
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_StoreScene");
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("acc_mainMenuScene");
		}
	}

	public virtual void NoMoney()
	{
		noMoney.SetActive(true);
		Invoke("NoMoneySetActiveFalse", 1);
	}

	public virtual void NoMoneySetActiveFalse()
	{
		noMoney.SetActive(false);
	}

	public virtual void NoInternet()
	{
		noInternet.SetActive(true);
		Invoke("NoInternetSetActiveFalse", 1.5f);
	}

	/// <summary>
	/// Loads the main menu instead of hiding noInternet, so the popup ends along with the scene.
	/// </summary>
	public virtual void NoInternetSetActiveFalse()
	{
		Application.LoadLevel("acc_mainMenuScene");
	}

	/// <summary>
	/// Turns off every button collider so taps stop reaching them; nothing in this class turns them
	/// back on.
	/// </summary>
	public virtual void DisableAllColliders()
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].collider2D.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
