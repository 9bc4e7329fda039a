/*
 * Moves the grass along its local x by a fixed step on each physics tick and destroys it once x
 * passes 11.
 */
using System;
using UnityEngine;

[Serializable]
public class BackGrassScript : MonoBehaviour
{
	public float moveSpeed;

	public BackGrassScript()
	{
		moveSpeed = 0.1f;
	}

	public virtual void Start()
	{
		// Replaces the 0.1 default with the spanner's speed, so an object named BackGrassSpanner
		// with a GrassSpannerScript must exist.
		moveSpeed = ((GrassSpannerScript)GameObject.Find("BackGrassSpanner").GetComponent(typeof(GrassSpannerScript))).moveSpeed;
	}

	public virtual void FixedUpdate()
	{
		transform.Translate(new Vector3(moveSpeed, 0, 0));
		if (!(transform.position.x <= 11f))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
