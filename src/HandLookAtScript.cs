/*
 * Aims the object at the "Shot"-tagged object while a ball is flagged as generated. Every frame it
 * also clears the x and y quaternion components, so only a turn about the z axis remains.
 */
using System;
using UnityEngine;

[Serializable]
public class HandLookAtScript : MonoBehaviour
{
	public bool ballGenerated;

	public GameObject target;

	public HandLookAtScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (ballGenerated)
		{
			transform.LookAt(target.transform, Vector3.forward);
		}
		Quaternion rotation = transform.rotation;
		rotation.x = 0;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.y = 0;
		transform.rotation = rotation;
	}

	public virtual void BallGenerated(bool generated)
	{
		if (generated)
		{
			ballGenerated = true;
			// The target is looked up once per call, so a later Shot object is only tracked after
			// another BallGenerated(true).
			target = GameObject.FindGameObjectWithTag("Shot");
		}
		if (!generated)
		{
			ballGenerated = false;
		}
	}

	public virtual void Main()
	{
	}
}
