/*
 * Runs the rate-the-game prompt. Players who already agreed go straight to the main menu.
 * Otherwise a tap on one of three named buttons records the choice in gameRated, logs it, and
 * returns to the main menu after a short delay. Only the OkIWill choice opens a store page, chosen
 * by the stored appstore value.
 */
using UnityEngine;

[System.Serializable]
public class ratingsScene : MonoBehaviour {
	
	public Sounds sounds;
	
	public virtual void Awake () {
		
		// No need to rate the game if its rated
		if (PlayerPrefs.GetInt("gameRated") == 1){
			
			// Only the value 1 skips the prompt; MayBeLater and NoNever store 2 and 3, which let
			// it show again. No return follows, so the rest of Awake still runs.
			Application.LoadLevel("acc_mainMenuScene");
			
		}
		
		// Invoke delays use scaled time, so a timeScale of 0 left over from an earlier scene would
		// keep GoToMainMenu from ever firing.
		Time.timeScale = 1;
		
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		
	}
	
	public virtual void Update () {
		
		
		if (Input.GetMouseButtonDown(0)){
			
			
			//Shoot a ray
			
			
			Ray rayCast;
			
			rayCast = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			
			RaycastHit2D hit;
			
			hit = Physics2D.GetRayIntersection(rayCast, Mathf.Infinity);
			
			
			
			
			
			//If the raycast hits something
			
			
			if (hit.collider != null && hit.collider.transform.name == "OkIWill"){
				
				
				sounds.PlayTouchSound();
				
				ShowRateGameLink();
				
				PlayerPrefs.SetInt("gameRated", 1);
				
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Ok I will Rate");
				
				Invoke("GoToMainMenu", 1.0f);
				
				
			} else if (hit.collider != null && hit.collider.transform.name == "MayBeLater"){
				
				sounds.PlayTouchSound();
				
				PlayerPrefs.SetInt("gameRated", 2);
				
				Invoke("GoToMainMenu", 0.75f);
				
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "MayBeLater");
				
			} else if (hit.collider != null && hit.collider.transform.name == "NoNever"){
				
				sounds.PlayTouchSound();
				
				PlayerPrefs.SetInt("gameRated", 3);
				
				Invoke("GoToMainMenu", 0.75f);
				
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "NoNever");
				
			}
			
		}
		
		// Escape leaves without writing gameRated, so the prompt can show again later.
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			Application.LoadLevel("acc_mainMenuScene");
			
		}
		
	}
	
	
	public virtual void GoToMainMenu(){
		
		Application.LoadLevel("acc_mainMenuScene");
		
		
	}
	
	
	public virtual void ShowRateGameLink(){
		
		Debug.Log("Ok I Will Late");
		
		// Each store reads its own rateGameLink preference; an appstore value not listed here
		// opens nothing.
		if (PlayerPrefs.GetString("appstore") == "google"){
			
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_googlePlay"));
			
		} else if (PlayerPrefs.GetString("appstore") == "amazon"){
			
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_amazon"));
			
		} else if (PlayerPrefs.GetString("appstore") == "ios"){
			
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_ios"));
			
		} else if (PlayerPrefs.GetString("appstore") == "slideme"){
			
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_slideme"));
			
		} else if (PlayerPrefs.GetString("appstore") == "opera"){
			
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_opera"));
			
		} else if (PlayerPrefs.GetString("appstore") == "samsung"){
			
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_samsung"));
			
		} else if (PlayerPrefs.GetString("appstore") == "mobango"){
			
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_mobango"));
			
		}
		
	}
	
}
