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
			transform.LookAt(target.transform, new Vector3(0f, 0f, 1f));
		}
		Quaternion temp_elem = transform.rotation;
		var temp_elem2 = 0;
		temp_elem.x = temp_elem2;
		transform.rotation = temp_elem;
		Quaternion temp_elem3 = transform.rotation;
		var temp_elem4 = 0;
		temp_elem3.y = temp_elem4;
		transform.rotation = temp_elem3;
	}

	public virtual void BallGenerated(bool @bool)
	{
		var 
		stopCondition = true;
		if (@bool == stopCondition)
		{
			ballGenerated = true;
			target = GameObject.FindGameObjectWithTag("Shot");
		}
		if (!@bool)
		{
			ballGenerated = false;
		}
	}

	public virtual void Main()
	{
	}
}
