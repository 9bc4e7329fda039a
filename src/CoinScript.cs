/*
 * Moves a coin left at 4 units per second and destroys it 6 s after Start. On contact with an
 * object tagged Player, it plays the coin sound, spawns the particle prefab and hides itself.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinScript : MonoBehaviour
{
	public float moveSpeed;

	public MainGame mainGameScript;

	public Sounds sounds;

	public GameObject particles_coin;

	public CoinScript()
	{
		moveSpeed = 4;
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, 6);
		// Requires scene objects named MainGame and Sounds that carry these components.
		mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}

	public virtual void Update()
	{
		transform.Translate(new Vector3(- moveSpeed * Time.deltaTime, 0, 0));
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player")
		{
			sounds.PlayCoinSound();
			UnityEngine.Object.Instantiate(particles_coin, transform.position, Quaternion.identity);
			// Turning off the collider stops further triggers, so each coin is collected once; the
			// hidden object stays until the 6 s destroy.
			collider2D.enabled = false;
			renderer.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
