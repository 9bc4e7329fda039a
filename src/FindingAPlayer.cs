/*
 * Stages a match search for the multiplayer scene. After a random wait between minTime and
 * maxTime, it makes up an opponent number, stores it as "Player2No" and shows it. A second later,
 * it labels the second player's score with that number, hides the "FindingAMatch" renderer, turns
 * on the timer object and clears its own text.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FindingAPlayer : MonoBehaviour
{
	public float randomTime;

	public float minTime;

	public float maxTime;

	public TextMesh textMesh;

	public int playerNo;

	public TextMesh playerNoTextMesh;

	public GameObject timerGO;

	public GameObject findAPlayer;

	public MainGame_Multiplayer mainGameMultiplayerScript;

	private int randNo;

	public FindingAPlayer()
	{
	}

	public virtual void Awake()
	{
		// Requires an object named MainGame_Multiplayer, looked up in Awake so Start can use it
		// right away.
		mainGameMultiplayerScript = (MainGame_Multiplayer)GameObject.Find("MainGame_Multiplayer").GetComponent(typeof(MainGame_Multiplayer));
		findAPlayer = GameObject.Find("FindingAMatch");
		randomTime = UnityEngine.Random.Range(minTime, maxTime);
		textMesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		// The timer stays off until the coroutine switches it on after the match text.
		timerGO.SetActive(false);
	}

	public virtual void Start()
	{
		mainGameMultiplayerScript.player2ScoreText.text = "player\n0";
		textMesh.text = "Finding A Match\n(Live longer than other\n player to win  the coins)";
		StartCoroutine_Auto(MatchFound());
	}

	public virtual IEnumerator MatchFound()
	{
		yield return new WaitForSeconds(randomTime);
		// The integer form of Range excludes the upper bound, so the number runs from 1002 to
		// 19998.
		playerNo = UnityEngine.Random.Range(1002, 19999);
		PlayerPrefs.SetInt("Player2No", playerNo);
		textMesh.text = "Connected to Player no\n" + playerNo.ToString();
		randNo = UnityEngine.Random.Range(1, 3);
		yield return new WaitForSeconds(1);
		// Reads the number back from PlayerPrefs, which holds the same value as playerNo.
		mainGameMultiplayerScript.player2ScoreText.text = "player" + PlayerPrefs.GetInt("Player2No") + "\n0";
		findAPlayer.renderer.enabled = false;
		timerGO.SetActive(true);
		textMesh.text = string.Empty;
	}

	public virtual void Main()
	{
	}
}
