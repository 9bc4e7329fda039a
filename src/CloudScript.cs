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
		((Component)((Component)this)).transform.localScale = new Vector3(randomSize, randomSize, (float)1);
		float x = ((Component)((Component)this)).transform.position.x - Time.deltaTime * moveSpeed;
		Vector3 position = ((Component)((Component)this)).transform.position;
		position.x = x;
		((Component)((Component)this)).transform.position = position;
		if (!(((Component)((Component)this)).transform.position.x >= -6))
		{
			float y = UnityEngine.Random.Range(-3f, 4.5f);
			Vector3 position2 = ((Component)((Component)this)).transform.position;
			position2.y = y;
			((Component)((Component)this)).transform.position = position2;
			int x3 = 6;
			Vector3 position3 = ((Component)((Component)this)).transform.position;
			position3.x = x3;
			((Component)((Component)this)).transform.position = position3;
		}
	}

	public virtual void Main()
	{
	}
}
