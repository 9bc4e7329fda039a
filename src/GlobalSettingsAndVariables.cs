/*
 * Copies store ids, links and a play threshold set in the Inspector into PlayerPrefs during Awake,
 * each under a key equal to its field name, so scripts in later scenes can read them by string
 * key. The appstore enum is stored by its member name, and other scripts branch on that string
 * ("google", "amazon", "ios" and others). Values written here replace any stored values each time
 * this Awake runs.
 */
using System;
using UnityEngine;

[Serializable]
public class GlobalSettingsAndVariables : MonoBehaviour
{
	/// <summary>
	/// Its member name becomes the stored "appstore" string, so the names must match the strings
	/// other scripts compare against, such as "google" and "amazon".
	/// </summary>
	public AppStores appstore;

	public string googlePlay_admobID;

	public string amazon_amazonAdsID;

	public string googlePlay_chartboostID;

	public string googlePlay_chartboostAppSignature;

	public string amazon_chartboostID;

	public string amazon_chartboostAppSignature;

	public string ios_chartboostID;

	public string ios_chartboostAppSignature;

	public string moreGamesPage_googlePlay;

	public string moreGamesPage_amazon;

	public string moreGamesPage_ios;

	public string rateGameLink_googlePlay;

	public string rateGameLink_amazon;

	public string rateGameLink_ios;

	public string tapjoy_googlePlay_appID;

	public string tapjoy_googlePlay_appSecretKey;

	public string tapjoy_amazon_appID;

	public string tapjoy_amazon_appSecretKey;

	public string tapjoy_iOS_appID;

	public string tapjoy_iOS_appSecretKey;

	public string flurry_googlePlayID;

	public string flurry_amazonID;

	public string flurry_iOSID;

	/// <summary>
	/// MainGame shows its rate button once the stored play count reaches this value, which is 15 by
	/// default.
	/// </summary>
	public int numberOfTimesNeededToPlayForRateGameToAppear;

	public GlobalSettingsAndVariables()
	{
		// Only the link fields and the threshold get defaults here; MainGame passes the stored
		// link strings straight to Application.OpenURL.
		moreGamesPage_googlePlay = string.Empty;
		moreGamesPage_amazon = string.Empty;
		moreGamesPage_ios = string.Empty;
		rateGameLink_googlePlay = string.Empty;
		rateGameLink_amazon = string.Empty;
		rateGameLink_ios = string.Empty;
		numberOfTimesNeededToPlayForRateGameToAppear = 15;
	}

	public virtual void Awake()
	{
		AppLovin.InitializeSdk();
		PlayerPrefs.SetString("appstore", appstore.ToString());
		Debug.Log(PlayerPrefs.GetString("appstore"));
		PlayerPrefs.SetString("googlePlay_admobID", googlePlay_admobID);
		PlayerPrefs.SetString("googlePlay_chartboostID", googlePlay_chartboostID);
		PlayerPrefs.SetString("googlePlay_chartboostAppSignature", googlePlay_chartboostAppSignature);
		PlayerPrefs.SetString("amazon_chartboostID", amazon_chartboostID);
		PlayerPrefs.SetString("amazon_chartboostAppSignature", amazon_chartboostAppSignature);
		PlayerPrefs.SetString("ios_chartboostID", ios_chartboostID);
		PlayerPrefs.SetString("ios_chartboostAppSignature", ios_chartboostAppSignature);
		PlayerPrefs.SetString("amazon_amazonAdsID", amazon_amazonAdsID);
		PlayerPrefs.SetString("moreGamesPage_googlePlay", moreGamesPage_googlePlay);
		PlayerPrefs.SetString("moreGamesPage_amazon", moreGamesPage_amazon);
		PlayerPrefs.SetString("moreGamesPage_ios", moreGamesPage_ios);
		PlayerPrefs.SetString("rateGameLink_googlePlay", rateGameLink_googlePlay);
		PlayerPrefs.SetString("rateGameLink_amazon", rateGameLink_amazon);
		PlayerPrefs.SetString("rateGameLink_ios", rateGameLink_ios);
		PlayerPrefs.SetString("tapjoy_googlePlay_appID", tapjoy_googlePlay_appID);
		PlayerPrefs.SetString("tapjoy_googlePlay_appSecretKey", tapjoy_googlePlay_appSecretKey);
		PlayerPrefs.SetString("tapjoy_amazon_appID", tapjoy_amazon_appID);
		PlayerPrefs.SetString("tapjoy_amazon_appSecretKey", tapjoy_amazon_appSecretKey);
		PlayerPrefs.SetString("tapjoy_iOS_appID", tapjoy_iOS_appID);
		PlayerPrefs.SetString("tapjoy_iOS_appSecretKey", tapjoy_iOS_appSecretKey);
		PlayerPrefs.SetString("flurry_googlePlayID", flurry_googlePlayID);
		PlayerPrefs.SetString("flurry_amazonID", flurry_amazonID);
		PlayerPrefs.SetString("flurry_iOSID", flurry_iOSID);
		// Stored as an int to match MainGame's GetInt read; every other key here is a string.
		PlayerPrefs.SetInt("numberOfTimesNeededToPlayForRateGameToAppear", numberOfTimesNeededToPlayForRateGameToAppear);
	}

	public virtual void Main()
	{
	}
}
