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
		((Component)((Component)this)).transform.Translate(new Vector3(- moveSpeed, (float)0, (float)0));
		if (!(((Component)((Component)this)).transform.position.x > endPoint))
		{
			float x = startPoint;
			Vector3 position = ((Component)((Component)this)).transform.position;
			position.x = x;
			((Component)((Component)this)).transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
