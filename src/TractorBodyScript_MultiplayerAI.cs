/*
 * Runs the computer-controlled tractor body in multiplayer. A self-rescheduling AI loop switches a
 * separate front trigger collider on or off at random, with odds set by the saved bet amount. Tree
 * hits cost lives and tint the "EarthAI" sprite as on the player side, but play no sound. At zero
 * lives GameOver runs with "Player1". Start finds the front trigger, controller and sprite before
 * its first AI call, so those objects must already exist.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TractorBodyScript_MultiplayerAI : MonoBehaviour
{
	public MainGame_Multiplayer mainGameMultiplayerScript;

	public SpriteRenderer earthRenderer;

	public Collider2D tractorBodyAIFrontTrigger;

	public Color[] colors;

	public int lives;

	public TractorBodyScript_MultiplayerAI()
	{
		lives = 5;
	}

	public virtual void Start()
	{
		tractorBodyAIFrontTrigger = (Collider2D)GameObject.Find("TractorBodyAIFrontTrigger").GetComponent(typeof(Collider2D));
		mainGameMultiplayerScript = (MainGame_Multiplayer)GameObject.Find("MainGame_Multiplayer").GetComponent(typeof(MainGame_Multiplayer));
		earthRenderer = (SpriteRenderer)GameObject.Find("EarthAI").GetComponent(typeof(SpriteRenderer));
		AI();
	}

	public virtual void AI()
	{
		// Integer Random.Range excludes the upper bound, so pickNumber is 0 to 99. A threshold t
		// enables the trigger with chance (100 − t)%: betAmount 10 gives 45%, and 10000000 gives
		// 15%.
		int pickNumber = Random.Range(0, 100);

		// A betAmount outside the listed values leaves the trigger as it was, though the loop
		// still reschedules.
		if (PlayerPrefs.GetInt("betAmount") == 10)
		{
			if (pickNumber >= 55)
			{
				tractorBodyAIFrontTrigger.enabled = true;
			}
			else
			{
				tractorBodyAIFrontTrigger.enabled = false;
			}
		}
		else if (PlayerPrefs.GetInt("betAmount") == 100)
		{
			if (pickNumber >= 60)
			{
				tractorBodyAIFrontTrigger.enabled = true;
			}
			else
			{
				tractorBodyAIFrontTrigger.enabled = false;
			}
		}
		else if (PlayerPrefs.GetInt("betAmount") == 1000)
		{
			if (pickNumber >= 65)
			{
				tractorBodyAIFrontTrigger.enabled = true;
			}
			else
			{
				tractorBodyAIFrontTrigger.enabled = false;
			}
		}
		else if (PlayerPrefs.GetInt("betAmount") == 10000)
		{
			if (pickNumber >= 70)
			{
				tractorBodyAIFrontTrigger.enabled = true;
			}
			else
			{
				tractorBodyAIFrontTrigger.enabled = false;
			}
		}
		else if (PlayerPrefs.GetInt("betAmount") == 100000)
		{
			if (pickNumber >= 75)
			{
				tractorBodyAIFrontTrigger.enabled = true;
			}
			else
			{
				tractorBodyAIFrontTrigger.enabled = false;
			}
		}
		else if (PlayerPrefs.GetInt("betAmount") == 1000000)
		{
			if (pickNumber >= 80)
			{
				tractorBodyAIFrontTrigger.enabled = true;
			}
			else
			{
				tractorBodyAIFrontTrigger.enabled = false;
			}
		}
		else if (PlayerPrefs.GetInt("betAmount") == 10000000)
		{
			if (pickNumber >= 85)
			{
				tractorBodyAIFrontTrigger.enabled = true;
			}
			else
			{
				tractorBodyAIFrontTrigger.enabled = false;
			}
		}

		Debug.Log(pickNumber);

		// Each call schedules the next one after a random 0.35 to 0.75 s delay, so the single call
		// from Start keeps the loop going.
		Invoke("AI", Random.Range(0.35f, 0.75f));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.transform.tag == "Tree")
		{
			Destroy(other.gameObject);
			lives--;
			EarthColor();
		}
	}

	public virtual void EarthColor()
	{
		if (lives == 4)
		{
			earthRenderer.color = colors[4];
		}
		else
		{
			if (lives == 3)
			{
				earthRenderer.color = colors[3];
			}
			else
			{
				if (lives == 2)
				{
					earthRenderer.color = colors[2];
				}
				else
				{
					if (lives == 1)
					{
						earthRenderer.color = colors[1];
					}
					else
					{
						if (lives == 0)
						{
							GetComponent<Collider2D>().enabled = false;
							earthRenderer.color = colors[0];
							StartCoroutine(mainGameMultiplayerScript.GameOver("Player1"));
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
