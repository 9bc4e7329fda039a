/*
 * Spawns grass at random intervals, at this object's x and spawnPosition's y and z. Spawn
 * reschedules itself through Invoke, so the single call in Start keeps the loop going. Two
 * once-per-second repeats adjust the speed that new pieces copy and stretch the spawn interval.
 */
using System;
using UnityEngine;

[Serializable]
public class GrassSpannerScript : MonoBehaviour
{
	public GameObject grass;

	public float spawnMin;

	public float spawnMax;

	public Vector3 spawnPosition;

	public float moveSpeed;

	public float minSpeed;

	public float speedDecrease;

	public GrassSpannerScript()
	{
		spawnMin = 1f;
		spawnMax = 2f;
		moveSpeed = 0.045f;
		minSpeed = 0.1f;
		speedDecrease = 0.01f;
	}

	public virtual void Start()
	{
		Spawn();
		InvokeRepeating("DecreaseMoveSpeed", 1, 1);
		InvokeRepeating("IncreaseSpanningTime", 1, 1);
	}

	public virtual void Spawn()
	{
		UnityEngine.Object.Instantiate(grass, new Vector3(transform.position.x, spawnPosition.y, spawnPosition.z), Quaternion.identity);
		Invoke("Spawn", UnityEngine.Random.Range(spawnMin, spawnMax));
	}

	public virtual void DecreaseMoveSpeed()
	{
		if (moveSpeed > minSpeed)
		{
			moveSpeed -= speedDecrease;
		}
	}

	public virtual void IncreaseSpanningTime()
	{
		// Each call adds 0.05 to spawnMin and 0.055 to spawnMax until either limit is reached;
		// from the defaults of 1 and 2, spawnMin nears 1.5 after about ten calls, when spawnMax is
		// about 2.55.
		if (!(spawnMin >= 1.5f) && !(spawnMax >= 3f))
		{
			spawnMin += 0.05f;
			spawnMax += 0.055f;
		}
	}

	public virtual void Main()
	{
	}
}
