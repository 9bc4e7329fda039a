/*
 * Connects Tapjoy on Start with the app id and secret key stored in PlayerPrefs for the store
 * named under appstore: google, amazon or ios. Any other value leaves it unconnected;
 * ShowOfferWall opens the offer wall.
 */
using System;
using UnityEngine;

[Serializable]
public class TapjoyPersistentObject : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			TapjoyPlugin.connect(PlayerPrefs.GetString("tapjoy_googlePlay_appID"), PlayerPrefs.GetString("tapjoy_googlePlay_appSecretKey"));
		}
		else if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			TapjoyPlugin.connect(PlayerPrefs.GetString("tapjoy_amazon_appID"), PlayerPrefs.GetString("tapjoy_amazon_appSecretKey"));
		}
		else if (PlayerPrefs.GetString("appstore") == "ios")
		{
			TapjoyPlugin.connect(PlayerPrefs.GetString("tapjoy_iOS_appID"), PlayerPrefs.GetString("tapjoy_iOS_appSecretKey"));
		}
	}

	public virtual void ShowOfferWall()
	{
		TapjoyPlugin.showOffers();
	}

	public virtual void Main()
	{
	}
}
