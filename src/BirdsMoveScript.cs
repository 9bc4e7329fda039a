/*
 * Flies the object left at a random speed and scale taken from the inspector ranges. When it
 * passes endPosition, it wraps back to startPosition at a random height between -3 and 4.5, with a
 * new size and speed.
 */
using System;
using UnityEngine;

[Serializable]
public class BirdsMoveScript : MonoBehaviour
{
	private float randomSize;

	private float moveSpeed;

	public float minSize;

	public float maxSize;

	public float minSpeed;

	public float maxSpeed;

	public float endPosition;

	public float startPosition;

	public float minYpos;

	public float maxYpos;

	public BirdsMoveScript()
	{
	}

	public virtual void Start()
	{
		randomSize = UnityEngine.Random.Range(minSize, maxSize);
		moveSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
	}

	public virtual void Update()
	{
		// The scale is reapplied every frame, so a size re-rolled at the wrap takes effect on the
		// next frame.
		transform.localScale = new Vector3(randomSize, randomSize, 1);
		Vector3 position = transform.position;
		// Multiplying by deltaTime makes moveSpeed a rate in units per second, independent of
		// frame rate.
		position.x = transform.position.x - Time.deltaTime * moveSpeed;
		transform.position = position;
		if (!(transform.position.x >= endPosition))
		{
			// The local copy already holds the moved x, which is overwritten next with
			// startPosition.
			position.y = UnityEngine.Random.Range(-3f, 4.5f);
			position.x = startPosition;
			transform.position = position;
			randomSize = UnityEngine.Random.Range(minSize, maxSize);
			moveSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
		}
	}

	public virtual void Main()
	{
	}
}
