/*
 * Places the object at a random point inside the min/max X and Y box on Awake, keeping its z.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinPrefabScript : MonoBehaviour
{
	public float minX;

	public float maxX;

	public float minY;

	public float maxY;

	public CoinPrefabScript()
	{
	}

	public virtual void Awake()
	{
		transform.position = new Vector3(UnityEngine.Random.Range(minX, maxX), UnityEngine.Random.Range(minY, maxY), transform.position.z);
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Each touch by an object tagged Player moves it to a new random point in the same
			// box, so it is reused instead of destroyed.
			transform.position = new Vector3(UnityEngine.Random.Range(minX, maxX), UnityEngine.Random.Range(minY, maxY), transform.position.z);
		}
	}

	public virtual void Main()
	{
	}
}
