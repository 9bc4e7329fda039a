/*
 * Scrolls the object left on each physics tick and moves it back to startPoint once x reaches
 * endPoint or less, giving a looping background.
 */
using System;
using UnityEngine;

[Serializable]
public class BackGroundMoveScript : MonoBehaviour
{
	public float moveSpeed;

	public float endPoint;

	public float startPoint;

	public BackGroundMoveScript()
	{
		moveSpeed = 0.1f;
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		// The step is applied per FixedUpdate and is not scaled by deltaTime, so the speed is tied
		// to the physics rate.
		transform.Translate(new Vector3(- moveSpeed, 0, 0));
		if (!(transform.position.x > endPoint))
		{
			Vector3 position = transform.position;
			position.x = startPoint;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
