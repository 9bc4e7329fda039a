/*
 * Keeps an analytics session open while the app runs, choosing the session key by the "appstore"
 * string that GlobalSettingsAndVariables stores in PlayerPrefs. Start keeps the object alive
 * across scene loads and opens a session; pausing ends it, resuming reopens it, and quitting ends
 * it. TrackEvent adds a store suffix to each event name. Any appstore value other than "google" or
 * "amazon" opens no session and logs no event.
 */
using System;
using UnityEngine;

[Serializable]
public class FlurryPersistantObject : MonoBehaviour
{
	public FlurryPersistantObject() 
	{
	}

	public virtual void Start()
	{
		Debug.Log("###############Start() called in FlurryAndroidPersistentObject.js");
		// Without this the object would be destroyed on the next scene load, and the pause and
		// quit handlers would stop running.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			FlurryAndroid.onStartSession(PlayerPrefs.GetString("flurry_googlePlayID"), false, false);
		}
		else if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			FlurryAndroid.onStartSession(PlayerPrefs.GetString("flurry_amazonID"), false, false);
		}
	}

	public virtual void OnApplicationPause(bool pause)
	{
		Debug.Log("###############OnApplicationPause() called in FlurryAndroidPersistentObject.js. Game paused = " + pause);
		if (pause)
		{
			FlurryAndroid.onEndSession();
		}
		else if (PlayerPrefs.GetString("appstore") == "google")
		{
			FlurryAndroid.onStartSession(PlayerPrefs.GetString("flurry_googlePlayID"), false, false);
		}
		else if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			FlurryAndroid.onStartSession(PlayerPrefs.GetString("flurry_amazonID"), false, false);
		}
	}

	public virtual void OnApplicationQuit()
	{
		Debug.Log("###############OnApplicationQuit() called in FlurryAndroidPersistentObject.js - FlurryAndroid.onEndSession(); called");
		FlurryAndroid.onEndSession();
	}

	public virtual void TrackEvent(string eventNameIN)
	{
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			FlurryAndroid.logEvent(eventNameIN + " - BLAZ - Google play");
		}
		else if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			FlurryAndroid.logEvent(eventNameIN + " - BLAZ - Amazon");
		}
	}

	public virtual void Main()
	{
	}
}
