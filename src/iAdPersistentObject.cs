/*
 * Shows ads at startup unless playerMadeAPurchase is 1: it creates a banner, starts loading an
 * interstitial, waits three seconds, and shows the interstitial only if it has loaded by then.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iAdPersistentObject : MonoBehaviour {
	
	public virtual IEnumerator Start () {
		
		if (PlayerPrefs.GetInt("playerMadeAPurchase") == 1){
			
			yield break;
			
		}
		
		AdBinding.createAdBanner(true);
		
		AdBinding.initializeInterstitial();
		
		yield return new WaitForSeconds(3);
		
		if (AdBinding.isInterstitalLoaded()){
			
			AdBinding.showInterstitial();
			
		}
		
	}
	
	
}
