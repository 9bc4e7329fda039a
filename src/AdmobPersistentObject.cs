/*
 * Reads the Android display metrics through the Java bridge at startup and shows the raw values in
 * a debug text. It converts the pixel size to inches, then creates a bottom-centred AdMob banner
 * whose size depends on the screen height. The ad ID comes from PlayerPrefs and is chosen by the
 * stored "appstore" value. CreateAdBanner reads heightInches, so it has to run after Start has set
 * it.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AdmobPersistentObject : MonoBehaviour
{
	public TextMesh debugText;

	public float widthInches;

	public float heightInches;

	public virtual void Start()
	{
		AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaClass displayMetricsClass = new AndroidJavaClass("android.util.DisplayMetrics");
		AndroidJavaObject displayMetrics = new AndroidJavaObject("android.util.DisplayMetrics", new object[0]);
		AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject windowManager = currentActivity.Call<AndroidJavaObject>("getWindowManager");
		AndroidJavaObject defaultDisplay = windowManager.Call<AndroidJavaObject>("getDefaultDisplay");
		// getMetrics fills the passed DisplayMetrics object in place, and every Get below reads
		// from that object, so this call must come first.
		defaultDisplay.Call("getMetrics", new object[] { displayMetrics });
		float density = displayMetrics.Get<float>("density");
		int densityDpi = displayMetrics.Get<int>("densityDpi");
		int heightPixels = displayMetrics.Get<int>("heightPixels");
		int widthPixels = displayMetrics.Get<int>("widthPixels");
		float scaledDensity = displayMetrics.Get<float>("scaledDensity");
		float xdpi = displayMetrics.Get<float>("xdpi");
		float ydpi = displayMetrics.Get<float>("ydpi");
		// Physical size is pixels divided by dots per inch; for example, 1080 px at an xdpi of 480
		// gives 2.25 inches.
		widthInches = UnityBuiltins.parseFloat(widthPixels) / xdpi;
		heightInches = UnityBuiltins.parseFloat(heightPixels) / ydpi;
		debugText.text = "android.util.DisplayMetrics"
			+ "\nDensity: " + density
			+ "\nDensityDPI: " + densityDpi
			+ "\nHeightPixels: " + heightPixels
			+ "\nWidthPixels: " + widthPixels
			+ "\nScaledDensity: " + scaledDensity
			+ "\nXDPI: " + xdpi
			+ "\nYDPI: " + ydpi
			+ "\n."
			+ "widthInches: " + widthInches
			+ "\nheightInches: " + heightInches;
		CreateAdBanner();
	}

	public virtual void CreateAdBanner()
	{
		Debug.Log("################ admob CreateAdBanner() called");
		// Once a purchase is recorded, the method returns before both init and createBanner, so no
		// banner is made.
		if (PlayerPrefs.GetInt("playerMadeAPurchase") == 1)
		{
			return;
		}
		// If "appstore" matches none of these names, init is skipped, but createBanner below still
		// runs.
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			AdMobAndroid.init(PlayerPrefs.GetString("googlePlay_admobID"));
		}
		else if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			AdMobAndroid.init(PlayerPrefs.GetString("amazon_amazonAdsID"));
		}
		else if (PlayerPrefs.GetString("appstore") == "slideme")
		{
			AdMobAndroid.init(PlayerPrefs.GetString("slideme_admobID"));
		}
		else if (PlayerPrefs.GetString("appstore") == "opera")
		{
			AdMobAndroid.init(PlayerPrefs.GetString("opera_admobID"));
		}
		else if (PlayerPrefs.GetString("appstore") == "samsung")
		{
			AdMobAndroid.init(PlayerPrefs.GetString("samsung_admobID"));
		}
		else if (PlayerPrefs.GetString("appstore") == "mobango")
		{
			AdMobAndroid.init(PlayerPrefs.GetString("mobango_admobID"));
		}
		// Heights of 5 inches or more get the 468x60 banner; for example, 1920 px at a ydpi of 400
		// is 4.8 inches, which gets the 320x50 banner.
		if (!(heightInches < 5f))
		{
			AdMobAndroid.createBanner(AdMobAndroidAd.tablet468x60, AdMobAdPlacement.BottomCenter);
		}
		else
		{
			AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50, AdMobAdPlacement.BottomCenter);
		}
	}

	public virtual void Main()
	{
	}
}
