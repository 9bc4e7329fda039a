/*
 * Runs the coin store screen. It keeps the coin label refreshed from the totalCash preference and
 * turns taps into actions by casting the pointer into 2D colliders and matching the hit object's
 * name. Navigation buttons load other scenes, and the free-cash button asks the offer-wall object
 * to open. Each coin pack logs an analytics event and sends a product id, chosen by the stored
 * appstore value, to the purchase object. Escape returns to the main menu.
 */
using UnityEngine;

[System.Serializable]
public class StoreSceneScript : MonoBehaviour {
	
	public TextMesh coinsInGame3DText;
	public TextMesh yourMultiplier3DText;
	public TextMesh coinsRequiredForNextUpgrade;
	
	public int yourMultiplier = 0;
	
	public TextMesh totalCashText;
	
	public Sounds sounds;
	
	
	public virtual void Awake () {
		
		// Looked up in Awake so it is ready before any tap reaches Update.
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		
	}
	
	public virtual void Start () {
		
		CheckCash();
		
	}
	
	
	
	
	
	/// <summary>
	/// Reschedules itself every 0.3 seconds, so any change to totalCash shows on screen without a
	/// callback into this script.
	/// </summary>
	public virtual void CheckCash(){
		
		totalCashText.text = "Your Coins\n" + PlayerPrefs.GetInt("totalCash");
		
		Invoke("CheckCash", 0.3f);
		
	}
	
	private int costToBuyNextMultiplierGrade;
	
	public virtual void Update () {
		
		if (Input.GetMouseButtonDown(0)){
			
			
			
			//Shoot a ray
			
			
			Ray rayCast;
			
			rayCast = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			
			RaycastHit2D hit;
			
			// With no hit the returned collider is null, which every branch below checks before
			// reading the name.
			hit = Physics2D.GetRayIntersection(rayCast, Mathf.Infinity);
			
			
			
			
			
			//If the raycast hits something
			
			
			if (hit.collider != null && hit.collider.transform.name == "PlayAgainButton"){
				
				
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_mainGameScene");
				
			} else if (hit.collider != null && hit.collider.transform.name == "MainMenuButton"){
				
				
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_betScene");
				
			} else if (hit.collider != null && hit.collider.transform.name == "GetFreeCashButtons"){
				
				
				sounds.PlayTouchSound();
				
				// Find returns null when no object of that name is loaded, so this call and the
				// purchase calls below throw unless those persistent objects exist.
				GameObject.Find("TapjoyPersistentObject").BroadcastMessage("ShowOfferWall");
				
			} else if (hit.collider != null && hit.collider.transform.name == "5000Coins"){
				
				
				sounds.PlayTouchSound();
				
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "5000 coins button tapped");
				
				// A google build gets the id ending in unmanaged, amazon and ios share the plain
				// id, and any other appstore value sends no purchase request, though the tap is
				// still logged.
				if (PlayerPrefs.GetString("appstore") == "google"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "5000coinswavelightunmanaged");
					
				} else if (PlayerPrefs.GetString("appstore") == "amazon" || PlayerPrefs.GetString("appstore") == "ios"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "5000coinswavelight");
				
				}
				
			} else if (hit.collider != null && hit.collider.transform.name == "50000Coins"){
				
				sounds.PlayTouchSound();
				
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "50000 coins button tapped");
				
				if (PlayerPrefs.GetString("appstore") == "google"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "50000coinswavelightunmanaged");
					
				} else if (PlayerPrefs.GetString("appstore") == "amazon" || PlayerPrefs.GetString("appstore") == "ios"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "50000coinswavelight");
				}
				
			} else if (hit.collider != null && hit.collider.transform.name == "500000Coins"){
				
				sounds.PlayTouchSound();
				
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "500000 coins button tapped");
				
				if (PlayerPrefs.GetString("appstore") == "google"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "500000coinswavelightunmanaged");
					
				} else if (PlayerPrefs.GetString("appstore") == "amazon" || PlayerPrefs.GetString("appstore") == "ios"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "500000coinswavelight");
				}
				
			} else if (hit.collider != null && hit.collider.transform.name == "5000000Coins"){
				
				sounds.PlayTouchSound();
				
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "5000000 coins button tapped");
				
				if (PlayerPrefs.GetString("appstore") == "google"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "5000000coinswavelightunmanaged");
					
				} else if (PlayerPrefs.GetString("appstore") == "amazon" || PlayerPrefs.GetString("appstore") == "ios"){
					
					GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "5000000coinswavelight");
				}
				
			}
			
			
		}
		
		
		// Unity also reports the Android back button as Escape; this goes to the main menu scene,
		// while MainMenuButton goes to acc_betScene.
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			Application.LoadLevel("acc_mainMenuScene");
			
		
		}
		
	}
	
}
