/*
 * Counts tree hits on the player's tractor body. Each object tagged "Tree" that enters the trigger
 * plays the dead sound, is destroyed and costs one of five lives, and EarthColor then tints the
 * "Earth" sprite for the new count. Reaching zero lives disables the collider and starts the
 * controller's game-over coroutine. Start must find "MainGame", "Earth" and "Sounds" before the
 * first hit.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TractorBodyScript : MonoBehaviour
{
	public MainGame mainGameScript;

	public SpriteRenderer earthRenderer;

	public Color[] colors;

	public int lives;

	private Sounds sounds;

	public TractorBodyScript()
	{
		lives = 5;
	}

	public virtual void Start()
	{
		mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));
		earthRenderer = (SpriteRenderer)GameObject.Find("Earth").GetComponent(typeof(SpriteRenderer));
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.transform.tag == "Tree")
		{
			sounds.PlayDeadSound();
			Destroy(other.gameObject);
			lives--;
			EarthColor();
		}
	}

	public virtual void EarthColor()
	{
		// colors is indexed by the life count, so it needs entries 0 to 4; colors[4] is the first
		// tint after a hit. Any value other than 0 to 4 leaves the colour unchanged.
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
							StartCoroutine(mainGameScript.GameOver());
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
