/*
 * Jitters the object each physics step while shake is set. Each step draws a fresh offset between
 * minX and maxX on all three axes and adds it to the local position recorded in Start, so the
 * offsets never accumulate.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TractorBodyShakeScript : MonoBehaviour
{
	public bool shake;

	public float minX;

	public float maxX;

	private Vector3 restPosition;

	public TractorBodyShakeScript()
	{
		shake = true;
		minX = -0.5f;
		maxX = 0.5f;
	}

	public virtual void Start()
	{
		restPosition = transform.localPosition;
	}

	public virtual void FixedUpdate()
	{
		if (shake)
		{
			float x = Random.Range(minX, maxX);
			float y = Random.Range(minX, maxX);
			float z = Random.Range(minX, maxX);
			transform.localPosition = restPosition + new Vector3(x, y, z);
		}
	}

	public virtual void Main()
	{
	}
}
