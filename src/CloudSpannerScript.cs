/*
 * Spawns a random cloud prefab at this object's x, a random y between minY and maxY and a z of 5.
 * The first spawn comes after firstSpawnAfter seconds, and later spawns follow at random gaps.
 */
using System;
using UnityEngine;

[Serializable]
public class CloudSpannerScript : MonoBehaviour
{
	public GameObject[] clouds;

	public float maxY;

	public float minY;

	public float firstSpawnAfter;

	public float spawnEvery;

	public CloudSpannerScript()
	{
		firstSpawnAfter = 1;
		spawnEvery = 5;
	}

	public virtual void Start()
	{
		Invoke("SpanningClouds", firstSpawnAfter);
	}

	public virtual void SpanningClouds()
	{
		// The integer form of Range excludes 8, so each gap is a whole number from 3 to 7 seconds,
		// replacing any inspector value.
		spawnEvery = UnityEngine.Random.Range(3, 8);
		// Rescheduling itself makes an endless spawn loop for as long as this object lives.
		Invoke("SpanningClouds", spawnEvery);
		UnityEngine.Object.Instantiate(clouds[UnityEngine.Random.Range(0, clouds.Length)], new Vector3(transform.position.x, UnityEngine.Random.Range(minY, maxY), 5), Quaternion.identity);
	}

	public virtual void Main()
	{
	}
}
