/*
 * Rotates the tractor about z by moveSpeed each physics step once gameStarted is set. UpdateTime
 * runs once per second and adds 0.025 to the speed on every fifth call, stopping once the speed
 * reaches 2.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TractorScript : MonoBehaviour
{
	public float moveSpeed;

	public int time;

	public bool gameStarted;

	public virtual void Start()
	{
		UpdateTime();
	}

	public virtual void FixedUpdate()
	{
		if (gameStarted)
		{
			transform.Rotate(Vector3.forward * moveSpeed);
		}
	}

	public virtual void UpdateTime()
	{
		if (time % 5 == 0)
		{
			moveSpeed = moveSpeed + 0.025f;
		}
		time++;
		if (!(moveSpeed >= 2.0f))
		{
			Invoke("UpdateTime", 1);
		}
	}

	public virtual void Main()
	{
	}
}
