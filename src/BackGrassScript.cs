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
		moveSpeed = ((GrassSpannerScript)(object)GameObject.Find("BackGrassSpanner").GetComponent(typeof(GrassSpannerScript))).	moveSpeed;
	}

	public virtual void FixedUpdate()
	{
		((Component)((Component)this)).transform.Translate(new Vector3(moveSpeed, (float)0, (float)0));
		if (!(((Component)((Component)this)).transform.position.x <= 11f))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
