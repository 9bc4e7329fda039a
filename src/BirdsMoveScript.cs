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
		transform.localScale = new Vector3(randomSize, randomSize, 1);
		float x = transform.position.x - Time.deltaTime * moveSpeed;
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
		if (!(transform.position.x >= endPosition))
		{
			float y = UnityEngine.Random.Range(-3f, 4.5f);
			Vector3 position2 = transform.position;
			position2.y = y;
			transform.position = position2;
			float x3 = startPosition;
			Vector3 position3 = transform.position;
			position3.x = x3;
			transform.position = position3;
			randomSize = UnityEngine.Random.Range(minSize, maxSize);
			moveSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
		}
	}

	public virtual void Main()
	{
	}
}
