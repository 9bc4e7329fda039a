/*
 * Runs the main menu. Each tap is raycast to a named 2D collider and leads to the single-player
 * game, the two-player bet scene, the property scene, purchase restore, ad removal or exit. Awake
 * raises the shared numberOfTimesPlayed count, and Start uses that count to show an AppLovin
 * interstitial on every fifth value. Awake also starts a once-a-second refresh of the coin label.
 * Exit, from its button or Escape, asks the Chartboost object for an ad and quits two seconds
 * later.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {

   
    public GameObject exitGameButton; 

	public Sounds sounds;
    public GameObject restorePurchasesButton, removeAdsButton;
    public TextMesh totalCashText;

    public virtual void  Awake ()
    {
        // The multiplayer match raises the same count, so both scenes move the interstitial and
        // rating cadence forward.
        PlayerPrefs.SetInt("numberOfTimesPlayed", PlayerPrefs.GetInt("numberOfTimesPlayed") + 1);        
        
        // Any stored value other than 1, including a missing key, keeps the remove-ads button
        // visible.
        if (PlayerPrefs.GetInt("playerMadeAPurchase") == 1)
            removeAdsButton.SetActive(false);
        
        Time.timeScale = 1;
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));

        // The first refresh comes after one second, and later ones pick up totalCash changes made
        // by other objects within about a second.
        InvokeRepeating("UpdateCoinsAmount", 1, 1);
        
    }

    public virtual void UpdateCoinsAmount()
    {
        totalCashText.text = "Your Coins : " + PlayerPrefs.GetInt("totalCash");
    }

    public virtual void  Start ()
    {
        Time.timeScale = 1;
        
        // At counts 5, 10, 15 and so on, the interstitial is shown; at other counts it is not.
        if (PlayerPrefs.GetInt("numberOfTimesPlayed") % 5 == 0)
            AppLovin.ShowInterstitial();
    }

    public virtual void  Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);

            if (hit.collider != null && hit.collider.transform.name == "PlayGameButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("acc_mainGameScene");
            }
            else if (hit.collider != null && hit.collider.transform.name == "2PlayGameButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("acc_betScene");
            }
            else if (hit.collider != null && hit.collider.transform.name == "ExitGameButton")
            {
                sounds.PlayTouchSound();
                DoExitGame();
            }
            else if (hit.collider != null && hit.collider.transform.name == "BuyPropertiesButton")
            {
                sounds.PlayTouchSound();
                Application.LoadLevel("acc_PropertyScene");
            }
            else if (hit.collider != null && hit.collider.transform.name == "RestorePurchasesButton")
            {
                sounds.PlayTouchSound();
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToRestorePurchases");
            }
            else if (hit.collider != null && hit.collider.transform.name == "RemoveAdsButton")
            {
                sounds.PlayTouchSound();
                GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
            }
        }
        // Escape exits from the menu, unlike in the match, where it returns here.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            DoExitGame();
        }
    }
	
	public virtual void DoExitGame ()
	{
        Debug.Log("exit game tapped");
        GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd_invoked");
        // Quits on scaled time, which Awake and Start set to 1, giving the ad two seconds before
        // the app closes.
        Invoke("ExitGameNow", 2);
	}

	public virtual void ExitGameNow ()
	{
		Application.Quit();
	}
    
    
    public virtual void  Main ()
    {
    }
}
