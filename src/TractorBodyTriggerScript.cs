/*
 * Asks the single-player controller, found by name in Start, to update the in-game score whenever
 * an object tagged "Tree" enters this trigger.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TractorBodyTriggerScript : MonoBehaviour
{
	public MainGame mainGameScript;

	public virtual void Start()
	{
		mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Tree")
		{
			mainGameScript.UpdateScoreInGame();
		}
	}

	public virtual void Main()
	{
	}
}
