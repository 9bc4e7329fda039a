/*
 * Counts launches, grants 300 starting coins on the first launch, shows the dearPlayers object
 * after 2.5 seconds and loads the main menu on any tap.
 */
using System;
using UnityEngine;

[Serializable]
public class LogoScene : MonoBehaviour
{
	public GameObject dearPlayers;

	public LogoScene()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("firstTimePlayed", PlayerPrefs.GetInt("firstTimePlayed") + 1);
		// A missing key reads as 0, so the counter equals 1 only on the first launch.
		if (PlayerPrefs.GetInt("firstTimePlayed") == 1)
		{
			PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + 300);
		}
		Application.targetFrameRate = 60;
		Invoke("EnableObject", 2.5f);
	}

	public virtual void EnableObject()
	{
		dearPlayers.SetActive(true);
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("acc_mainMenuScene");
		}
	}

	public virtual void Main()
	{
	}
}
