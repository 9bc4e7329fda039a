/*
 * Runs the end of a two-player bet match. Awake reads the stored bet and shows only the pre-game
 * popup. Start checks the connection, counts the match and fills the coin labels, and Update maps
 * each tap to a named button. GameOver, given "Player1" or "Player2", settles the bet into the
 * stored totalCash once, shows the score popup and decides whether the rate button appears.
 * Tapping that popup runs Touched, which half a second later swaps it for the post-game popup. All
 * progress and settings are read from and written to PlayerPrefs, which the menu and other scenes
 * share.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainGame_Multiplayer : MonoBehaviour
{
    private Ray ray;
    private RaycastHit2D hit;


    public int player2Score;
    public int player1Score;

    public TextMesh player2ScoreText;
    public TextMesh player1ScoreText;
    public TextMesh timer3DText;

    public GameObject PostGamePopUp, PreGamePopUp;
    public GameObject YourScorePopUp, internetConnLost;
    public bool gameStarted;
    bool tappedForFirstTime, timerStarted;
    /// <summary>
    /// Set by the first GameOver call, so later calls in the same scene change no coins and request
    /// no second ad.
    /// </summary>
    bool gameOver;
    public TextMesh totalCashText1;
    public GameObject rateGameButton;

    /// <summary>
    /// Loaded from the "betAmount" key in Awake. A win adds twice this amount to totalCash and a
    /// loss takes it away once.
    /// </summary>
    public int betAmount;
    public TextMesh betAmountText;
    public Sounds sounds;
    public TextMesh whoWinsText, cashGainedOrLost, totalCashText;
    
    public virtual void  Awake ()
    {
        gameOver = false;
        // The tracking event is sent only when its object is in the scene, so a missing object
        // causes no exception here.
        if (GameObject.Find("FlurryPersistantObject"))
            GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Player started a multiplayer match");
        
        // GetInt returns 0 for a missing key, so with no stored bet the match neither wins nor
        // loses coins.
        betAmount = PlayerPrefs.GetInt("betAmount");
        // WaitForSeconds and Invoke run on scaled time, so at a time scale of 0 the delays in
        // GameOver and Touched would never finish.
        Time.timeScale = 1;
        PreGamePopUp.SetActive(true);
        PostGamePopUp.SetActive(false);
        YourScorePopUp.SetActive(false);

        // An object named "Sounds" must exist, or Find returns null and GetComponent throws.
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
    }
    
    public virtual void  Start ()
    {
        StartCoroutine(CheckInternet());
        
        totalCashText.text = "Total Coins\n" + PlayerPrefs.GetInt("totalCash").ToString();
        betAmountText.text = "Bet Amount\n" + betAmount.ToString();
        // MainMenu.Awake raises this same count, so going from the menu to a match and back adds
        // two.
        PlayerPrefs.SetInt("numberOfTimesPlayed", PlayerPrefs.GetInt("numberOfTimesPlayed") + 1);
        Debug.Log("############ numberOfTimesPlayed = " + PlayerPrefs.GetInt("numberOfTimesPlayed"));
        totalCashText1.text = "Total Coins\n" + PlayerPrefs.GetInt("totalCash");
    }
    
    public virtual void  Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);

            // A raycast hit reports only the first 2D collider on the ray, so at most one branch
            // runs per tap, and a tap on the pre-game popup does nothing.
            if (hit.collider != null && hit.collider.transform.tag == "PreGamePopUp")
            {
            }
            else if (hit.collider != null && hit.collider.transform.name == "PlayAgainButton")
            {
                sounds.PlayTouchSound();
                // At count 10 with gameRated 0 or 2, the rating scene opens; at count 10 with
                // gameRated 1 or 3, or at count 11, the property scene opens.
                if (PlayerPrefs.GetInt("numberOfTimesPlayed") % 5 == 0 && PlayerPrefs.GetInt("gameRated") != 1 && PlayerPrefs.GetInt("gameRated") != 3)
                    Application.LoadLevel("acc_RatingScene");
                else
                    Application.LoadLevel("acc_PropertyScene");
            }
            else if (hit.collider != null && hit.collider.transform.name == "RestartButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("acc_mainMenuScene");

            }
            else if (hit.collider != null && hit.collider.transform.name == "MoreGamesButton")
            {
                sounds.PlayTouchSound();
                OpenMoreGames();
            }
            else if (hit.collider != null && hit.collider.transform.name == "MainMenuButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("acc_mainMenuScene");
            }
            else if (hit.collider != null && hit.collider.transform.name == "RateGameButton")
            {
                sounds.PlayTouchSound();
                ShowRateGameLink();
            }
            else if (hit.collider != null && hit.collider.transform.name == "RemoveAdsButton")
            {
                sounds.PlayTouchSound();
                
                // Sends the same product-0 purchase request as the main menu's remove-ads button.
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
            }
            else if (hit.collider != null && hit.collider.transform.name == "galaxyClash2Promo")
            {
                sounds.PlayTouchSound();

                // The store page depends on the stored "appstore" value, and any other value opens
                // nothing.
                if (PlayerPrefs.GetString("appstore") == "google")
                    Application.OpenURL("market://details?id=google.telronia.com.game.plane.client");                
                else if (PlayerPrefs.GetString("appstore") == "amazon")
                    Application.OpenURL("amzn://apps/android?p=amazon.telronia.com.game.plane.client");                
                else if (PlayerPrefs.GetString("appstore") == "ios")
                    Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
            }	
			
			else if (hit.collider != null && hit.collider.transform.name == "YourScore")
            {
                sounds.PlayTouchSound();
				Touched();
            }			
        }
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //go to main menu scene, if back key is pressed
            Application.LoadLevel("acc_mainMenuScene");
        }
    }

    public virtual IEnumerator GameOver (string whoWon)
    {
        if(!gameOver)
        {
            gameOver = true;
            ShowChartBoostAd();

            // Set again before the delay so the 0.35 second wait can finish.
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.35f);
            YourScorePopUp.SetActive(true);
            
            // Any other string leaves the coins and result texts unchanged, but the popup and the
            // rate-button check still run.
            if (whoWon == "Player1")
            {
                whoWinsText.text = "You Win\nCongrats";

                cashGainedOrLost.color = Color.yellow;
                // With a bet of 50, this shows 100 and adds 100 to the stored total.
                cashGainedOrLost.text = "Coins Won\n" + (2 * betAmount).ToString();
                PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + 2 * betAmount);
                totalCashText.text = "Total Coins : " + PlayerPrefs.GetInt("totalCash");
            }
            
            else if (whoWon == "Player2")
            {
                // Player2No is read here and cleared to 0 by TouchedInvoke after the result has
                // been dismissed.
                whoWinsText.text = "player " + PlayerPrefs.GetInt("Player2No") + "\n wins";

                cashGainedOrLost.color = Color.red;
                cashGainedOrLost.text = "Coins Lost\n" + betAmount.ToString();
                PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") - betAmount);
                totalCashText.text = "Total Coins :" + PlayerPrefs.GetInt("totalCash");
            }
            // A missing threshold key reads as 0, so the button then always shows.
            if (PlayerPrefs.GetInt("numberOfTimesPlayed") >= PlayerPrefs.GetInt("numberOfTimesNeededToPlayForRateGameToAppear"))
                rateGameButton.SetActive(true);
            else
                rateGameButton.SetActive(false);
        }
    }
    
    public virtual void  Touched ()
    {
        // The popup swap runs half a second after the tap, on scaled time.
        Invoke("TouchedInvoke", 0.5f);
    }
    public virtual void TouchedInvoke()
    {
        YourScorePopUp.SetActive(false);
        PostGamePopUp.SetActive(true);
        PlayerPrefs.SetInt("Player2No", 0);        
    }

    public virtual IEnumerator CheckInternet ()
    {
        // The check runs once at start. When a connection exists, the coroutine ends without doing
        // anything; otherwise it shows the notice for two seconds and returns to the menu.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            internetConnLost.SetActive(true);
            yield return new WaitForSeconds(2);
            Application.LoadLevel("acc_mainMenuScene");
        }
    }
    
    public virtual void  ShowRateGameLink ()
    {
        // Each store name maps to its own stored rate link, and an unknown or empty store value
        // opens nothing.
        if (PlayerPrefs.GetString("appstore") == "google")
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_googlePlay"));
        
        else if (PlayerPrefs.GetString("appstore") == "amazon")
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_amazon"));
        
        else if (PlayerPrefs.GetString("appstore") == "ios")
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_ios"));
        
        else if (PlayerPrefs.GetString("appstore") == "slideme")
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_slideme"));
        
        else if (PlayerPrefs.GetString("appstore") == "opera")
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_opera"));
        
        else if (PlayerPrefs.GetString("appstore") == "samsung")
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_samsung"));
        else if (PlayerPrefs.GetString("appstore") == "mobango")
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_mobango"));
    }

    public virtual void ShowChartBoostAd()
    {
        // Guarded by a null check, so scenes without the ad object skip the ad.
        if(GameObject.Find("ChartboostPersistentObject") != null)
          GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd");
    }

    public virtual void OpenMoreGames()
    {		
	    // This uses the same store mapping as ShowRateGameLink, but with the moreGamesPage keys.
	    if (PlayerPrefs.GetString("appstore") == "google")
            Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_googlePlay"));        
        else if (PlayerPrefs.GetString("appstore") == "amazon")
            Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_amazon"));        
        else if (PlayerPrefs.GetString("appstore") == "ios")
            Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
        else if (PlayerPrefs.GetString("appstore") == "slideme")
            Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_slideme"));
        else if (PlayerPrefs.GetString("appstore") == "opera")
            Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_opera"));
        else if (PlayerPrefs.GetString("appstore") == "samsung")
            Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_samsung"));
        else if (PlayerPrefs.GetString("appstore") == "mobango")
            Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_mobango"));	
    }
    
    public virtual void  Showleaderboards ()
    {
    }
    
    public virtual void  Main ()
    {
    }
}
