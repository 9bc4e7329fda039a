/*
 * Drifts a cloud left at 1 to 1.5 units per second with a scale of 2 to 4, both picked once in
 * Start. When x drops below -6, it moves the cloud to x 6 at a random height between -3 and 4.5.
 */
using System;
using UnityEngine;

[Serializable]
public class CloudScript : MonoBehaviour
{
	public float randomSize;

	public float moveSpeed;

	public CloudScript()
	{
	}

	public virtual void Start()
	{
		randomSize = UnityEngine.Random.Range(2f, 4f);
		moveSpeed = UnityEngine.Random.Range(1f, 1.5f);
	}

	public virtual void Update()
	{
		transform.localScale = new Vector3(randomSize, randomSize, 1);
		Vector3 position = transform.position;
		position.x = transform.position.x - Time.deltaTime * moveSpeed;
		transform.position = position;
		// Unlike the birds, size and speed are not re-rolled when the cloud wraps.
		if (!(transform.position.x >= -6))
		{
			position.y = UnityEngine.Random.Range(-3f, 4.5f);
			position.x = 6;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
