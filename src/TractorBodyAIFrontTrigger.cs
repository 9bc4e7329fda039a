/*
 * Destroys any object named "TreeTrigger" that enters this object's 2D trigger collider; every
 * other callback is empty.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TractorBodyAIFrontTrigger : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "TreeTrigger")
		{
			Destroy(other.gameObject);
		}
	}

	public virtual void Main()
	{
	}

	public TractorBodyAIFrontTrigger()
	{
	}
}
