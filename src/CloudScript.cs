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
		float x = transform.position.x - Time.deltaTime * moveSpeed;
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
		if (!(transform.position.x >= -6))
		{
			float y = UnityEngine.Random.Range(-3f, 4.5f);
			Vector3 position2 = transform.position;
			position2.y = y;
			transform.position = position2;
			int x3 = 6;
			Vector3 position3 = transform.position;
			position3.x = x3;
			transform.position = position3;
		}
	}

	public virtual void Main()
	{
	}
}
