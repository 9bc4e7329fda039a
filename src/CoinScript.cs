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
		UnityEngine.Object.Destroy(gameObject, (float)6);
		mainGameScript = (MainGame)(object)GameObject.Find("MainGame").GetComponent(typeof(MainGame));
		sounds = (Sounds)(object)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}

	public virtual void Update()
	{
		((Component)((Component)this)).transform.Translate(new Vector3(- moveSpeed * Time.deltaTime, (float)0, (float)0));
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (((Component)other).gameObject.tag == "Player")
		{
			sounds.PlayCoinSound();
			UnityEngine.Object.Instantiate(particles_coin, ((Component)((Component)this)).transform.position, Quaternion.identity);
			((Behaviour)((Component)this).collider2D).enabled = false;
			((Component)this).renderer.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
